using System;
using System.Windows.Forms;

namespace WaveformAnalyzer
{
    static class Program
    {
        /// <summary>
        /// The demo program's entry point: runs the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
