using System;
using System.Windows.Forms;

namespace SolvoRio.SyriTia.Report
{
    public static class Program
    {
        /// <summary>
        /// Runs the module's main window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application.Run(new frmMain());
        }
    }
}
