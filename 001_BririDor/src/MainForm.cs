using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
    /// <summary>
    /// The whiteboard's main window.
    /// </summary>
    partial class MainForm : Form
    {
        public MainForm()
        {
            Text = "BririDor";
            ClientSize = new Size(1000, 700);
            StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
