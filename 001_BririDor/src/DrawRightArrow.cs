/*
 * Draws a right-pointing block arrow as a seven-point polygon inside the object's rectangle,
 * optionally rotated about its own center. Constructors set the rectangle, center, tooltip text
 * and pen or colour settings, then call Initialize. Clone copies the rectangle and passes the
 * other fields through FillDrawObjectFields. Draw builds a new pen, brush and path on each call
 * and disposes them before returning.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace BririDor
{
    [Serializable]
    public class DrawRightArrow : DrawPolygons
    {
        public static double halfPI = Math.PI / 2.0;

        public DrawRightArrow()
        {
            // Starts with a 1x1 rectangle at the origin; Clone replaces it with the source's
            // rectangle right after construction.
            this.SetRectangle(0, 0, 1, 1);
            Initialize();
        }

        public override DrawObject Clone()
        {
            DrawRightArrow newdo = new DrawRightArrow();
            newdo.Rectangle = this.Rectangle;
            FillDrawObjectFields(newdo);
            return newdo;
        }
        public DrawRightArrow(int x, int y, int width, int height)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            // Integer division truncates the center, e.g. x=10, width=15 gives X = 10 + 7 = 17.
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Star1 Center @ {0}, {1}", this.Center.X, this.Center.Y);
            Initialize();
        }
        public DrawRightArrow(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
            // The pen is looked up from its type here, and Draw clones it instead of building one
            // from Color and PenWidth.
            this.DrawPen = DrawingPens.SetCurrentPen(pType);
            this.PenType = pType;

            this.FillColor = fillColor;
            this.Filled = filled;
            Initialize();
        }
        public DrawRightArrow(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.PenWidth = lineWidth;
            Initialize();
        }

        public override void Draw(Graphics g)
        {
            Brush br = new SolidBrush(this.FillColor);
            Pen myPen;
            // Cloning DrawPen lets the Dispose at the end release only this local copy and leave
            // the stored pen usable.
            if (this.DrawPen == null)
            {
                myPen = new Pen(Color, PenWidth);
            }
            else
            {
                myPen = (Pen)DrawPen.Clone();
            }

           GraphicsPath polygonPath = new GraphicsPath();

            Rectangle rc = GetNormalizedRectangle(this.Rectangle);

            // Each width or height is divided by 4 before multiplying by 3, so width 10 gives
            // 10/4=2, times 3 = 6, not 7. The shaft runs from a quarter to three quarters of the
            // height, and the head starts at that x.
            Point Start = new Point(rc.X, rc.Y + rc.Height/4);
            Point P1 = new Point(rc.X + rc.Width/4*3, rc.Y + rc.Height/4);
            Point P2 = new Point(rc.X + rc.Width / 4 * 3, rc.Y);
            Point P3 = new Point(rc.X + rc.Width, rc.Y + rc.Height / 2);
            Point P4 = new Point(rc.X + rc.Width / 4*3, rc.Y + rc.Height);
            Point P5 = new Point(rc.X + rc.Width / 4*3, rc.Y + rc.Height /4 *3);
            Point P6 = new Point(rc.X, rc.Y + rc.Height / 4 * 3);

            Point[] pts2 = { Start, P1, P2, P3, P4, P5, P6 };

            polygonPath.AddPolygon(pts2);
            if (this.Rotation != 0)
            {
                RectangleF r = polygonPath.GetBounds();
                Matrix translateMat = new Matrix();
                // Rotates by Rotation degrees around the center of the path's bounds, so the arrow
                // turns in place.
                translateMat.RotateAt(this.Rotation, new PointF(r.Left + (r.Width / 2), r.Top + (r.Height / 2)), System.Drawing.Drawing2D.MatrixOrder.Append);
                polygonPath.Transform(translateMat);
            }
            // The fill is painted after the outline, so it covers the part of the stroke that lies
            // inside the shape.
            g.DrawPath(myPen, polygonPath);
            polygonPath.FillMode = FillMode.Winding;
            if (this.Filled)
            {
                g.FillPath(br, polygonPath);
            }
            else
            {
                // An unfilled arrow is still filled with white, so whatever lies beneath it is
                // hidden.
                g.FillPath(new SolidBrush(Color.White), polygonPath);
            }
           polygonPath.Dispose();
            myPen.Dispose();
            br.Dispose();
        }

    }
}
