/*
 * Starts the main form with visual styles, unless LanviTra.ApplicationRunningHelper.AlreadyRunning
 * returns true, in which case Main returns at once.
 */
using System;
using System.Windows.Forms;

namespace PCFerret
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            if (LanviTra.ApplicationRunningHelper.AlreadyRunning())
            {
                return;
            }
            Application.EnableVisualStyles();
            Application.Run(new fmMain());
        }
    }
}
