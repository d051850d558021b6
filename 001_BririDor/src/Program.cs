using System;
using System.Windows.Forms;

namespace BririDor
{
    static class Program
    {
        /// <summary>
        /// The program's start: the whiteboard window.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
