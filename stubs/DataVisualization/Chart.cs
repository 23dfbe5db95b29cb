// スタブ: System.Windows.Forms.DataVisualization の Chart の代わり。
// Mono の同名アセンブリは中身がなく(BeginInit が例外を投げ、何も描かない)、NuGet にも無いため、
// このプロジェクトが呼ぶメンバーだけを持ち、折れ線の系列をその名前(凡例)とともに描く。
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartHatchStyle { None, WideDownwardDiagonal }

    public enum ChartDashStyle { NotSet, Solid }

    public enum ChartColorPalette { None, Pastel }

    public enum SeriesChartType { Line }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new double[] { yValue } });
            return Count - 1;
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection();
        }

        public string Name { get; set; }

        /// <summary>
        /// Painting never reads this; every series is drawn as a line.
        /// </summary>
        public SeriesChartType ChartType { get; set; }

        public DataPointCollection Points { get; private set; }
    }

    public class SeriesCollection : Collection<Series>
    {
        private readonly Control owner;

        public SeriesCollection(Control owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            owner.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Invalidate();
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] colors = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Crimson, Color.MediumPurple, Color.Olive };

        public Chart()
        {
            Legends = new Collection<Legend>();
            ChartAreas = new Collection<ChartArea>();
            Series = new SeriesCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Legends and chart areas are only kept in lists; painting draws every series into one
        /// fixed plot with a legend of its own, unlike the library chart, which lays them out from
        /// these.
        /// </summary>
        public Collection<Legend> Legends { get; private set; }

        public Collection<ChartArea> ChartAreas { get; private set; }

        public SeriesCollection Series { get; private set; }

        /// <summary>
        /// BackHatchStyle, BackSecondaryColor, BorderlineDashStyle and Palette are only stored;
        /// painting never reads them, whereas the library chart draws with them.
        /// </summary>
        public ChartHatchStyle BackHatchStyle { get; set; }

        public Color BackSecondaryColor { get; set; }

        public Color BorderlineColor { get; set; }

        public ChartDashStyle BorderlineDashStyle { get; set; }

        public ChartColorPalette Palette { get; set; }

        /// <summary>
        /// Does nothing here, while the library chart defers applying its settings until EndInit.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle plot = new Rectangle(40, 10, Width - 200, Height - 30);
            g.Clear(Color.White);
            g.DrawRectangle(new Pen(BorderlineColor), 0, 0, Width - 1, Height - 1);
            g.DrawRectangle(Pens.Gray, plot);
            double min = double.MaxValue, max = double.MinValue, xmax = 1;
            foreach (Series s in Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    min = Math.Min(min, p.YValues[0]);
                    max = Math.Max(max, p.YValues[0]);
                    xmax = Math.Max(xmax, p.XValue);
                }
            }
            if (max < min)
            {
                min = 0;
                max = 100;
            }
            else if (max == min)
            {
                max = min + 1;
            }
            g.DrawString(max.ToString("0.#"), Font, Brushes.Black, 0, plot.Top);
            g.DrawString(min.ToString("0.#"), Font, Brushes.Black, 0, plot.Bottom - Font.Height);
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                Pen pen = new Pen(colors[i % colors.Length], 2);
                PointF[] pts = new PointF[s.Points.Count];
                for (int k = 0; k < pts.Length; k++)
                {
                    pts[k] = new PointF(plot.Left + (float)(s.Points[k].XValue / xmax * plot.Width),
                                        plot.Bottom - (float)((s.Points[k].YValues[0] - min) / (max - min) * plot.Height));
                }
                if (pts.Length > 1)
                {
                    g.DrawLines(pen, pts);
                }
                int y = plot.Top + i * (Font.Height + 4);
                g.DrawLine(pen, plot.Right + 10, y + Font.Height / 2, plot.Right + 30, y + Font.Height / 2);
                g.DrawString(s.Name, Font, Brushes.Black, plot.Right + 34, y);
            }
        }
    }
}
