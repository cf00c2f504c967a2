/*
 * Runs a CalculateForm as the main window until it is closed.
 */
using System;
using System.Windows.Forms;

namespace Calculate.UI
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new CalculateForm());
        }
    }
}
