/*
 * Runs the frmFT312DConfiguration form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace FT312DConfiguration
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmFT312DConfiguration());
        }
    }
}
