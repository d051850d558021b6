/*
 * Defines a five-sided polygon shape built on DrawPolygons. Each constructor stores the bounding
 * Rectangle, a Center at its integer midpoint, a tooltip and any pen or colour settings, then
 * calls Initialize. Draw rebuilds the outline on every call from the normalized rectangle through
 * CalculateVertices. When Rotation is nonzero it turns the path about the centre of the path's
 * bounds. It then strokes the path, fills it only when Filled is true, and disposes the pen, brush
 * and path it created.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace BririDor
{
    [Serializable]
    public class DrawPentagon : DrawPolygons
    {
        #region Constructors
        /// <summary>
        /// Sets a 1 by 1 rectangle at the origin through the base class before Initialize runs.
        /// </summary>
        public DrawPentagon() 
        {
            base.SetRectangle(0, 0, 1, 1);
            Initialize();
        }

        /// <summary>
        /// Creates a fresh pentagon with the default constructor, replaces its placeholder
        /// rectangle with this one's, and passes the remaining shared settings to
        /// FillDrawObjectFields.
        /// </summary>
        public override DrawObject Clone() 
        {
            DrawPentagon grp = new DrawPentagon();
            grp.Rectangle = this.Rectangle;
            this.FillDrawObjectFields(grp); 
            return grp;
        }

        public DrawPentagon(int x, int y, int width, int height) 
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            // Center uses integer division, so odd sizes round down: x 10 and width 21 give
            // Center.X 20.
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Pentagon Center @ {0}, {1}", Center.X, Center.Y);
            Initialize();
        }

        public DrawPentagon(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Pentagon Center @ {0}, {1}", Center.X, Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            Initialize();
        }

        public DrawPentagon(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Pentagon Center @ {0}, {1}", Center.X, Center.Y);
            // Once DrawPen is set, Draw strokes with a copy of this pen instead of building a pen
            // from Color and PenWidth.
            this.DrawPen = DrawingPens.SetCurrentPen(pType);
            this.PenType = pType;
            this.FillColor = fillColor;
            this.Filled = filled;
            Initialize();
        }

        public DrawPentagon(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = string.Format("Pentagon Center @ {0}, {1}", Center.X, Center.Y);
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
                // Cloning lets the pen be disposed at the end of Draw without disposing the
                // DrawPen the object keeps.
                pen = (Pen)DrawPen.Clone();
            }

            GraphicsPath path = new GraphicsPath();
            Rectangle r = GetNormalizedRectangle(Rectangle);
            Point center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
            // Vertices come from CalculateVertices with a count of 5 and the midpoint of the
            // normalized rectangle, not from the stored Center, so they follow the current
            // Rectangle.
            Point[] vertices = CalculateVertices(5, r, 90, center);
            
            path.AddPolygon(vertices);

            if (Rotation != 0)
            {
                RectangleF bounds = path.GetBounds();
                Matrix matrix = new Matrix();
                // RotateAt takes degrees and pivots about the centre of the path's bounds, so the
                // shape turns in place instead of about the drawing origin.
                matrix.RotateAt(Rotation, new PointF(bounds.Left + (bounds.Width / 2), bounds.Top + (bounds.Height / 2)), MatrixOrder.Append);
                path.Transform(matrix);
            }

            g.DrawPath(pen, path);
            if (Filled)
            {
                g.FillPath(brush, path);
            }

            // A new path, pen and brush are created on every call and released here.
            path.Dispose();
            pen.Dispose();
            brush.Dispose();
        }
        #endregion
    }
}
