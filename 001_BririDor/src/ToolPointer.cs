using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
	/// <summary>
	/// Selects, moves and resizes objects of the active layer. A press on a handle of a selected
	/// object resizes it, a press on an object moves the selection, a press on empty board drags a
	/// selection rectangle. Each move or resize is one undo step (CommandChangeState) and a move is
	/// sent on as "ID;RemoteID;dx;dy".
	/// </summary>
	internal class ToolPointer : Tool
	{
		private enum SelectionMode
		{
			None,
			NetSelection,
			Move,
			Size
		}

		SelectionMode selectMode = SelectionMode.None;
		DrawObject resizedObject;
		int resizedObjectHandle;
		Point startPoint;
		Point lastPoint;
		bool wasMove;
		CommandChangeState commandChangeState;

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			GraphicsList graphics = drawArea.TheLayers[drawArea.TheLayers.ActiveLayerIndex].Graphics;
			Point point = drawArea.BackTrackMouse(new Point(e.X, e.Y));
			startPoint = lastPoint = point;
			wasMove = false;
			commandChangeState = null;
			selectMode = SelectionMode.NetSelection;

			foreach (DrawObject o in graphics.Selection)
			{
				int handle = o.HitTest(point);
				if (handle > 0)
				{
					selectMode = SelectionMode.Size;
					resizedObject = o;
					resizedObjectHandle = handle;
					graphics.UnselectAll();
					o.Selected = true;
					break;
				}
			}

			if (selectMode == SelectionMode.NetSelection)
			{
				for (int i = 0; i < graphics.Count; i++)
				{
					if (graphics[i].HitTest(point) == 0)
					{
						if (!graphics[i].Selected)
						{
							if (Control.ModifierKeys != Keys.Control)
								graphics.UnselectAll();
							graphics[i].Selected = true;
						}
						selectMode = SelectionMode.Move;
						drawArea.Cursor = Cursors.SizeAll;
						break;
					}
				}
			}

			if (selectMode == SelectionMode.NetSelection)
			{
				if (Control.ModifierKeys != Keys.Control)
					graphics.UnselectAll();
				drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
				drawArea.DrawNetRectangle = true;
			}
			else
			{
				commandChangeState = new CommandChangeState(drawArea.TheLayers);
			}

			drawArea.Capture = true;
			drawArea.Refresh();
		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			GraphicsList graphics = drawArea.TheLayers[drawArea.TheLayers.ActiveLayerIndex].Graphics;
			Point point = drawArea.BackTrackMouse(new Point(e.X, e.Y));

			if (e.Button == MouseButtons.None)
			{
				Cursor cursor = null;
				foreach (DrawObject o in graphics.Selection)
				{
					int handle = o.HitTest(point);
					if (handle > 0)
						cursor = o.GetHandleCursor(handle);
				}
				drawArea.Cursor = cursor ?? Cursors.Default;
				return;
			}
			if (e.Button != MouseButtons.Left)
				return;

			int dx = point.X - lastPoint.X;
			int dy = point.Y - lastPoint.Y;
			lastPoint = point;
			if (dx != 0 || dy != 0)
				wasMove = true;

			if (selectMode == SelectionMode.Size && resizedObject != null)
			{
				resizedObject.MoveHandleTo(point, resizedObjectHandle);
			}
			else if (selectMode == SelectionMode.Move)
			{
				foreach (DrawObject o in graphics.Selection)
					o.Move(dx, dy);
			}
			else if (selectMode == SelectionMode.NetSelection)
			{
				drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
			}
			drawArea.Refresh();
		}

		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			GraphicsList graphics = drawArea.TheLayers[drawArea.TheLayers.ActiveLayerIndex].Graphics;

			if (selectMode == SelectionMode.NetSelection)
			{
				graphics.SelectInRectangle(drawArea.NetRectangle);
				drawArea.DrawNetRectangle = false;
			}
			if (resizedObject != null)
			{
				resizedObject.Normalize();
				resizedObject = null;
			}
			if (commandChangeState != null && wasMove)
			{
				commandChangeState.NewState(drawArea.TheLayers);
				drawArea.AddCommandToHistory(commandChangeState);
				if (selectMode == SelectionMode.Move && drawArea.IsLocalEvent)
				{
					foreach (DrawObject o in graphics.Selection)
						drawArea.ObjectMoveEventCall(o.ID + ";" + o.RemoteID + ";" + (lastPoint.X - startPoint.X) + ";" + (lastPoint.Y - startPoint.Y));
				}
			}
			commandChangeState = null;
			selectMode = SelectionMode.None;
			drawArea.Capture = false;
			drawArea.Refresh();
		}

		// A move made on the peer's board: its ID is our RemoteID for objects it drew, and its
		// RemoteID is our ID for objects we drew.
		public override void HanddleRemoteMoveEvent(string data, DrawArea drawArea)
		{
			string[] attr = data.Split(';');
			int id, remoteId, dx, dy;
			if (attr.Length < 4 || !int.TryParse(attr[0], out id) || !int.TryParse(attr[1], out remoteId)
				|| !int.TryParse(attr[2], out dx) || !int.TryParse(attr[3], out dy))
				return;
			GraphicsList graphics = drawArea.TheLayers[drawArea.TheLayers.ActiveLayerIndex].Graphics;
			DrawObject o = graphics.GetObjectByRemoteID(id) ?? (remoteId > 0 ? graphics.GetObjectByID(remoteId) : null);
			if (o != null)
			{
				o.Move(dx, dy);
				drawArea.Refresh();
			}
		}
	}

	/// <summary>
	/// The board while it shows content: the mouse draws nothing.
	/// </summary>
	internal class ToolContent : Tool
	{
	}
}
