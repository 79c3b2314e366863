/*
 * Starts the app on an STA thread with visual styles and GDI text rendering, then runs the
 * ScreenCap window until it closes.
 */
using System;
using System.Windows.Forms;

namespace ScreenCap
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ScreenCap());
        }
    }
}
