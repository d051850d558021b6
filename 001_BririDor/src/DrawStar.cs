/*
 * Defines two closed polygon shapes, a five-pointed star and a diamond, which share one pattern
 * for construction and drawing. Each constructor stores the rectangle, a center rounded down by
 * integer division, tip text, and either a pen type or a line colour, fill colour, fill flag and
 * width, then calls Initialize. Clone goes through the default 1×1 constructor, overwrites
 * Rectangle and copies the rest with FillDrawObjectFields. Draw builds the outline as a
 * GraphicsPath from the normalized rectangle, rotates it by Rotation degrees about the path's
 * bounding-box center, strokes it, and then fills it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// Five-pointed star shape.
	/// </summary>
	[Serializable]
	public class DrawStar : DrawPolygons
	{
		public static double halfPI = Math.PI/2.0;

		public DrawStar(): base ()
		{
			SetRectangle(0,0,1,1);
			Initialize();
		}
		/// <summary>
		/// Rectangle is set after construction so that it replaces the 1×1 default.
		/// </summary>
		public override DrawObject Clone()
		{
			DrawStar drawObj = new DrawStar();
			drawObj.Rectangle = this.Rectangle;
			FillDrawObjectFields(drawObj);
			return drawObj;

		}

		public DrawStar(int x, int y, int width, int height) : base ()
		{
			this.Rectangle = new Rectangle(x,y,width,height);
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
			Initialize();
		}

		/// <summary>
		/// This constructor sets the rectangle and colors the pen and fill brush
		/// </summary>
		public DrawStar(int x, int y, int width, int height, Color lineColor, Color fillColor, Boolean filled)
		{
			this.Rectangle = new Rectangle(x,y, width, height);
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
			this.Color = lineColor;
			this.FillColor = fillColor;
			this.Filled = filled;
			Initialize();
		}
		/// <summary>
		/// This constructor sets the pen and fill brush
		/// </summary>
		public DrawStar(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, Boolean filled)
		{
			this.Rectangle = new Rectangle(x,y, width, height);
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
			// A DrawPen set here takes priority in Draw over Color and PenWidth.
			this.DrawPen = DrawingPens.SetCurrentPen(	pType);
			this.PenType = pType;
			this.FillColor = fillColor;
			this.Filled = filled;
			Initialize();
		}
		/// <summary>
		/// This constructor sets the pen and fill brush
		/// </summary>
		public DrawStar(int x, int y, int width, int height, Color lineColor,  Color fillColor, Boolean filled, int lineWidth)
		{
			this.Rectangle = new Rectangle(x,y, width, height);
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
			this.Color = lineColor;
			this.FillColor = fillColor;
			this.Filled = filled;
			this.PenWidth = lineWidth;
			Initialize();
		}

		/// <summary>
		/// Draw the star on the graphics context
		/// </summary>
		public override void Draw( Graphics g )
		{
			Pen pen ;
			Brush brush = new SolidBrush(FillColor);

			// Cloning DrawPen means the Dispose at the end releases only this local copy.
			if(DrawPen == null)
				pen = new Pen(Color, PenWidth);
			else
				pen = (Pen)DrawPen.Clone();

			GraphicsPath path = new GraphicsPath();
			Rectangle rect = GetNormalizedRectangle(Rectangle);
			Point center = new Point(rect.X+(rect.Width/2), rect.Y+(rect.Height/2));
			// create Polygon
			Point[] pts = new Point[5];
			// Gets the point coordinates of the star

			double deg = 0;

			int i = 0;
			// Starting at 198° and adding 144° before each use gives the angles 342°, 126°, 270°,
			// 54° and 198° (mod 360). A 144° step visits every second corner of a regular
			// pentagon, so consecutive edges cross and form a pentagram. Because y grows downward,
			// 270° is the top point: for a 100×100 rectangle at the origin, its y is 0.
			deg = 198;
			for (i = 0; i <= 4; i++)
			{
				deg += 144;
				double rad = deg * Math.PI / 180;
				// The int cast truncates each coordinate toward zero before Convert.ToInt32, so no
				// rounding takes place. The radii are half the width and half the height, so a
				// non-square rectangle stretches the star.
				double x = (int)(Math.Cos(rad) * rect.Width / 2 + center.X);	
				double y = (int)(Math.Sin(rad) * rect.Height / 2 + center.Y);	
				pts[i] = new Point(Convert.ToInt32(x), Convert.ToInt32(y));
			}
			path.AddPolygon(pts);
			// Apply rotation to any object         
			if(Rotation!=0)
			{
				// The pivot comes from the star's own bounds, not from the rectangle. For height
				// 100, the lowest points lie at 50 + sin 54° × 50 ≈ 90, so the pivot sits near y
				// 45 rather than 50.
				RectangleF r=path.GetBounds();
				Matrix m=new System.Drawing.Drawing2D.Matrix();
				m.RotateAt(Rotation,new PointF(r.Left+r.Width/2f,r.Top+r.Height/2f),System.Drawing.Drawing2D.MatrixOrder.Append);
				path.Transform(m);
			}
			g.DrawPath(pen, path);
			// Winding mode also fills the central pentagon where the edges cross; Alternate would
			// leave it empty.
			path.FillMode =  System.Drawing.Drawing2D.FillMode.Winding;
			// An unfilled shape is still painted white, so it hides whatever lies behind it.
			if (this.Filled)
				g.FillPath(brush,path );
			else
				g.FillPath(new SolidBrush(Color.White),path );
			path.Dispose();
			pen.Dispose();
			brush.Dispose();
		}

	}
	/// <summary>
	/// Diamond shape.
	/// </summary>
	[Serializable]
	public class DrawDiamond : DrawPolygons
	{

		public DrawDiamond(): base ()
		{
			SetRectangle(0,0,1,1);
			Initialize();
		}
		public override DrawObject Clone()
		{
			DrawDiamond drawObj = new DrawDiamond();
			drawObj.Rectangle = this.Rectangle;
			FillDrawObjectFields(drawObj);
			return drawObj;

		}

		public DrawDiamond(int x, int y, int width, int height) : base ()
		{
			this.Rectangle = new Rectangle(x,y,width,height);
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star1 Center @ {0}, {1}", this.Center.X, this.Center.Y);
			Initialize();
		}
		/// <summary>
		/// This constructor sets the pen and fill brush
		/// </summary>
		public DrawDiamond(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, Boolean filled)
		{
			this.Rectangle = new Rectangle(x,y, width, height);
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
			this.DrawPen = DrawingPens.SetCurrentPen(	pType);
			this.PenType = pType;
			this.FillColor = fillColor;
			this.Filled = filled;
			Initialize();
		}
		/// <summary>
		/// This constructor sets the pen and fill brush
		/// </summary>
		public DrawDiamond(int x, int y, int width, int height, Color lineColor,  Color fillColor, Boolean filled, int lineWidth)
		{
			this.Rectangle = new Rectangle(x,y, width, height);
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star Center @ {0}, {1}", this.Center.X, this.Center.Y);
			this.Color = lineColor;
			this.FillColor = fillColor;
			this.Filled = filled;
			this.PenWidth = lineWidth;
			Initialize();
		}

		/// <summary>
		/// Draw the diamond on the graphics context
		/// </summary>
		public override void Draw( Graphics g )
		{
			Pen pen ;
			Brush brush = new SolidBrush(FillColor);

			if(DrawPen == null)
				pen = new Pen(Color, PenWidth);
			else
				pen = (Pen)DrawPen.Clone();

			GraphicsPath path = new GraphicsPath();
			Rectangle rect = GetNormalizedRectangle(Rectangle);
			Point center = new Point(rect.X+(rect.Width/2), rect.Y+(rect.Height/2));
			// create Polygon
			Point[] pts = CalculateVertices(4, rect, 90, center);
			path.AddPolygon(pts);
			// Apply rotation to any object         
			if(Rotation!=0)
			{
				RectangleF r=path.GetBounds();
				Matrix m=new System.Drawing.Drawing2D.Matrix();
				m.RotateAt(Rotation,new PointF(r.Left+r.Width/2f,r.Top+r.Height/2f),System.Drawing.Drawing2D.MatrixOrder.Append);
				path.Transform(m);
			}
			g.DrawPath(pen, path);
			path.FillMode =  System.Drawing.Drawing2D.FillMode.Winding;
			if (this.Filled)
				g.FillPath(brush,path );
			else
				g.FillPath(new SolidBrush(Color.White),path );
			path.Dispose();
			pen.Dispose();
			brush.Dispose();
		}

	}

}
