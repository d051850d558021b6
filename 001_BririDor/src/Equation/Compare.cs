using System;
using System.Windows.Forms;

namespace BririDor.Equation
{
    /// <summary>
    /// Đăng ký sự kiện xảy ra khi người dung nhấn vào một trong các kí tự toán học 
    /// </summary>
    public partial class Compare : UserControl
    {
        /// <summary>
        /// Hides the inherited Click event. Subscribers get the clicked inner button as sender, not
        /// this control, so the button's Text tells which symbol was chosen.
        /// </summary>
        public event EventHandler<EventArgs> Click;
        /// <summary>
        /// Khởi tao form 
        /// </summary>
        public Compare()
        {
            // Must run first because it creates the buttons and attaches the Load and click
            // handlers.
            InitializeComponent();
        }

        /// <summary>
        /// Sets each button's text once, before the control is first shown.
        /// </summary>
        private void Compare_Load(object sender, EventArgs e)
        {
            // Button names match the character code they show. With the Symbol font, these codes
            // draw as that font's glyphs. The designer text "button1" stays until Load runs.
            btn61.Text = Convert.ToChar(61).ToString();
            btn60.Text = Convert.ToChar(60).ToString();
            btn62.Text = Convert.ToChar(62).ToString();
            btn163.Text = Convert.ToChar(163).ToString();
            btn179.Text = Convert.ToChar(179).ToString();
            btn185.Text = Convert.ToChar(185).ToString();
            btn199.Text = Convert.ToChar(199).ToString();
            btn200.Text = Convert.ToChar(200).ToString();
            btn201.Text = Convert.ToChar(201).ToString();
            btn202.Text = Convert.ToChar(202).ToString();
            btn203.Text = Convert.ToChar(203).ToString();
            btn204.Text = Convert.ToChar(204).ToString();
            btn205.Text = Convert.ToChar(205).ToString();
            btn206.Text = Convert.ToChar(206).ToString();
            btn207.Text = Convert.ToChar(207).ToString();
        }

        /// <summary>
        /// Hàm convert một xâu hexa sang String 
        /// </summary>
        public string ConvertHexToString(string HexValue)
        {
            // An empty input returns an empty string. A null input throws before the loop runs.
            string StrValue = "";
            while (HexValue.Length > 0)
            {
                // Each pair of hex digits becomes one char with that code, so "3D3C" gives chars
                // with codes 61 and 60. Non-hex digits throw FormatException. An odd-length string
                // throws ArgumentOutOfRangeException on the last single digit.
                StrValue += System.Convert.ToChar(System.Convert.ToUInt32(HexValue.Substring(0, 2), 16)).ToString();
                HexValue = HexValue.Substring(2, HexValue.Length - 2);
            }
            return StrValue;
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button61
        /// </summary>
        private void btn61_Click(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, so invoking it without this check would
            // throw. The original sender and args are passed on unchanged.
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button60
        /// </summary>
        private void btn60_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button62
        /// </summary>
        private void btn62_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button163
        /// </summary>
        private void btn163_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button179
        /// </summary>
        private void btn179_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button185
        /// </summary>
        private void btn185_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button199
        /// </summary>
        private void btn199_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button200
        /// </summary>
        private void btn200_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button201
        /// </summary>
        private void btn201_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button202
        /// </summary>
        private void btn202_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button203
        /// </summary>
        private void btn203_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button204 
        /// </summary>
        private void btn204_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button205
        /// </summary>
        private void btn205_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button206
        /// </summary>
        private void btn206_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }

        /// <summary>
        /// Hàm xử lí sự kiện khi người dung click vào button207
        /// </summary>
        private void btn207_Click(object sender, EventArgs e)
        {
            if (Click != null)
                Click(sender, e);
        }
    }
}
