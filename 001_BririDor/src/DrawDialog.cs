using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BririDor
{
    /// <summary>
    /// Summary description for DrawDialog.
    /// DrawDialog, star1 shapes, basically a shape composed of lines and points
    /// </summary>
	[Serializable()]
	public class DrawDialog : DrawPolygons
	{
		// Constants
		/// <summary>
		/// half of PI
		/// </summary>
		public static double halfPI = (Math.PI/2.0);

		// public constructors
		/// <summary>
		/// Constructor to allow deserialization
		/// </summary>
		public DrawDialog() 
			: base()
		{
			this.SetRectangle(0,0,1,1);
			Initialize();
		}

		public override DrawObject Clone()
		{
			DrawDialog newDraw = new DrawDialog();
			newDraw.Rectangle = this.Rectangle;
			FillDrawObjectFields(newDraw);
			return newDraw;
		}

		/// <summary>
		///  Initializing 
		/// </summary>
		/// <param name="x"> top left corner X location</param>
		/// <param name="y"> top left corner Y location</param>
		/// <param name="width"> width of rectangle of object</param>
		/// <param name="height"> height of rectangle of object</param>
		public DrawDialog(int x, int y, int width, int height) 
			: base()
		{
			Rectangle = new Rectangle(x, y, width, height);
			this.Center = new Point(x + width / 2, y + height / 2);
			this.TipText = String.Format("Star1 Center @ {0}, {1}", Center.X, Center.Y);
			Initialize();
		}

		public DrawDialog(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, 
							   bool filled)
			: base()
		{
			Rectangle = new Rectangle(x, y, width, height);
			this.Center = new Point(x + width / 2, y + height / 2);
			this.TipText = String.Format("Star Center @ {0}, {1}", Center.X, Center.Y);
			this.DrawPen = DrawingPens.SetCurrentPen(pType);
			this.PenType = pType;
			this.FillColor = fillColor;
			this.Filled = filled;
			Initialize();
		}

		public DrawDialog(int x, int y, int width, int height, Color lineColor, Color fillColor,
							bool filled, int lineWidth)
			: base()
		{
			Rectangle = new Rectangle(x, y, width, height);
			this.Center = new Point(x + width / 2, y + height / 2);
			this.TipText = String.Format("Star Center @ {0}, {1}", Center.X, Center.Y);
			this.Color = lineColor;
			this.FillColor = fillColor;
			this.Filled = filled;
			this.PenWidth = lineWidth;
			Initialize();
		}

		public override void Draw(Graphics g)
		{
			Pen p;
			Brush b = new SolidBrush(this.FillColor);
			if(this.DrawPen == null)
			{
				p = new Pen(this.Color, this.PenWidth);
			}
			else
			{
				p = (Pen)this.DrawPen.Clone();
			}

            System.Drawing.Drawing2D.GraphicsPath pathGON = new System.Drawing.Drawing2D.GraphicsPath();
			Rectangle normalizedRec = DrawPolygons.GetNormalizedRectangle(this.Rectangle);
			Point center;

			center = new Point(normalizedRec.X + normalizedRec.Width / 2, normalizedRec.Y + normalizedRec.Height / 2);
            // 18 points from 250 degrees (360 - 110) at 20 degree steps end at 230 degrees. This
            // leaves a 20 degree gap below and left of the centre for the tail.
            Point[] verticies = CalculateVertices(18, normalizedRec, 360 - 110, center);

			// An open cardinal curve through the points, so the gap between the last and first
			// vertex stays open.
			pathGON.AddCurve(verticies);
			g.DrawPath(p, pathGON);

			// Tail tip, offset left and down by an eighth of the size from vertex 0. For rect
			// 0,0,160,80, vertex 0 is (52,77) and the tip is (32,87).
			Point point1 = new Point(verticies[0].X - normalizedRec.Width / 8, verticies[0].Y + normalizedRec.Height / 8);
			g.DrawLine(p, verticies[0], point1);
			// Index 17 is the last vertex only because exactly 18 are requested above.
			g.DrawLine(p, verticies[17], point1);

			NormalizeRectangle = normalizedRec;
			pathGON.Dispose();
			p.Dispose();
			b.Dispose();
		}
	}
}
