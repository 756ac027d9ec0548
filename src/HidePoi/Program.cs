/*
 * Starts the Windows Forms message loop with FormHide as its main window.
 */
using System;
using System.Windows.Forms;

namespace HidePoi
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new FormHide());
        }
    }
}
