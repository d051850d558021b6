/*
 * Draws a labelled guide arrow: a solid green line three pixels wide from StartPoint to EndPoint,
 * capped with an arrowhead at EndPoint, and the Label text in black with its top-left corner at
 * EndPoint.
 */
using System.Drawing;
using System.Xml.Schema;
using WindowsFont;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using BririDor.CMS;

namespace BririDor.SYBEZO
{
    public class GuideArrow
    {

        public PointF StartPoint;
        public PointF EndPoint;
        public string Label;

        public void Draw(Graphics g)
        {
            Pen pen = new Pen(Color.Green, 3);
            pen.EndCap = System.Drawing.Drawing2D.LineCap.ArrowAnchor;
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            g.DrawLine(pen, StartPoint, EndPoint);
            g.DrawString(Label, new Font("Comic Sans Serif", 8), Brushes.Black, EndPoint);
        }

    }
}
