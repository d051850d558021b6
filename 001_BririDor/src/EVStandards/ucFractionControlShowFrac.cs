using System.Drawing;
using System.Windows.Forms;

namespace BririDor.EVStandards
{
    /// <summary>
    /// Shows the fraction of a fraction challenge, given as "numerator/denominator", written as a
    /// numerator over a bar over the denominator.
    /// </summary>
    public class ucFractionControlShowFrac : UserControl
    {
        private string numerator = "", denominator = "";

        public ucFractionControlShowFrac()
        {
            Size = new Size(120, 150);
            Font = new Font(FontFamily.GenericSansSerif, 28);
            DoubleBuffered = true;
        }

        public void SetDataFromtString(string data)
        {
            string[] parts = (data ?? "").Split('/');
            numerator = parts[0].Trim();
            denominator = parts.Length > 1 ? parts[1].Trim() : "";
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            int mid = Height / 2;
            e.Graphics.DrawString(numerator, Font, Brushes.Black, new RectangleF(0, 0, Width, mid - 4), center);
            e.Graphics.DrawLine(new Pen(Color.Black, 3), 15, mid, Width - 15, mid);
            e.Graphics.DrawString(denominator, Font, Brushes.Black, new RectangleF(0, mid + 4, Width, mid - 4), center);
        }
    }
}
