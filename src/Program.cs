using System;
using System.Windows.Forms;

namespace ixtevik
{
    /// <summary>
    /// Entry point. The form class is itself named Main, so the method lives here.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Main());
        }
    }
}
