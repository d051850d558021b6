using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// Drags out a rectangle from the press point; the shapes below differ only in the object they
	/// make. The finished shape is sent as "X;Y;W;H|Tool", e.g. "10;20;30;40|Rectangle".
	/// </summary>
	internal class ToolRectangle : ToolObject
	{
		protected DrawArea.DrawToolType ToolType = DrawArea.DrawToolType.Rectangle;
		protected Type ShapeType = typeof(DrawRectangle);
		private DrawPolygons newObject;

		public ToolRectangle()
		{
			Cursor = new Cursor(GetType(), "Rectangle.cur");
		}

		// Plain pen: the board's line colour and width; any other pen type brings its own pen.
		protected virtual DrawPolygons CreateObject(DrawArea drawArea, int x, int y, int width, int height)
		{
			if (drawArea.PenType == DrawingPens.PenType.Generic)
				return (DrawPolygons)Activator.CreateInstance(ShapeType, x, y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
			return (DrawPolygons)Activator.CreateInstance(ShapeType, x, y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (!drawArea.IsLocalEvent)
				return;
			Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
			newObject = CreateObject(drawArea, p.X, p.Y, 1, 1);
			AddNewObject1(drawArea, newObject);
		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = Cursor;
			int layer = drawArea.TheLayers.ActiveLayerIndex;
			if (e.Button == MouseButtons.Left && drawArea.IsLocalEvent && drawArea.TheLayers[layer].Graphics[0] != null)
			{
				drawArea.TheLayers[layer].Graphics[0].MoveHandleTo(drawArea.BackTrackMouse(new Point(e.X, e.Y)), 5);
				drawArea.Refresh();
			}
		}

		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			if (drawArea.IsLocalEvent && newObject != null)
			{
				Rectangle r = newObject.Rectangle;
				drawArea.DrawObjectInRemotePCEventCall(r.X + ";" + r.Y + ";" + r.Width + ";" + r.Height + "|" + ToolType, newObject.ID);
				newObject = null;
			}
			base.OnMouseUp(drawArea, e);
		}

		public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
		{
			string[] attr = msg.Split(';');
			int x, y, width, height;
			if (attr.Length < 4 || !int.TryParse(attr[0], out x) || !int.TryParse(attr[1], out y)
				|| !int.TryParse(attr[2], out width) || !int.TryParse(attr[3], out height))
				return;
			DrawPolygons o = CreateObject(drawArea, x, y, width, height);
			o.RemoteID = ObjectID;
			AddNewObject1(drawArea, o);
			drawArea.AddCommandToHistory(new CommandAdd(o));
			drawArea.Refresh();
		}
	}

	internal class ToolRightArrow : ToolRectangle
	{
		public ToolRightArrow()
		{
			ToolType = DrawArea.DrawToolType.RightArrow;
			ShapeType = typeof(DrawRightArrow);
		}
	}

	internal class ToolDownArrow : ToolRectangle
	{
		public ToolDownArrow()
		{
			ToolType = DrawArea.DrawToolType.DownArrow;
			ShapeType = typeof(DrawDownArrow);
		}
	}

	internal class ToolRecCallOut : ToolRectangle
	{
		public ToolRecCallOut()
		{
			ToolType = DrawArea.DrawToolType.RectangularCallout;
			ShapeType = typeof(DrawRecCallOut);
		}
	}

	internal class ToolCirCallout : ToolRectangle
	{
		public ToolCirCallout()
		{
			ToolType = DrawArea.DrawToolType.CircularCallout;
			ShapeType = typeof(DrawCirCallout);
		}
	}

	/// <summary>
	/// Draws the character (or the Sin/Cos/Tan label) chosen in DrawArea.FunctionAsciiCode.
	/// </summary>
	internal class ToolAsciiCode : ToolRectangle
	{
		public ToolAsciiCode()
		{
			ToolType = DrawArea.DrawToolType.AsciiCode;
		}

		protected override DrawPolygons CreateObject(DrawArea drawArea, int x, int y, int width, int height)
		{
			if (drawArea.PenType == DrawingPens.PenType.Generic)
				return new DrawAsciiCode(x, y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth, drawArea.FunctionAsciiCode);
			return new DrawAsciiCode(x, y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled, drawArea.FunctionAsciiCode);
		}
	}
}
