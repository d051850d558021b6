using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// Drags a straight line from the press point; sent as "x1;y1;x2;y2|Line".
	/// </summary>
	internal class ToolLine : ToolObject
	{
		private DrawLine newLine;

		public ToolLine()
		{
			Cursor = new Cursor(GetType(), "Pencil.cur");
		}

		DrawLine CreateLine(DrawArea drawArea, int x1, int y1, int x2, int y2)
		{
			if (drawArea.PenType == DrawingPens.PenType.Generic)
				return new DrawLine(x1, y1, x2, y2, drawArea.LineColor, drawArea.LineWidth);
			return new DrawLine(x1, y1, x2, y2, drawArea.PenType);
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (!drawArea.IsLocalEvent)
				return;
			Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
			newLine = CreateLine(drawArea, p.X, p.Y, p.X + 1, p.Y + 1);
			AddNewObject1(drawArea, newLine);
		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = Cursor;
			if (e.Button == MouseButtons.Left && drawArea.IsLocalEvent && newLine != null)
			{
				newLine.MoveHandleTo(drawArea.BackTrackMouse(new Point(e.X, e.Y)), 2);
				drawArea.Refresh();
			}
		}

		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			if (drawArea.IsLocalEvent && newLine != null)
			{
				drawArea.DrawObjectInRemotePCEventCall(newLine.startPoint.X + ";" + newLine.startPoint.Y + ";"
					+ newLine.endPoint.X + ";" + newLine.endPoint.Y + "|Line", newLine.ID);
				newLine = null;
			}
			base.OnMouseUp(drawArea, e);
		}

		public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
		{
			string[] attr = msg.Split(';');
			int x1, y1, x2, y2;
			if (attr.Length < 4 || !int.TryParse(attr[0], out x1) || !int.TryParse(attr[1], out y1)
				|| !int.TryParse(attr[2], out x2) || !int.TryParse(attr[3], out y2))
				return;
			DrawLine line = CreateLine(drawArea, x1, y1, x2, y2);
			line.RemoteID = ObjectID;
			AddNewObject1(drawArea, line);
			drawArea.AddCommandToHistory(new CommandAdd(line));
			drawArea.Refresh();
		}
	}

	/// <summary>
	/// Each left click adds a point to the polyline, a drag moves the last one, and a right click
	/// (or choosing the tool again) ends it. Sent as "x,y;x,y...|PolyLine" on each mouse up.
	/// </summary>
	internal class ToolPolyLine : ToolObject
	{
		protected DrawPolyLine newPolyLine;

		public ToolPolyLine()
		{
			Cursor = new Cursor(GetType(), "Pencil.cur");
		}

		// Where a click lands; the connector moves it onto a nearby connection point.
		protected virtual Point PlacePoint(DrawArea drawArea, Point p)
		{
			return p;
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (!drawArea.IsLocalEvent)
				return;
			if (e.Button == MouseButtons.Right || drawArea.IsNewCommand)
				newPolyLine = null;
			drawArea.IsNewCommand = false;
			if (e.Button != MouseButtons.Left)
				return;
			Point p = PlacePoint(drawArea, drawArea.BackTrackMouse(new Point(e.X, e.Y)));
			if (newPolyLine == null)
			{
				if (drawArea.PenType == DrawingPens.PenType.Generic)
					newPolyLine = new DrawPolyLine(p.X, p.Y, p.X + 1, p.Y + 1, drawArea.LineColor, drawArea.LineWidth);
				else
					newPolyLine = new DrawPolyLine(p.X, p.Y, p.X + 1, p.Y + 1, drawArea.PenType);
				AddNewObject1(drawArea, newPolyLine);
			}
			else
			{
				newPolyLine.AddPoint(p);
				newPolyLine.Invalidate();
			}
		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = Cursor;
			if (e.Button == MouseButtons.Left && drawArea.IsLocalEvent && newPolyLine != null)
			{
				newPolyLine.MoveHandleTo(drawArea.BackTrackMouse(new Point(e.X, e.Y)), newPolyLine.HandleCount);
				drawArea.Refresh();
			}
		}

		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			if (drawArea.IsLocalEvent && newPolyLine != null)
			{
				Point last = PlacePoint(drawArea, newPolyLine.GetHandle(newPolyLine.HandleCount));
				newPolyLine.MoveHandleTo(last, newPolyLine.HandleCount);
				string content = "";
				foreach (Point pt in newPolyLine.pointArray)
					content += (content.Length > 0 ? ";" : "") + pt.X + "," + pt.Y;
				drawArea.DrawObjectInRemotePCEventCall(content + "|PolyLine", newPolyLine.ID);
			}
			base.OnMouseUp(drawArea, e);
		}

		// The whole point list arrives each time: the first message adds the polyline, later ones
		// with the same ID replace its points.
		public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
		{
			ArrayList points = new ArrayList();
			foreach (string ptString in msg.Split(';'))
			{
				string[] xy = ptString.Split(',');
				int x, y;
				if (xy.Length >= 2 && int.TryParse(xy[0], out x) && int.TryParse(xy[1], out y))
					points.Add(new Point(x, y));
			}
			if (points.Count < 2)
				return;
			GraphicsList graphics = drawArea.TheLayers[drawArea.TheLayers.ActiveLayerIndex].Graphics;
			DrawPolyLine polyLine = graphics.GetObjectByRemoteID(ObjectID) as DrawPolyLine;
			if (polyLine == null)
			{
				polyLine = new DrawPolyLine(0, 0, 0, 0, drawArea.LineColor, drawArea.LineWidth);
				polyLine.RemoteID = ObjectID;
				AddNewObject1(drawArea, polyLine);
			}
			polyLine.pointArray.Clear();
			polyLine.pointArray.AddRange(points);
			polyLine.Invalidate();
			if (drawArea.CheckLastCommandID(polyLine.ID))
				drawArea.UpdateCommandHistory(new CommandAdd(polyLine));
			else
				drawArea.AddCommandToHistory(new CommandAdd(polyLine));
			drawArea.Refresh();
		}
	}

	/// <summary>
	/// A polyline whose points snap to the connection points of the shapes they are put near, so
	/// it joins them.
	/// </summary>
	internal class ToolConnector : ToolPolyLine
	{
		protected override Point PlacePoint(DrawArea drawArea, Point p)
		{
			GraphicsList graphics = drawArea.TheLayers[drawArea.TheLayers.ActiveLayerIndex].Graphics;
			for (int i = 0; i < graphics.Count; i++)
			{
				if (graphics[i] == newPolyLine)
					continue;
				for (int c = 1; c <= graphics[i].ConnectionCount; c++)
				{
					Point connection = graphics[i].GetConnection(c);
					if (System.Math.Abs(connection.X - p.X) <= 8 && System.Math.Abs(connection.Y - p.Y) <= 8)
						return connection;
				}
			}
			return p;
		}
	}
}
