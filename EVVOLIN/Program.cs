using System;
using System.Windows.Forms;

namespace EVVOLIN
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles have to be turned on before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The message loop runs on this STA thread until Form1 closes.
            Application.Run(new Form1());
        }
    }

}
