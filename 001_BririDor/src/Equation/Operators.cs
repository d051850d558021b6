/*
 * Provides a small panel of fifteen operator buttons, each shown as one character from the Symbol
 * font set in the designer. When the control loads, each button's caption is set to the character
 * whose code matches the number in the button's name. Every button's click is forwarded unchanged
 * through the control's own Click event, so a host sees one event for the whole panel.
 */
using System;
using System.Windows.Forms;

namespace BririDor.Equation
{
    public partial class Operators : UserControl
    {
        /// <summary>
        /// Declared on this control and hiding the inherited Click, so hosts subscribe here for
        /// operator presses.
        /// </summary>
        public event EventHandler<EventArgs> Click;
        public Operators()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Captions are set at Load rather than in the designer, so the designer text "button1" or
        /// "button7" is only a placeholder until then.
        /// </summary>
        private void Operators_Load(object sender, EventArgs e)
        {
            // For example, code 43 becomes a one-character string shown in the Symbol font.
            btn43.Text = Convert.ToChar(43).ToString();
            btn42.Text = Convert.ToChar(42).ToString();
            btn47.Text = Convert.ToChar(47).ToString();
            btn45.Text = Convert.ToChar(45).ToString();
            btn37.Text = Convert.ToChar(37).ToString();
            btn177.Text = Convert.ToChar(177).ToString();
            btn196.Text = Convert.ToChar(196).ToString();
            btn197.Text = Convert.ToChar(197).ToString();
            btn198.Text = Convert.ToChar(198).ToString();
            btn187.Text = Convert.ToChar(187).ToString();
            btn185.Text = Convert.ToChar(185).ToString();
            btn81.Text = Convert.ToChar(81).ToString();
            btn126.Text = Convert.ToChar(126).ToString();
            btn183.Text = Convert.ToChar(183).ToString();
            btn191.Text = Convert.ToChar(191).ToString();
        }

        private void btn43_Click(object sender, EventArgs e)
        {
            // The sender passed on is the pressed button, so a handler can read its Text to learn
            // which operator was chosen.
            Click(sender, e);
        }

        private void btn42_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn47_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn45_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn37_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn177_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn196_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn197_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn198_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn187_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn185_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn81_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn126_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn183_Click(object sender, EventArgs e)
        {
            Click(sender, e);
        }

        private void btn191_Click(object sender, EventArgs e)
        {
            // Same forwarding as the other handlers.
            Click(sender, e);
        }


    }
}
