/*
 * Starts the application: on Windows with major version 6 or later it marks the process as DPI
 * aware, so the system does not bitmap-scale it, then enables visual styles and runs MainForm on
 * an STA thread.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Lichtsteuerung
{
    static class Program
    {
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();
        [STAThread]
        static void Main(string[] args)
        {
            if (Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();
            
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
