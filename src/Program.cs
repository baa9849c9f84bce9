/*
 * Runs Form1 as the main window of an STA message loop.
 */
using System;
using System.Windows.Forms;

namespace cs26_cs_terminal
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}
