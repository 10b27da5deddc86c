/*
 * Turns on visual styles, then runs MainForm on a single-threaded apartment until that window
 * closes.
 */
using System;
using System.Windows.Forms;

namespace Renlezo.ProjectCreator.WinForms
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
