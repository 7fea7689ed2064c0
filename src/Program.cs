/*
 * Starts the Windows Forms tool by running MainForm on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace SmartWatchTestTool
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
