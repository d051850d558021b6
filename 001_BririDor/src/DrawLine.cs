using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// A straight line from startPoint to endPoint; base of the point-list shapes.
	/// </summary>
	[Serializable]
	public class DrawLine : DrawObject
	{
		private const string entryStart = "Start";
		private const string entryEnd = "End";

		public Point startPoint;
		public Point endPoint;

		public DrawLine()
		{
			Initialize();
		}

		public DrawLine(int x1, int y1, int x2, int y2, Color lineColor, int lineWidth)
		{
			startPoint = new Point(x1, y1);
			endPoint = new Point(x2, y2);
			Color = lineColor;
			PenWidth = lineWidth;
			Initialize();
		}

		public DrawLine(int x1, int y1, int x2, int y2, DrawingPens.PenType pType)
		{
			startPoint = new Point(x1, y1);
			endPoint = new Point(x2, y2);
			DrawPen = DrawingPens.SetCurrentPen(pType);
			PenType = pType;
			Initialize();
		}

		public override DrawObject Clone()
		{
			DrawLine line = new DrawLine();
			line.startPoint = startPoint;
			line.endPoint = endPoint;
			FillDrawObjectFields(line);
			return line;
		}

		public override void Draw(Graphics g)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = CreatePen())
				g.DrawLine(pen, startPoint, endPoint);
		}

		public override int HandleCount
		{
			get { return 2; }
		}

		public override Point GetHandle(int handleNumber)
		{
			return handleNumber == 1 ? startPoint : endPoint;
		}

		public override Cursor GetHandleCursor(int handleNumber)
		{
			return Cursors.SizeAll;
		}

		public override void MoveHandleTo(Point point, int handleNumber)
		{
			if (handleNumber == 1)
				startPoint = point;
			else
				endPoint = point;
			Dirty = true;
			Invalidate();
		}

		public override void Move(int deltaX, int deltaY)
		{
			startPoint.Offset(deltaX, deltaY);
			endPoint.Offset(deltaX, deltaY);
			Dirty = true;
			Invalidate();
		}

		protected override void CreateObjects()
		{
			if (AreaPath != null)
				return;
			AreaPath = new GraphicsPath();
			AreaPath.AddLine(startPoint, endPoint);
			AreaRegion = new Region(AreaPath);
		}

		// A point hits the line within a few pixels of it, or inside a closed figure.
		protected override bool PointInObject(Point point)
		{
			CreateObjects();
			using (Pen pen = new Pen(Color.Black, Math.Max(PenWidth, 7)))
				return AreaPath.IsOutlineVisible(point, pen) || AreaRegion.IsVisible(point);
		}

		public override bool IntersectsWith(Rectangle rectangle)
		{
			CreateObjects();
			RectangleF bounds = AreaPath.GetBounds();
			bounds.Inflate(Math.Max(PenWidth, 1), Math.Max(PenWidth, 1));
			return bounds.IntersectsWith(rectangle);
		}

		public override void SaveToStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			info.AddValue(Key(entryStart, orderNumber, objectIndex), startPoint);
			info.AddValue(Key(entryEnd, orderNumber, objectIndex), endPoint);
			base.SaveToStream(info, orderNumber, objectIndex);
		}

		public override void LoadFromStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			startPoint = (Point)info.GetValue(Key(entryStart, orderNumber, objectIndex), typeof(Point));
			endPoint = (Point)info.GetValue(Key(entryEnd, orderNumber, objectIndex), typeof(Point));
			base.LoadFromStream(info, orderNumber, objectIndex);
		}
	}

	/// <summary>
	/// Straight segments through pointArray; built click by click with ToolPolyLine.
	/// </summary>
	[Serializable]
	public class DrawPolyLine : DrawPolygon1
	{
		public DrawPolyLine()
		{
		}

		public DrawPolyLine(int x1, int y1, int x2, int y2, Color lineColor, int lineWidth)
			: base(x1, y1, x2, y2, lineColor, lineWidth, Color.White, false)
		{
		}

		public DrawPolyLine(int x1, int y1, int x2, int y2, DrawingPens.PenType pType)
			: base(x1, y1, x2, y2, pType, Color.White, false)
		{
		}

		// The clone is of the same class, so DrawBezier and DrawPolygon share it.
		public override DrawObject Clone()
		{
			DrawPolyLine newObject = (DrawPolyLine)Activator.CreateInstance(GetType());
			newObject.pointArray.AddRange(pointArray);
			FillDrawObjectFields(newObject);
			return newObject;
		}

		protected Point[] Points()
		{
			return (Point[])pointArray.ToArray(typeof(Point));
		}

		public override void Draw(Graphics g)
		{
			if (pointArray.Count < 2)
				return;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = CreatePen())
				g.DrawLines(pen, Points());
		}

		// The polyline is a line, not a closed area: only its segments are hit.
		protected override void CreateObjects()
		{
			if (AreaPath != null)
				return;
			AreaPath = new GraphicsPath();
			if (pointArray.Count > 1)
				AreaPath.AddLines(Points());
			AreaRegion = new Region(new Rectangle(0, 0, 0, 0));
		}
	}

	/// <summary>
	/// A curve through the points added click by click (ToolBezier).
	/// </summary>
	[Serializable]
	public class DrawBezier : DrawPolyLine
	{
		public DrawBezier()
		{
		}

		public DrawBezier(int x1, int y1, int x2, int y2, Color lineColor, int lineWidth)
			: base(x1, y1, x2, y2, lineColor, lineWidth)
		{
		}

		public DrawBezier(int x1, int y1, int x2, int y2, DrawingPens.PenType pType)
			: base(x1, y1, x2, y2, pType)
		{
		}

		public DrawBezier(ArrayList points, Color lineColor, int lineWidth)
		{
			AddPointArray(points);
			Color = lineColor;
			PenWidth = lineWidth;
		}

		public DrawBezier(ArrayList points, DrawingPens.PenType pType)
		{
			AddPointArray(points);
			DrawPen = DrawingPens.SetCurrentPen(pType);
			PenType = pType;
		}

		public void AddPointArray(ArrayList points)
		{
			pointArray.AddRange(points);
			Invalidate();
		}

		public override void Draw(Graphics g)
		{
			if (pointArray.Count < 2)
				return;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = CreatePen())
			{
				// Bezier segments need 3n+1 points; other counts get a smooth curve through all.
				if (pointArray.Count >= 4 && pointArray.Count % 3 == 1)
					g.DrawBeziers(pen, Points());
				else
					g.DrawCurve(pen, Points());
			}
		}
	}

	/// <summary>
	/// A freehand stroke (ToolPolygon): the pencil's points, each with the line width it was drawn
	/// with.
	/// </summary>
	[Serializable]
	public class DrawPolygon : DrawPolyLine
	{
		private const string entryWidth = "Width";

		public ArrayList LineWidthArray = new ArrayList();

		public DrawPolygon()
		{
		}

		public DrawPolygon(int x1, int y1, int x2, int y2, DrawingPens.PenType pType, Color fillColor, bool filled, int lineWidth, Color lineColor)
			: this(pType, fillColor, filled, lineColor)
		{
			PenWidth = lineWidth;
			AddPoint(new Point(x1, y1));
			AddLineWidth(lineWidth);
			AddPoint(new Point(x2, y2));
			AddLineWidth(lineWidth);
		}

		public DrawPolygon(DrawingPens.PenType pType, Color fillColor, bool filled, Color lineColor)
		{
			PenType = pType;
			if (pType != DrawingPens.PenType.Generic)
				DrawPen = DrawingPens.SetCurrentPen(pType);
			FillColor = fillColor;
			Filled = filled;
			Color = lineColor;
		}

		public void AddLineWidth(int width)
		{
			LineWidthArray.Add(width);
		}

		public override DrawObject Clone()
		{
			DrawPolygon newObject = (DrawPolygon)base.Clone();
			newObject.LineWidthArray.AddRange(LineWidthArray);
			return newObject;
		}

		// Each segment takes the width of the point it ends at.
		public override void Draw(Graphics g)
		{
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = CreatePen())
			{
				pen.StartCap = pen.EndCap = LineCap.Round;
				for (int i = 1; i < pointArray.Count; i++)
				{
					pen.Width = i < LineWidthArray.Count ? (int)LineWidthArray[i] : PenWidth;
					g.DrawLine(pen, (Point)pointArray[i - 1], (Point)pointArray[i]);
				}
			}
		}

		public override void SaveToStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			info.AddValue(Key(entryWidth, orderNumber, objectIndex), LineWidthArray.ToArray(typeof(int)));
			base.SaveToStream(info, orderNumber, objectIndex);
		}

		public override void LoadFromStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			LineWidthArray.AddRange((int[])info.GetValue(Key(entryWidth, orderNumber, objectIndex), typeof(int[])));
			base.LoadFromStream(info, orderNumber, objectIndex);
		}
	}
}
