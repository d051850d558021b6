/*
 * Draws one character or a short trig label inside the object's rectangle as a drawing shape. Each
 * constructor sets the rectangle, a center at its integer midpoint, a tip text and pen or color
 * fields, then calls Initialize. Clone builds a copy through the parameterless constructor and
 * copies the fields over it. Draw turns the stored code into either a single glyph in the Symbol
 * font or, for three negative codes, a Sin, Cos or Tan label.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BririDor
{
    [Serializable]
    public class DrawAsciiCode : DrawPolygons
    {
        public static double halfPI = Math.PI / 2;
        /// <summary>
        /// Code read by Draw: a positive value is a character code, -1 to -3 select a trig label,
        /// and 0 or any other negative value draws nothing.
        /// </summary>
        private int _AsciiCode;

        public DrawAsciiCode()
        {
            // Placeholder 1 by 1 rectangle at the origin, which Clone replaces with the source's
            // rectangle.
            SetRectangle(0, 0, 1, 1);
            Initialize();
        }

        /// <summary>
        /// The rectangle, the character code and the base fields are copied.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawAsciiCode dp = new DrawAsciiCode();
            dp.Rectangle = Rectangle;
            // The private code has to be copied here, or the clone would draw with whatever code
            // the parameterless constructor leaves behind.
            dp._AsciiCode = _AsciiCode;
            FillDrawObjectFields(dp);
            return dp;
        }

        public DrawAsciiCode(int x, int y, int width, int height)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            // Integer division rounds the midpoint down, so x 10 and width 5 give a center X of
            // 12.
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = String.Format("Heart Center @ {0}, {1}", this.Center.X, this.Center.Y);
            Initialize();
        }

        public DrawAsciiCode(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = String.Format("Heart Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            Initialize();
        }

        /// <summary>
        /// The pen comes from the shared pen set by type, so Draw clones it instead of building one
        /// from Color and PenWidth.
        /// </summary>
        public DrawAsciiCode(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled, int AsciiCode)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = String.Format("Heart Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.DrawPen = DrawingPens.SetCurrentPen(pType);
            this.PenType = pType;
            this.FillColor = fillColor;
            this.Filled = filled;
            this._AsciiCode = AsciiCode;
            Initialize();
        }

        /// <summary>
        /// Line color and width are stored separately, and Draw builds a pen from them only when no
        /// DrawPen is set.
        /// </summary>
        public DrawAsciiCode(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth, int AsciiCode)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = String.Format("Heart Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.PenWidth = lineWidth;
            this._AsciiCode = AsciiCode;
            Initialize();
        }

        public override void Draw(Graphics g)
        {
            Pen p;
            // The text is always blue, and FillColor and Filled play no part in it.
            Brush bBrush = new SolidBrush(Color.Blue);
            // A stored pen is cloned so that disposing p at the end of Draw leaves the stored pen
            // usable.
            if (this.DrawPen == null)
                p = new Pen(this.Color, PenWidth);
            else
                p = (Pen)this.DrawPen.Clone();

            // DrawString lays out and wraps the text within this rectangle, so a box smaller than
            // the 36-point text clips it.
            Rectangle rc = GetNormalizedRectangle(Rectangle);            
            Font newFont = new Font("Times New Roman", 36);

            // A code above 0 is drawn in the Symbol font, as the symbol pickers show it (185 is
            // the not-equal sign there).
            if (_AsciiCode > 0)
                g.DrawString(Convert.ToChar(_AsciiCode).ToString(), new Font("Symbol", 36), bBrush, rc);
            else
            {
                // Codes -1, -2 and -3 put the same character (code 952) in parentheses after the
                // function name, while every other non-positive code falls through the switch.
                switch (_AsciiCode)
                {
                    case -1:
                        g.DrawString("Sin(" + Convert.ToChar(952).ToString() + ")", newFont, bBrush, rc);
                        break;
                    case -2:
                        g.DrawString("Cos(" + Convert.ToChar(952).ToString() + ")", newFont, bBrush, rc);
                        break;
                    case -3:
                        g.DrawString("Tan(" + Convert.ToChar(952).ToString() + ")", newFont, bBrush, rc);
                        break;
                }
            }
            p.Dispose();
            bBrush.Dispose();
        }
    }
}
