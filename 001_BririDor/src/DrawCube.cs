/*
 * Draws a cube as two rectangles: a back face and a front face shifted a quarter of the size down
 * and to the right, joined by corner edges. Every point is worked out from the shape's normalized
 * Rectangle. Constructors set Rectangle, Center and the tip text, then either a pen type or a line
 * color and width, and finally call Initialize. Draw rebuilds all points from Rectangle on each
 * call, so changing Rectangle is enough to move or resize the cube. Clone copies Rectangle and
 * hands the other fields to the base FillDrawObjectFields.
 */
namespace BririDor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [Serializable]
    public class DrawCube : DrawPolygons
    {
        /// <summary>
        /// Builds a new cube through the parameterless constructor, copies Rectangle, and lets the
        /// base FillDrawObjectFields fill in the rest of the copy.
        /// </summary>
        public override DrawObject Clone()
        {
            DrawCube cube = new DrawCube();
            cube.Rectangle = this.Rectangle;
            base.FillDrawObjectFields(cube);
            return cube;
        }

        public DrawCube()
        {
            this.Initialize();
        }

        /// <summary>
        /// Pen-type overload: DrawPen comes from DrawingPens.SetCurrentPen, so Draw clones that pen
        /// instead of building one from Color and PenWidth. Center uses integer division, e.g. x 10
        /// and width 25 give Center.X 10 + 12 = 22.
        /// </summary>
        public DrawCube(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + (width / 2), y + (height / 2));
            this.TipText = string.Format("Cube Center @ {0}, {1}", this.Center.X, this.Center.Y);
            this.DrawPen = DrawingPens.SetCurrentPen(pType);
            this.PenType = pType;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.Initialize();
        }

        /// <summary>
        /// Color overload: sets Color and PenWidth, which Draw uses only while DrawPen is null.
        /// </summary>
        public DrawCube(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
            this.Rectangle = new Rectangle(x, y, width, height);
            this.Center = new Point(x + (width / 2), y + (height / 2));
            this.TipText = string.Format("Cube  Center  @ {0}, {1}", this.Center.X, this.Center.Y);
            this.Color = lineColor;
            this.FillColor = fillColor;
            this.Filled = filled;
            this.PenWidth = lineWidth;
            this.Initialize();
        }

        public override void Draw(Graphics g)
        {
            // The stored DrawPen is cloned rather than used directly because the pen is disposed
            // at the end of Draw, and disposing the shared DrawPen would leave it unusable for
            // later draws.
            Pen drawPen;
            Brush brush = new SolidBrush(this.FillColor);
            if (this.DrawPen == null)
            {
                drawPen = new Pen(this.Color, PenWidth);
            }
            else
            {
                drawPen = (Pen)this.DrawPen.Clone();
            }
            Rectangle normalizedRectangle = DrawPolygons.GetNormalizedRectangle(this.Rectangle);
            new Point(normalizedRectangle.X + (normalizedRectangle.Width / 2), normalizedRectangle.Y + (normalizedRectangle.Height / 2));
            // Corner points traced for a 100 by 80 rectangle at 0,0. The back face runs from item
            // 0,0 and point3 45,0 (100 / 2.2 = 45.45, truncated) down to point6 0,40 and point7
            // 45,40. The front face corners are point4 25,20, point5 75,20, point8 25,60 and
            // point9 75,60, a quarter of the width and height further in.
            Point item = new Point(normalizedRectangle.X, normalizedRectangle.Y);
            Point point3 = new Point(normalizedRectangle.X + ((int)(normalizedRectangle.Width / 2.2)), normalizedRectangle.Y);
            Point point4 = new Point(normalizedRectangle.X + (normalizedRectangle.Width / 4), normalizedRectangle.Y + (normalizedRectangle.Height / 4));
            Point point5 = new Point((normalizedRectangle.X + (normalizedRectangle.Width / 2)) + (normalizedRectangle.Width / 4), normalizedRectangle.Y + (normalizedRectangle.Height / 4));
            Point point6 = new Point(normalizedRectangle.X, normalizedRectangle.Y + (normalizedRectangle.Height / 2));
            Point point7 = new Point(normalizedRectangle.X + ((int)(normalizedRectangle.Width / 2.2)), normalizedRectangle.Y + (normalizedRectangle.Height / 2));
            Point point8 = new Point(normalizedRectangle.X + (normalizedRectangle.Width / 4), (normalizedRectangle.Y + (normalizedRectangle.Height / 2)) + (normalizedRectangle.Height / 4));
            Point point9 = new Point((normalizedRectangle.X + (normalizedRectangle.Width / 4)) + (normalizedRectangle.Width / 2), (normalizedRectangle.Y + (normalizedRectangle.Height / 2)) + (normalizedRectangle.Height / 4));
            // The back face is outlined first, so the fills and the front face drawn afterwards
            // sit on top of it.
            g.DrawRectangle(drawPen, item.X, item.Y, (int)(normalizedRectangle.Width / 2.2), normalizedRectangle.Height / 2);
            if (this.Filled)
            {
                GraphicsPath path = new GraphicsPath();
                g.FillRectangle(brush, item.X, item.Y, (int)(normalizedRectangle.Width / 2.2), normalizedRectangle.Height / 2);
                g.FillRectangle(brush, point4.X, point4.Y, normalizedRectangle.Width / 2, normalizedRectangle.Height / 2);
                g.FillRectangle(brush, point4.X, point4.Y, normalizedRectangle.Width / 2, normalizedRectangle.Height / 2);
                // Left side face: back top-left, front top-left, front bottom-left, back
                // bottom-left, with the first point repeated to close the list.
                List<Point> list = new List<Point>();
                list.Add(item);
                list.Add(point4);
                list.Add(point8);
                list.Add(point6);
                list.Add(item);
                path.AddPolygon(list.ToArray());
                g.FillPath(brush, path);
                path.Dispose();
                GraphicsPath path2 = new GraphicsPath();
                // Right side face, between the back face's right edge (point3, point7) and the
                // front face's right edge (point5, point9).
                List<Point> list2 = new List<Point>();
                list2.Add(point3);
                list2.Add(point5);
                list2.Add(point9);
                list2.Add(point7);
                list2.Add(point3);
                path2.AddPolygon(list2.ToArray());
                g.FillPath(brush, path2);
            }
            // Edges from the back corners to the front corners. The bottom-right edge from point7
            // to point9 is drawn only for an unfilled cube.
            g.DrawLine(drawPen, item, point4);
            g.DrawLine(drawPen, point3, point5);
            g.DrawLine(drawPen, point6, point8);
            if (!this.Filled)
            {
                g.DrawLine(drawPen, point7, point9);
            }
            // The front face outline goes last, so it stays on top of every fill and edge.
            g.DrawRectangle(drawPen, point4.X, point4.Y, normalizedRectangle.Width / 2, normalizedRectangle.Height / 2);
            drawPen.Dispose();
            brush.Dispose();
        }
    }
}
