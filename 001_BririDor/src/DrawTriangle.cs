/*
 * Draws a triangle inside the shape's normalized Rectangle. It asks the inherited
 * CalculateVertices for three points around the rectangle's center and, when Rotation is not zero,
 * turns the path about its own bounds center by Rotation degrees. It then outlines the path and
 * fills it if Filled is set. The constructors differ only in which of line color, pen type, fill
 * color, fill flag and line width they set before Initialize. circleX and circleY give unit-circle
 * coordinates for a vertex index, and MovePoint offsets a point by a signed delta.
 */
namespace BririDor
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [Serializable]
    public class DrawTriangle : DrawPolygons
    {
        /// <summary>
        /// Equal to π/2. Subtracting it in circleX and circleY moves vertex 0 from angle 0 to the
        /// top of the circle in screen coordinates.
        /// </summary>
        public static double halfPI = 1.5707963267948966;

        public DrawTriangle()
        {
            // Gives the default triangle a 1 by 1 rectangle at the origin rather than an empty
            // one.
            this.SetRectangle(0, 0, 1, 1);
            this.Initialize();
        }

        /// <summary>
        /// Starts from the parameterless constructor, copies Rectangle, and leaves the other fields
        /// to the base FillDrawObjectFields.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawTriangle triangle = new DrawTriangle();
            triangle.Rectangle = this.Rectangle;
            base.FillDrawObjectFields(triangle);
            return triangle;
        }

        public DrawTriangle(int x, int y, int width, int height)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + (width / 2), y + (height / 2));
            this.TipText = string.Format("Triangle Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Initialize();
        }

        public DrawTriangle(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + (width / 2), y + (height / 2));
            this.TipText = string.Format("Triangle Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.Initialize();
        }

        /// <summary>
        /// Pen-type overload: sets DrawPen, so Draw clones it rather than building a pen from
        /// Color. No PenWidth is set here.
        /// </summary>
        public DrawTriangle(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + (width / 2), y + (height / 2));
            this.TipText = string.Format("Triangle Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.DrawPen = DrawingPens.SetCurrentPen(pType);
            this.PenType = pType;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.Initialize();
        }

        public DrawTriangle(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + (width / 2), y + (height / 2));
            this.TipText = string.Format("Triangle Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.PenWidth = lineWidth;
            this.Initialize();
        }

        public override void Draw(Graphics g)
        {
            Pen drawPen;
            Brush brush = new SolidBrush(this.FillColor);
            // Cloning lets the pen be disposed at the end of Draw without disposing the stored
            // DrawPen.
            if (this.DrawPen == null)
            {
                drawPen = new Pen(this.Color, PenWidth);
            }
            else
            {
                drawPen = (Pen)this.DrawPen.Clone();
            }
            GraphicsPath path = new GraphicsPath();
            Rectangle normalizedRectangle = DrawPolygons.GetNormalizedRectangle(this.Rectangle);
            Point rc = new Point(normalizedRectangle.X + (normalizedRectangle.Width / 2), normalizedRectangle.Y + (normalizedRectangle.Height / 2));
            // Three vertices come from the inherited CalculateVertices, with 0x5a and the
            // rectangle center rc passed through as given.
            Point[] points = this.CalculateVertices(3, normalizedRectangle, 0x5a, rc);
            path.AddPolygon(points);
            // A Rotation of zero skips the transform. Otherwise the pivot is the center of the
            // path's own bounds, so the triangle turns in place. Matrix.RotateAt takes degrees,
            // and Append on a new identity matrix gives just this rotation.
            if (this.Rotation != 0f)
            {
                RectangleF bounds = path.GetBounds();
                Matrix matrix = new Matrix();
                matrix.RotateAt(this.Rotation, new PointF(bounds.Left + (bounds.Width / 2f), bounds.Top + (bounds.Height / 2f)), MatrixOrder.Append);
                path.Transform(matrix);
            }
            g.DrawPath(drawPen, path);
            if (this.Filled)
            {
                g.FillPath(brush, path);
            }
            path.Dispose();
            drawPen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// Returns cos(2π·angle/sides − π/2), the x of vertex number angle among sides evenly
        /// spaced points on a unit circle. For sides 3, angle 0 gives about 0 and angle 1 gives
        /// cos(π/6) ≈ 0.866. A sides of 0 gives NaN, since double division does not throw.
        /// </summary>
        public double circleX(int sides, int angle)
        {
            double num = angle / ((double)sides);
            return Math.Cos((((2.0 * num) * 3.1415926535897931) - halfPI));
        }

        /// <summary>
        /// Matching y, the sine of the same angle: for sides 3, angle 0 gives -1 (the top, where
        /// screen y grows downward) and angle 1 gives 0.5.
        /// </summary>
        public double circleY(int sides, int angle)
        {
            double num = angle / ((double)sides);
            return Math.Sin((((2.0 * num) * 3.1415926535897931) - halfPI));
        }

        /// <summary>
        /// Returns rc shifted by dPoint. Sign times absolute value rebuilds each component, so the
        /// result equals rc plus dPoint, e.g. 10,10 with -3,4 gives 7,14. Point is a struct, so the
        /// caller's rc is left unchanged. A component equal to int.MinValue makes Math.Abs throw
        /// OverflowException.
        /// </summary>
        internal static Point MovePoint(Point rc, Point dPoint)
        {
            int num;
            int num2;
            if (dPoint.X < 0)
            {
                num = -1;
            }
            else
            {
                num = 1;
            }
            if (dPoint.Y < 0)
            {
                num2 = -1;
            }
            else
            {
                num2 = 1;
            }
            rc.X += num * Math.Abs(dPoint.X);
            rc.Y += num2 * Math.Abs(dPoint.Y);
            return rc;
        }
    }
}
