/*
 * Starts the Windows Forms app: turns on visual styles, picks GDI text rendering for controls,
 * then runs Form1's message loop until it closes.
 */
using System;
using System.Windows.Forms;

namespace ElectricWatch
{
    internal static class Program
    {
        /// <summary>
        /// アプリケーションのエントリポイント
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
