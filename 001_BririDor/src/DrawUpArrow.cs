/*
 * Defines an upward-pointing arrow shape built on DrawPolygons. Its constructors follow the same
 * pattern as the pentagon: they store the rectangle, a midpoint Center, a tooltip and pen or
 * colour settings, then call Initialize. Draw places seven points at fixed fractions of the
 * normalized rectangle and rotates the path about its bounds centre when Rotation is set. It
 * strokes the path, then fills it with FillColor when Filled is true and with white otherwise.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace BririDor
{
    [Serializable]
    public class DrawUpArrow : DrawPolygons
    {
        #region Constructors
        public DrawUpArrow() 
        {
            base.SetRectangle(0, 0, 1, 1);
            Initialize();
        }

        /// <summary>
        /// Builds the copy through the default constructor, then overwrites its placeholder
        /// rectangle and copies the remaining shared settings with FillDrawObjectFields.
        /// </summary>
        public override DrawObject Clone() 
        {
            DrawUpArrow grp = new DrawUpArrow();
            grp.Rectangle = this.Rectangle;
            this.FillDrawObjectFields(grp); 
            return grp;
        }

        public DrawUpArrow(int x, int y, int width, int height) 
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            // Integer division rounds the midpoint down, so a width of 9 at x 0 gives Center.X 4.
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Star1 Center @ {0}, {1}", Center.X, Center.Y);
            Initialize();
        }

        public DrawUpArrow(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Star Center @ {0}, {1}", Center.X, Center.Y);
            // A non-null DrawPen makes Draw stroke with a clone of this pen, ignoring Color and
            // PenWidth.
            this.DrawPen = DrawingPens.SetCurrentPen(pType);
            this.PenType = pType;
            this.FillColor = fillColor;
            this.Filled = filled;
            Initialize();
        }

        public DrawUpArrow(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Star Center @ {0}, {1}", Center.X, Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.PenWidth = lineWidth;
            Initialize();
        }

        #endregion

        #region Instance Methods
        public override void Draw(Graphics g)
        {
            Pen pen;
            Brush brush = new SolidBrush(FillColor);
            if (DrawPen == null)
            {
                pen = new Pen(Color, PenWidth);
            }
            else
            {
                // Drawing with a clone means the Dispose at the end of Draw leaves the stored
                // DrawPen usable.
                pen = (Pen)DrawPen.Clone();
            }

            GraphicsPath path = new GraphicsPath();
            Rectangle r = GetNormalizedRectangle(Rectangle);

            // The points run clockwise from the tip. The head spans the full width down to a
            // quarter of the height, and the shaft spans the middle half of the width down to the
            // bottom. For r at 0,0 sized 100 by 80, the points are (50,0), (100,20), (75,20),
            // (75,80), (25,80), (25,20) and (0,20).
            Point p0 = new Point(r.X + r.Width / 2, r.Y );
            Point p1 = new Point(r.X + r.Width,r.Y+ r.Height/4);
            // Multiplying before dividing keeps more precision: a width of 10 gives 30 / 4 = 7,
            // while dividing first would give 2 * 3 = 6.
            Point p2 = new Point(r.X + r.Width*3 / 4, r.Y +r.Height/4);
            Point p3 = new Point(r.X + r.Width*3 / 4, r.Y + r.Height);
            Point p4 = new Point(r.X + r.Width / 4,r.Y +  r.Height);
            Point p5 = new Point(r.X + r.Width / 4, r.Y + r.Height / 4);
            Point p6 = new Point(r.X, r.Y + r.Height / 4);

            Point[] vertices = new Point[]{ p0,p1,p2,p3,p4,p5,p6};
            
            
            path.AddPolygon(vertices);
            

            if (Rotation != 0)
            {
                RectangleF bounds = path.GetBounds();
                Matrix matrix = new Matrix();
                // Rotation is in degrees, about the centre of the arrow's own bounds, so the arrow
                // turns in place.
                matrix.RotateAt(Rotation, new PointF(bounds.Left + (bounds.Width / 2), bounds.Top + (bounds.Height / 2)), MatrixOrder.Append);
                path.Transform(matrix);
            }

            g.DrawPath(pen, path);
            // Winding mode affects only the fill calls that follow, because the stroke has already
            // been drawn.
            path.FillMode = FillMode.Winding;
            if (Filled)
            {
 
                g.FillPath(brush, path);
            }
            else
            {
                // Even an unfilled arrow paints its interior white, so it hides whatever lies
                // beneath it.
                g.FillPath(new SolidBrush(Color.White), path);

            }

            
            
           
           
            path.Dispose();
            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Holds a quarter turn in radians, shared as a public static field rather than stored per
        /// instance.
        /// </summary>
        public static double halfPI = Math.PI / 2;
        #endregion
    }
}
