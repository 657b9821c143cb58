/*
 * Entry point: runs MainForm as the application's message loop on an STA thread.
 */
using System;
using System.Windows.Forms;
namespace M_P_YEARCONFIG
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
