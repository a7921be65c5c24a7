using System;
using System.Windows.Forms;

namespace Temcurve
{
    static class Program
    {
        /// <summary>
        /// The program's start: the trial check first, then the main window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Breaker.IsExpired())
                return;
            Application.EnableVisualStyles();
            Application.Run(new Temcurve.Main());
        }
    }
}
