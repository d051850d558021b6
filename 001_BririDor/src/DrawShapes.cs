using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BririDor
{
	/// <summary>
	/// A shape drawn into its rectangle: subclasses give the outline, this class draws it with the
	/// object's pen, fill and rotation.
	/// </summary>
	[Serializable]
	public abstract class DrawBoxShape : DrawPolygons
	{
		protected DrawBoxShape()
		{
			SetRectangle(0, 0, 1, 1);
			Initialize();
		}

		protected DrawBoxShape(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth)
		{
			Initialize();
		}

		protected DrawBoxShape(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled)
		{
			Initialize();
		}

		protected abstract void AddOutline(GraphicsPath path, Rectangle r);

		public override DrawObject Clone()
		{
			DrawPolygons newObject = (DrawPolygons)Activator.CreateInstance(GetType());
			newObject.Rectangle = Rectangle;
			FillDrawObjectFields(newObject);
			return newObject;
		}

		public override void Draw(Graphics g)
		{
			using (GraphicsPath path = new GraphicsPath())
			using (Pen pen = CreatePen())
			using (Brush brush = new SolidBrush(FillColor))
			{
				Rectangle r = GetNormalizedRectangle(Rectangle);
				AddOutline(path, r);
				if (Rotation != 0)
				{
					RectangleF bounds = path.GetBounds();
					Matrix m = new Matrix();
					m.RotateAt(Rotation, new PointF(bounds.Left + bounds.Width / 2, bounds.Top + bounds.Height / 2), MatrixOrder.Append);
					path.Transform(m);
				}
				if (Filled)
					g.FillPath(brush, path);
				g.DrawPath(pen, path);
			}
		}
	}

	[Serializable]
	public class DrawRectangle : DrawBoxShape
	{
		public DrawRectangle() { }
		public DrawRectangle(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawRectangle(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			path.AddRectangle(r);
		}
	}

	[Serializable]
	public class DrawEllipse : DrawBoxShape
	{
		public DrawEllipse() { }
		public DrawEllipse(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawEllipse(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			path.AddEllipse(r);
		}
	}

	[Serializable]
	public class DrawHexagon : DrawBoxShape
	{
		public DrawHexagon() { }
		public DrawHexagon(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawHexagon(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			path.AddPolygon(CalculateVertices(6, r, 0, new Point(r.X + r.Width / 2, r.Y + r.Height / 2)));
		}
	}

	[Serializable]
	public class DrawOctagon : DrawBoxShape
	{
		public DrawOctagon() { }
		public DrawOctagon(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawOctagon(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			path.AddPolygon(CalculateVertices(8, r, 22, new Point(r.X + r.Width / 2, r.Y + r.Height / 2)));
		}
	}

	/// <summary>
	/// Four-point star: the outer points at top, left, bottom and right, the inner ones between.
	/// </summary>
	[Serializable]
	public class DrawStar1 : DrawBoxShape
	{
		public DrawStar1() { }
		public DrawStar1(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawStar1(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			Point center = new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
			path.AddPolygon(MergePoints(CalculateVertices(4, r, 90, center), CalculateVertices1(4, r, 45, center)));
		}
	}

	/// <summary>
	/// Arrow pointing left: the head over the left quarter, the shaft over the middle half of the
	/// height.
	/// </summary>
	[Serializable]
	public class DrawLeftArrow : DrawBoxShape
	{
		public DrawLeftArrow() { }
		public DrawLeftArrow(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawLeftArrow(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			int head = r.X + r.Width / 4;
			path.AddPolygon(new Point[] {
				new Point(r.Right, r.Y + r.Height / 4), new Point(head, r.Y + r.Height / 4), new Point(head, r.Y),
				new Point(r.X, r.Y + r.Height / 2), new Point(head, r.Bottom), new Point(head, r.Y + r.Height * 3 / 4),
				new Point(r.Right, r.Y + r.Height * 3 / 4) });
		}
	}

	/// <summary>
	/// Arrow pointing down: the head over the bottom quarter, the shaft over the middle half of the
	/// width.
	/// </summary>
	[Serializable]
	public class DrawDownArrow : DrawBoxShape
	{
		public DrawDownArrow() { }
		public DrawDownArrow(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawDownArrow(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			int head = r.Y + r.Height * 3 / 4;
			path.AddPolygon(new Point[] {
				new Point(r.X + r.Width / 4, r.Y), new Point(r.X + r.Width * 3 / 4, r.Y), new Point(r.X + r.Width * 3 / 4, head),
				new Point(r.Right, head), new Point(r.X + r.Width / 2, r.Bottom), new Point(r.X, head),
				new Point(r.X + r.Width / 4, head) });
		}
	}

	/// <summary>
	/// Rectangular callout: a box over the top three quarters with a tail down to the bottom edge.
	/// </summary>
	[Serializable]
	public class DrawRecCallOut : DrawBoxShape
	{
		public DrawRecCallOut() { }
		public DrawRecCallOut(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
			: base(x, y, width, height, lineColor, fillColor, filled, lineWidth) { }
		public DrawRecCallOut(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
			: base(x, y, width, height, pType, fillColor, filled) { }

		protected override void AddOutline(GraphicsPath path, Rectangle r)
		{
			int body = r.Y + r.Height * 3 / 4;
			path.AddPolygon(new Point[] {
				new Point(r.X, r.Y), new Point(r.Right, r.Y), new Point(r.Right, body),
				new Point(r.X + r.Width / 2, body), new Point(r.X + r.Width / 4, r.Bottom),
				new Point(r.X + r.Width / 4, body), new Point(r.X, body) });
		}
	}
}
