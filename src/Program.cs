/*
 * Exits at once if another instance holds the mutex; otherwise shows the splash form and runs
 * MainForm until it closes.
 */
using System;
using System.Windows.Forms;

namespace AirTime
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (!MyApplication.CheckMultipleStart())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            SplashForm.ShowSplash();
            Application.Run(new MainForm());
        }
    }

}
