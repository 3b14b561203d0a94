/*
 * Runs FormSleeper as the main window on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Sleeper
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new FormSleeper());
        }
    }
}
