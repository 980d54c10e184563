/*
 * Entry point: runs the main window on the Windows Forms message loop until it closes.
 */
namespace KinEmote
{
    using System;
    using System.Windows.Forms;
    using Forms;

    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
