/*
 * Runs LaserDevicesForm as the main window on an STA thread; the visual-style and text-rendering
 * defaults are set first because they must precede creating any window.
 */
using System;
using System.Windows.Forms;
using System.Security.Permissions;

namespace mxLaserForm
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LaserDevicesForm());
        }
    }
}
