/*
 * A shape held as a single bounding rectangle, which supports selection, resizing, moving and
 * saving. Draw strokes the normalized rectangle, optionally rotated about its middle, and fills it
 * when Filled is set. Eight handles sit around the rectangle and also serve as connection points;
 * HitTest, GetHandleCursor and MoveHandleTo all use the same numbering. Resizing can leave the
 * width or height negative until Normalize is called, which is why drawing and the helpers go
 * through GetNormalizedRectangle. CalculateVertices and MergePoints lay out points on an ellipse
 * inside a rectangle for use by derived shapes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Globalization;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace BririDor
{
	/// <summary>
	/// Polygons, polygons shapes, basically shape composed of lines and points
	/// </summary>
	[Serializable()]
	public class DrawPolygons : DrawObject
	{
		/// <summary>
		/// The save key is built as prefix + orderNumber + "-" + objectIndex, for example
		/// "Rect3-5". SaveToStream and LoadFromStream must build it the same way.
		/// </summary>
		private const string entryRectangle = "Rect";

		/// <summary>
		/// The width and height can be negative after a handle is dragged past the opposite edge.
		/// </summary>
		private Rectangle rectangle;

		public Rectangle Rectangle
		{
			get { return rectangle; }
			set { rectangle = value; }
		}

		public override DrawObject Clone()
		{
			// The rectangle is copied here, and FillDrawObjectFields copies the fields held by the
			// base class.
			DrawPolygons newPolygons = new DrawPolygons();
			newPolygons.rectangle = rectangle;
			FillDrawObjectFields(newPolygons);
			return newPolygons;
		}

		// public constructors
		/// <summary>
		/// Constructor to allow deserialization
		/// </summary>
		public DrawPolygons()
		{
			this.SetRectangle(0,0,1,1);
		}

		/// <summary>
		///  Initializing 
		/// </summary>
		/// <param name="x"> top left corner X location</param>
		/// <param name="y"> top left corner Y location</param>
		/// <param name="width"> width of rectangle of object</param>
		/// <param name="height"> height of rectangle of object</param>
		public DrawPolygons(int x, int y, int width, int height)
		{
			// The center is the midpoint of the rectangle, for example x=10 and width=20 give 20.
			this.Center = new Point(x + width/2, y + height/2);
			this.rectangle.X = x;
			this.rectangle.Y = y;
			this.rectangle.Width = width;
			this.rectangle.Height = height;
			this.TipText = String.Format("Polygons Center @ {0}, {1}", Center.X, Center.Y);
		}

		public DrawPolygons(int x, int y, int width, int height, Color lineColor, Color fillColor)
		{
			this.Center = new Point(x + width/2, y + height/2);
			this.rectangle.X = x;
			this.rectangle.Y = y;
			this.rectangle.Width = width;
			this.rectangle.Height = height;
			this.Color = lineColor;
			this.FillColor = fillColor;
			this.PenWidth = -1;
			this.TipText = String.Format("Polygons Center @ {0}, {1}", Center.X, Center.Y);
		}

		public DrawPolygons(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled)
		{
			this.Center = new Point(x + width/2, y + height/2);
			this.rectangle.X = x;
			this.rectangle.Y = y;
			this.rectangle.Width = width;
			this.rectangle.Height = height;
			this.Color = lineColor;
			this.FillColor = fillColor;
			this.Filled = filled;
			this.PenWidth = -1;
			this.TipText = String.Format("Polygons Center @ {0}, {1}", Center.X, Center.Y);
		}

		public DrawPolygons(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled)
		{
			this.Center = new Point(x + width, y + height);
			this.rectangle.X = x;
			this.rectangle.Y = y;
			this.rectangle.Width = width;
			this.rectangle.Height = height;
			// When DrawPen is set, Draw clones it instead of building a pen from Color and
			// PenWidth.
			this.DrawPen = DrawingPens.SetCurrentPen(pType);
			this.PenType = pType;
			this.FillColor = fillColor;
			this.Filled = filled;
			this.TipText = String.Format("Polygons Center @ {0}, {1}", Center.X, Center.Y);
		}

		/// <summary>
		///  Initializing of Polygons with poins for a drawing line, needed for Polygons with a starting point
		/// </summary>
		/// <param name="x"></param>
		/// <param name="y"></param>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="lineColor"></param>
		/// <param name="fillColor"></param>
		/// <param name="filled"></param>
		/// <param name="lineWidth"></param>
		public DrawPolygons(int x, int y, int width, int height, Color lineColor, Color fillColor, 
							   bool filled, int lineWidth)
		{
			this.Center = new Point(x + width, y + height);
			this.rectangle.X = x;
			this.rectangle.Y = y;
			this.rectangle.Width = width;
			this.rectangle.Height = height;
			this.Color = lineColor;
			this.FillColor = fillColor;
			this.Filled = filled;
			this.PenWidth = lineWidth;
			this.TipText = String.Format("Polygons Center @ {0}, {1}", Center.X, Center.Y);
		}

		// public methods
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
				// The clone is what gets disposed at the end of Draw, so the shared DrawPen stays
				// usable.
				p = (Pen)this.DrawPen.Clone();
			}

			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			// Normalizing first lets a rectangle with negative width or height still draw in the
			// right place.
			path.AddRectangle(GetNormalizedRectangle(this.Rectangle));
			if (Rotation != 0)
			{
				RectangleF bounds = path.GetBounds();
				Matrix m = new Matrix();
				// RotateAt takes degrees and turns the path about the center of its bounds, so the
				// shape spins in place.
				m.RotateAt(Rotation, new PointF(bounds.Left + (bounds.Width / 2), bounds.Top + (bounds.Height / 2)), MatrixOrder.Append);
				path.Transform(m);
			}
			g.DrawPath(p, path);
			if (this.Filled)
			{
				// The fill is painted after the outline, so it covers the inner half of the
				// stroke.
				g.FillPath(b,path);
			}
			path.Dispose();
			p.Dispose();
			b.Dispose();
		}

		/// <summary>
		/// Returns points on the ellipse inscribed in rec, spaced 360/sides degrees apart from
		/// startingAngle. For example, sides=4 and startingAngle=0 give the right, top, left and
		/// bottom points, in that order.
		/// </summary>
		public Point[] CalculateVertices(int sides, Rectangle rec, int startingAngle, Point center)
		{
			// Polygons must have 3 sides or more.
			if (sides < 3)
				throw (new System.ArgumentException("Polygons must have 3 sides or more."));
			List<Point> points = new List<Point>();
			float step = 360f / sides;
			// Use a float for more accuracy (yes, it matters)
			float angle = startingAngle;
			// The double i decides how many times the loop runs, while the float angle sets where
			// each point goes.
			for (double i = startingAngle; i < startingAngle + 360.0; i += step) // go in a circle
			{
				points.Add(DegreesToXY(angle, rec, center)); // add the point
				angle += step;
			}
			return points.ToArray();
		}

		/// <summary>
		/// Works like CalculateVertices, but uses DegreesToXY1, so the points lie on an ellipse
		/// half the size.
		/// </summary>
		public Point[] CalculateVertices1(int sides, Rectangle rec, int startingAngle, Point center)
		{
			// Polygons must have 3 sides or more.
			if (sides < 3)
				throw (new System.ArgumentException("Polygons must have 3 sides or more."));
			List<Point> points = new List<Point>();
			float step = 360f / sides;
			// Use a float for more accuracy (yes, it matters)
			float angle = startingAngle;
			for (double i = startingAngle; i < startingAngle + 360.0; i += step) // go in a circle
			{
				points.Add(DegreesToXY1(angle, rec, center)); // add the point
				angle += step;
			}
			return points.ToArray();
		}

		/// <summary>
		/// Interleaves the two arrays, returning twice as many points as verticies holds. Each
		/// verticies[i] is followed by verticies1[i+1] for i below 3, and by verticies1[0] after
		/// that. For example, A..E give A,v1[1],B,v1[2],C,v1[3],D,v1[0],E,v1[0]. When verticies has
		/// 3 or more points, verticies1 needs at least 4.
		/// </summary>
		public Point[] MergePoints(Point[] verticies,Point[] verticies1)
		{
			List<Point> points=new List<Point>();
			for (int i = 0; i < verticies.Length; i++)
			{
				points.Add(verticies[i]);
				if (i < 3)
				{
					points.Add(verticies1[i + 1]);
				}
				else
				{
					points.Add(verticies1[0]);
				}
			}
			return points.ToArray();
		}

		// convert degrees to xy points
		private Point DegreesToXY(float degrees, Rectangle rec, Point origin)
		{
			Point xy;
			xy = new Point();
			double radians = (double)degrees * Math.PI / 180.0;
			// The int cast truncates toward zero.
			xy.X = (int)(Math.Cos(radians) * rec.Width / 2.0 + origin.X);
            // Negating the angle makes angles run counterclockwise on screen, where y grows
            // downward. For example, 90 degrees with a 100x60 rectangle and origin (50,30) gives
            // (50,0), the top of the ellipse.
            xy.Y = (int)(Math.Sin(-radians) * rec.Height / 2.0 + origin.Y);
			return xy;
		}

		private Point DegreesToXY1(float degrees, Rectangle rec, Point origin)
		{
			Point xy;
			xy = new Point();
			double radians = (double)degrees * Math.PI / 180.0;
			// Dividing by 4 instead of 2 halves the radii.
			xy.X = (int)(Math.Cos(radians) * rec.Width / 4 + origin.X);
			xy.Y = (int)(Math.Sin(-radians) * rec.Height / 4 + origin.Y);
			return xy;
		}

		/// <summary>
		/// Stores the values exactly as given, with no normalization.
		/// </summary>
		public void SetRectangle(int x, int y, int width, int height) 
		{
			rectangle.X = x;
			rectangle.Y = y;
			rectangle.Width = width;
			rectangle.Height = height;
		}

		// return the number of handles
		public override int HandleCount
		{
			get { return 8; }
		}

		// return the number of connections
		public override int ConnectionCount
		{
			// Every handle is also a connection point, so both counts match.
			get { return this.HandleCount; }
		}

		public override Point GetConnection(int connectionNumber)
		{
			return GetHandle(connectionNumber);
		}

		// return the requested handle
		public override Point GetHandle(int handleNumber)
		{
			int x,y;
			int xCenter = rectangle.X + rectangle.Width/2;
			int yCenter = rectangle.Y + rectangle.Height/2;
			x = rectangle.X;
			y = rectangle.Y;

			// Handles run clockwise from the top-left: 1 top-left, 2 top-middle, 3 top-right, 4
			// right-middle, 5 bottom-right, 6 bottom-middle, 7 bottom-left, 8 left-middle. Any
			// other number keeps the top-left values set above.
			switch (handleNumber)
			{
				case 1:
					x = rectangle.X;
					y = rectangle.Y;
					break;
				case 2:
					x = xCenter;
					y = rectangle.Y;
					break;
				case 3:
					x = rectangle.Right;
					y = rectangle.Y;
					break;
				case 4:
					x = rectangle.Right;
					y = yCenter;
					break;
				case 5:
					x = rectangle.Right;
					y = rectangle.Bottom;
					break;
				case 6:
					x = xCenter;
					y = rectangle.Bottom;
					break;
				case 7:
					x = rectangle.X;
					y = rectangle.Bottom;
					break;
				case 8:
					x = rectangle.X;
					y = yCenter;
					break;
			}

			return new Point(x,y);
		}

		// test whether the point is in the handle
		public override int HitTest(Point point)
		{
			// Handles are tested only while the shape is selected, and they win over the body. The
			// result is the handle number, 0 for a point inside the body, and -1 for a miss.
			if (Selected)
			{
				for (int i=1; i <= HandleCount; i++)
				{
					if (GetHandleRectangle(i).Contains(point))
						return i;
				}
			}
			if (PointInObject(point))
				return 0;

			return -1;
		}

		protected override bool PointInObject(Point point)
		{
			return rectangle.Contains(point);
		}

		/// <summary>
		/// GetHandleCursor to return a particular cusor to indicate the type of move
		/// </summary>
		/// <param name="handleNumber"></param>
		/// <returns>cursor type</returns>
		public override Cursor GetHandleCursor(int handleNumber)
		{
			// Opposite handles share a cursor: corners 1 and 5 share one diagonal, and corners 3
			// and 7 share the other.
			switch (handleNumber)
			{
				case 1:
					return Cursors.SizeNWSE;
				case 2:
					return Cursors.SizeNS;
				case 3:
					return Cursors.SizeNESW;
				case 4:
					return Cursors.SizeWE;
				case 5:
					return Cursors.SizeNWSE;
				case 6:
					return Cursors.SizeNS;
				case 7:
					return Cursors.SizeNESW;
				case 8:
					return Cursors.SizeWE;
				default:
					return Cursors.Default;
			}
		}

		// move the handle
		public override void MoveHandleTo(Point point, int handleNumber)
		{
			int left, top, right, bottom;
			left = Rectangle.Left;
			top = Rectangle.Top;
			right = Rectangle.Right;
			bottom = Rectangle.Bottom;

			// Each handle changes only the edges it owns. For example, with left=10 and right=50,
			// dragging handle 8 to x=70 leaves a width of -20 until Normalize runs.
			switch (handleNumber)
			{
				case 1:
					left = point.X;
					top = point.Y;
					break;
				case 2:
					top = point.Y;
					break;
				case 3:
					right = point.X;
					top = point.Y;
					break;
				case 4:
					right = point.X;
					break;
				case 5:
					right = point.X;
					bottom = point.Y;
					break;
				case 6:
					bottom = point.Y;
					break;
				case 7:
					left = point.X;
					bottom = point.Y;
					break;
				case 8:
					left = point.X;
					break;
			}
			// Marks the object as changed before the new bounds are stored.
			Dirty = true;
			this.SetRectangle(left, top, right - left, bottom - top);
		}

		public override bool IntersectsWith(Rectangle rectangle)
		{
			// Inside this method, rectangle is the parameter, which hides the field, while
			// Rectangle is this shape's own property.
			return Rectangle.IntersectsWith(rectangle);
		}

		public override void Move(int deltaX, int deltaY)
		{
			// Only the position shifts; the size stays the same.
			rectangle.X += deltaX;
			rectangle.Y += deltaY;
			Dirty = true;
		}

		// dump to string
		public override void Dump()
		{
			base.Dump();
			System.Diagnostics.Trace.WriteLine("rectangle.X = " + rectangle.X.ToString(CultureInfo.InvariantCulture));
			System.Diagnostics.Trace.WriteLine("rectangle.Y = " + rectangle.Y.ToString(CultureInfo.InvariantCulture));
			System.Diagnostics.Trace.WriteLine("rectangle.Width = " + rectangle.Width.ToString(CultureInfo.InvariantCulture));
			System.Diagnostics.Trace.WriteLine("rectangle.Height = " + rectangle.Height.ToString(CultureInfo.InvariantCulture));
		}

		// normalize
		public override void Normalize()
		{
			rectangle = GetNormalizedRectangle(rectangle);
		}

		public override void SaveToStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			// This class's rectangle is written under its own key before the base fields;
			// LoadFromStream reads them back in the same order.
			info.AddValue(String.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", entryRectangle, orderNumber, objectIndex), rectangle);
			base.SaveToStream(info, orderNumber, objectIndex);
		}

		public override void LoadFromStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			rectangle = (Rectangle)info.GetValue(String.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", entryRectangle, orderNumber, objectIndex), typeof(Rectangle));
			base.LoadFromStream(info, orderNumber, objectIndex);
		}

		public static Rectangle GetNormalizedRectangle(int x1, int y1, int x2, int y2)
		{
			// Swapping the x and y values keeps each pair in order. For example, (50,40) to
			// (10,20) becomes X=10, Y=20, width 40, height 20.
			if (x2 < x1)
			{
				int tmp = x2;
				x2 = x1;
				x1 = tmp;
			}
			if (y2 < y1)
			{
				int tmp = y2;
				y2 = y1;
				y1 = tmp;
			}
			return new Rectangle(x1, y1, x2 - x1, y2 - y1);
		}
		
		public static Rectangle GetNormalizedRectangle(Point p1, Point p2)
		{
			return GetNormalizedRectangle(p1.X, p1.Y, p2.X, p2.Y);
		}

		public static Rectangle GetNormalizedRectangle(Rectangle r)
		{
			// The rectangle is converted to its two corners first, so X=50 with Width=-40 gives
			// corners 50 and 10, and then X=10, Width=40.
			return GetNormalizedRectangle(r.X, r.Y, r.X + r.Width, r.Y + r.Height);
		}

	}
}
