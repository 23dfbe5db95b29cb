/*
 * Shows a topmost wait dialog with a marquee progress bar and a status label whose text is picked
 * by the constructor's mode. SetProgressBarAdd can move the bar. On Load the dialog centres itself
 * over its Owner, so callers must show it with an owner set.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElectricWatch
{
	public class Form_GetSettei : Form
	{
		public Label label1;

		private ProgressBar PGB_Settei;
		private System.ComponentModel.Container components;

		/// <summary>
		/// Modes 0, 1 and 2 each pick one of three status texts, and any other value shows a dash.
		/// If InitializeComponent throws, the finally block disposes the half-built form before the
		/// exception leaves.
		/// </summary>
		public Form_GetSettei(int mode)
		{
			bool initialized = false;
			try
			{
				this.InitializeComponent();
				if (mode==0) this.label1.Text = "設定値取得中";
				else if (mode==1) this.label1.Text = "設定値書き込み中";
				else if (mode==2) this.label1.Text = "SAGデータ取得中";
				else this.label1.Text = "-";
				initialized = true;
			}
			finally
			{
				if (!initialized)
				{
					base.Dispose(true);
				}
			}
		}

		private void DisposeComponents()
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}

		public void SetProgressBarAdd(int p)
		{
			// Maps step p to Value in fours: p=0 gives 4 and p=24 gives 100. With the default
			// Maximum of 100, any p above 24 or below -1 makes the setter throw.
			this.PGB_Settei.Value = (p + 1) * 4;
			this.Update();
		}

		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.PGB_Settei = new ProgressBar();
			this.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new Size(77, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "設定値取得中";
			this.PGB_Settei.Location = new Point(14, 30);
			this.PGB_Settei.MarqueeAnimationSpeed = 1;
			this.PGB_Settei.Name = "PGB_Settei";
			this.PGB_Settei.RightToLeftLayout = true;
			this.PGB_Settei.Size = new Size(276, 23);
			this.PGB_Settei.Style = ProgressBarStyle.Marquee;
			this.PGB_Settei.TabIndex = 1;
			this.AutoScaleDimensions = new SizeF(6, 12);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(302, 65);
			this.ControlBox = false;
			this.Controls.Add(this.PGB_Settei);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form_GetSettei";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "しばらくお待ちください";
			this.TopMost = true;
			this.FormClosing += this.Form_GetSettei_FormClosing;
			this.Load += this.Form_GetSettei_Load;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void Form_GetSettei_Load(object sender, System.EventArgs e)
		{
			// Owner is read without a null check, so the dialog needs an owner. StartPosition is
			// Manual, so this computed position is kept.
			Point point = this.Owner.DesktopLocation;
			Rectangle ownerBounds = this.Owner.DesktopBounds;
			Rectangle bounds = this.DesktopBounds;
			point.X += ownerBounds.Width / 2 - bounds.Width / 2;
			point.Y += ownerBounds.Height / 2 - bounds.Height / 2;
			this.DesktopLocation = point;
		}

		private void Form_GetSettei_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				try
				{
					this.DisposeComponents();
				}
				finally
				{
					base.Dispose(true);
				}
			else
				base.Dispose(false);
		}
	}
}
