/*
 * Runs a new ControlPanel form as the application's main window.
 */
using System;
using System.Windows.Forms;

namespace ControlPanel
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new ControlPanel());
        }
    }
}
