/*
 * Draws a round callout outline: an open circular arc fitted to the object's rectangle, and two
 * straight lines that meet at a tip below it. Constructors set the rectangle, a center point, tip
 * text and pen or colour settings, then call Initialize. Clone rebuilds the shape through the
 * default constructor and copies shared fields with FillDrawObjectFields. Draw takes its pen from
 * DrawPen when one is set, otherwise from Color and PenWidth. It does not apply Rotation or any
 * fill.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// Round callout shape.
	/// </summary>
	[Serializable]
	public class DrawCirCallout : DrawPolygons
	{
		public static double halfPI = Math.PI/2.0;

		public DrawCirCallout() : base()
		{
			SetRectangle(0,0,1,1);
			Initialize();
		}
		/// <summary>
		/// Clone starts from the default 1×1 object, so the Rectangle copy must come after
		/// construction to replace that size.
		/// </summary>
		public override DrawObject Clone()
		{
			DrawCirCallout drawObj = new DrawCirCallout();
			drawObj.Rectangle = this.Rectangle;
			FillDrawObjectFields(drawObj);
			return drawObj;
		}

		public DrawCirCallout(int x, int y, int width, int height) : base ()
		{
			this.Rectangle = new Rectangle(x,y,width,height);
			// Integer division rounds the center down: x 10 with width 25 gives Center.X 22.
			this.Center = new Point(x+ width/2, y+height/2);
			this.TipText = String.Format("Star1 Center @ {0}, {1}", this.Center.X, this.Center.Y);
			Initialize();
		}
		/// <summary>
		/// This constructor sets the pen and fill brush
		/// </summary>
		public DrawCirCallout(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, Boolean filled)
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
		public DrawCirCallout(int x, int y, int width, int height, Color lineColor,  Color fillColor, Boolean filled, int lineWidth)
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
		/// Draw the callout on the graphics context
		/// </summary>
		public override void Draw( Graphics g )
		{
			Pen pen ;
			Brush brush = new SolidBrush(FillColor);

			// The pen is cloned so that the Dispose at the end frees only this local pen and not
			// the object's own DrawPen.
			if(DrawPen == null)
				pen = new Pen(Color, PenWidth);
			else
				pen = (Pen)DrawPen.Clone();

			GraphicsPath path = new GraphicsPath();
			Rectangle rect = GetNormalizedRectangle(Rectangle);
			// create Callout
			Point center = new Point(rect.X+(rect.Width/2), rect.Y+(rect.Height/2));
			Point [] pts = CalculateVertices (8, rect, 90, center);
			try 
			{
				// GDI+ angles run clockwise from the positive x-axis with y pointing down, so the
				// arc starts at 135° (lower left) and sweeps 315° to end at 90° (bottom center),
				// which leaves the 45° gap that the two tip lines close.
				g.DrawArc(pen,rect.X,rect.Y,rect.Width,rect.Height,45+90,315);
				// centered bottom
				Point ptC1 = new Point((( pts[3].X + pts[4].X)/2), pts[3].Y + rect.Height/2);
				g.DrawLine(pen, pts[3], ptC1);
				g.DrawLine(pen, pts[4], ptC1);
			}
			catch
			{
			}
			path.Dispose();
			pen.Dispose();
			brush.Dispose();
		}

	}
}
