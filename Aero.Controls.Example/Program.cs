/*
 * Turns on visual styles, then runs the example form on the main thread until it closes.
 */
using System;
using System.Windows.Forms;

namespace Aero.Controls.Example
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new FormExample());
        }
    }
}
