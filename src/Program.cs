/*
 * Starts the WinForms message loop on a single-threaded apartment with Instances.frmMain as the
 * main window; closing that window ends the program.
 */
using System;
using System.Windows.Forms;

namespace Radio
{
    static class Program
    {
        /// <summary>
        /// 程序入口
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(Instances.frmMain);
        }
    }
}
