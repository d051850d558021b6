/*
 * Draws a four-vertex diamond that fills the object's rectangle, optionally rotated about its
 * center, and then either fills it with the fill color or paints its inside white. The
 * constructors set the rectangle, an integer-midpoint center and pen or color fields, then call
 * Initialize. Clone rebuilds a copy through the parameterless constructor. The static helpers
 * build evenly spaced linear or logarithmic sequences, and MovePoint shifts a point by a
 * displacement. circleX and circleY give unit-circle coordinates for a vertex index, and Draw
 * calls none of these helpers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace BririDor
{
    [Serializable]
    public class DrawHeart : DrawPolygons
    {
        /// <summary>
        /// Quarter-turn offset that circleX and circleY subtract so that vertex 0 lands at the top.
        /// </summary>
        public static double halfPI = Math.PI / 2;

        public DrawHeart()
        {
            // Placeholder 1 by 1 rectangle, which Clone overwrites with the source's rectangle.
            SetRectangle(0, 0, 1, 1);
            Initialize();
        }

        public override DrawObject Clone()
        {
            DrawHeart dp = new DrawHeart();
            dp.Rectangle = Rectangle;
            FillDrawObjectFields(dp);
            return dp;
        }

        public DrawHeart(int x, int y, int width, int height)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = String.Format("Heart Center @ {0}, {1}", this.Center.X, this.Center.Y);
            Initialize();
        }

        public DrawHeart(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled)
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
        /// The pen is taken from the shared pen set by type, and Draw uses a clone of it rather
        /// than Color and PenWidth.
        /// </summary>
        public DrawHeart(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = String.Format("Heart Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.DrawPen = DrawingPens.SetCurrentPen(pType);
            this.PenType = pType;
            this.FillColor = fillColor;
            this.Filled = filled;
            Initialize();
        }

        public DrawHeart(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + width / 2, y + height / 2);
            this.TipText = String.Format("Heart Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.PenWidth = lineWidth;
            Initialize();
        }

        public override void Draw(Graphics g)
        {
            Pen p;
            // This brush is used only when Filled is set; otherwise a white brush paints the
            // inside.
            Brush bBrush = new SolidBrush(this.FillColor);
            if (this.DrawPen == null)
                p = new Pen(this.Color, PenWidth);
            else
                p = (Pen)this.DrawPen.Clone();

            GraphicsPath gp = new GraphicsPath();
            Rectangle rc = GetNormalizedRectangle(Rectangle);

            // All four vertices are offsets of half the width or height from the rectangle's
            // center.
            int cx = rc.X + rc.Width / 2;
            int cy = rc.Y + rc.Height / 2;
            // Traced by value, these are the bottom, right, top and left vertices in that order; a
            // rectangle at (0,0) of 100 by 60 gives (50,60), (100,30), (50,0) and (0,30).
            Point Pbottom = new Point(cx, cy + rc.Height / 2);
            Point Ptop = new Point(cx + rc.Width / 2, cy);
            Point Pright = new Point(cx, cy - rc.Height / 2);
            Point Pleft2 = new Point(cx - rc.Width / 2, cy);
            Point[] pLeft = new Point[] { Pbottom, Ptop, Pright, Pleft2 };
            gp.AddPolygon(pLeft);

            // Rotation is in degrees, as Matrix.RotateAt expects, and the pivot is the center of
            // the path's bounds, which matches the rectangle center up to integer rounding.
            if (this.Rotation != 0.0f)
            {
                RectangleF RectBounds = gp.GetBounds();
                Matrix matrix1 = new Matrix();
                matrix1.RotateAt((float)Rotation, new PointF(RectBounds.Left + (RectBounds.Width / 2), RectBounds.Top + (RectBounds.Height / 2)), MatrixOrder.Append);
                gp.Transform(matrix1);
            }
            // The path is stroked first and filled second, so the fill is painted over the inside
            // of the outline.
            g.DrawPath(p, gp);
            if (Filled)
                g.FillPath(bBrush, gp);
            else
                g.FillPath(new SolidBrush(Color.White), gp);
            gp.Dispose();
            p.Dispose();
            bBrush.Dispose();
        }           


        public static IEnumerable<double> LinSpace(double start, double stop, int num, bool endpoint = true)
        {
            List<double> result = new List<double>();
            // A zero or negative count gives an empty list.
            if (num <= 0)
                return result;
            if(endpoint)
            {
                // When the endpoint is included, a single sample is just start, which also keeps
                // the divisor num - 1 from being zero.
                if (num == 1)
                    return new List<double>() { start };
                // The step places the last sample exactly on stop: start 0, stop 1 and num 5 give
                // step 0.25 and the values 0, 0.25, 0.5, 0.75 and 1.
                var step = (stop - start) / (num - 1d);
                result = Arange(0, num).Select(v => (v * step) + start).ToList();
            }
            else
            {
                // Leaving out the endpoint divides by num instead, so the same inputs give step
                // 0.2 and the values 0 through 0.8.
                var step = (stop - start) / (num);
                result = Arange(0, num).Select(v => (v * step) + start).ToList();
            }
            return result;
        }

        /// <summary>
        /// Counts up by one from start truncated to an int, so Arange(2.7, 3) yields 2, 3 and 4.
        /// </summary>
        public static IEnumerable<double> Arange(double start, int count) => Enumerable.Range((int)start, count).Select(v => (double)v);

        /// <summary>
        /// Raises the base to each exponent lazily, so exponents 0, 1 and 2 with the default base
        /// give 1, 10 and 100.
        /// </summary>
        public static IEnumerable<double> Power(IEnumerable<double> exponents, double baseValue = 10d) => exponents.Select(v => Math.Pow(baseValue, v));

        /// <summary>
        /// Spaces the exponents linearly and then raises the base to each one, so LogSpace(0, 2, 3)
        /// gives 1, 10 and 100.
        /// </summary>
        public static IEnumerable<double> LogSpace(double start, double stop, int num, bool endpoint = true, double numericBase = 10d) => Power(LinSpace(start, stop, num, endpoint), numericBase);

        /// <summary>
        /// angle / sides is the fraction of a full turn, and subtracting halfPI puts angle 0 at the
        /// top when y grows downward. With sides 4, angle 1 is a quarter turn, giving X 1 here and
        /// Y 0 from circleY. A sides value of 0 makes the position non-finite and the result NaN.
        /// </summary>
        public double circleX(int sides, int angle)
        {
            double circlePosition = (double)angle / sides;
            return Math.Cos(circlePosition * 2 * Math.PI - DrawHeart.halfPI);
        }

        /// <summary>
        /// Uses the same position as circleX but takes the sine, so angle 0 gives -1, the top point
        /// in screen coordinates.
        /// </summary>
        public double circleY(int sides, int angle)
        {
            double circlePosition = (double)angle / sides;
            return Math.Sin(circlePosition * 2 * Math.PI - DrawHeart.halfPI);
        }

        /// <summary>
        /// Multiplying each sign factor by the absolute value rebuilds the component, so the result
        /// is rc shifted by dPoint: (10,10) moved by (-3,4) gives (7,14). Point is a value type, so
        /// the caller's point stays the same and only the returned copy moves. A component of
        /// int.MinValue makes Math.Abs throw OverflowException.
        /// </summary>
        internal static Point MovePoint(Point rc, Point dPoint)
        {
            int xFactor;
            if (dPoint.X < 0)
                xFactor = -1;
            else
                xFactor = 1;
            int yFactor;
            if (dPoint.Y < 0)
                yFactor = -1;
            else
                yFactor = 1;
            rc.X = rc.X + xFactor * Math.Abs(dPoint.X);
            rc.Y = rc.Y + yFactor * Math.Abs(dPoint.Y);
            return rc;
        }
    }
}
