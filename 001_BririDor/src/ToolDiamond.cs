/*
 * Draws diamonds on the draw area and keeps a remote peer in step. On a local mouse-down a 1×1
 * diamond is added at the back-tracked point. While the left button is held, mouse-move drags a
 * handle of the object at index 0 of the active layer and repaints. Mouse-up sends the diamond's
 * rectangle as "X;Y;W;H|Diamond" together with its ID. Incoming messages are parsed into four
 * integers, and ProcessRemoteEvent builds a full-size diamond with the sender's ID as RemoteID,
 * adds it to the layer and command history, then repaints.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
	class ToolDiamond : ToolPolygons
	{          
		/// <summary>
		/// Shared by OnMouseDown, OnMouseUp and PrepareDataToSend; the remote path uses locals of
		/// the same name, leaving this field untouched.
		/// </summary>
		DrawDiamond newDiamond;
		private int ObjectID;

		public ToolDiamond()
		{
			Cursor = new Cursor(GetType(), "Rectangle.cur");            
		}
		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			if (drawArea.IsLocalEvent)
			{
				Point P = drawArea.BackTrackMouse(new Point(e.X, e.Y));				
				if (drawArea.PenType == DrawingPens.PenType.Generic)
				{
					// PenType.Generic uses line colour and width; other pen types carry their own
					// style.
					newDiamond = new DrawDiamond(P.X, P.Y, 1, 1, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
					AddNewObject(drawArea, newDiamond);                 
				}
				else
				{
					newDiamond = new DrawDiamond(P.X, P.Y, 1, 1, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
					AddNewObject(drawArea, newDiamond);                  
				}                
			}
		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			if (drawArea.IsLocalEvent)
			{
				drawArea.Cursor = Cursor;
				int activeLayerIndex = drawArea.TheLayers.ActiveLayerIndex;
				if (e.Button == MouseButtons.Left)
				{
					Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
					// Skips the drag when the active layer has no graphics list or its first entry
					// is null.
					if (drawArea.TheLayers[activeLayerIndex].Graphics != null && drawArea.TheLayers[activeLayerIndex].Graphics[0] != null)
					{
						drawArea.TheLayers[activeLayerIndex].Graphics[0].MoveHandleTo(p, 5);
						drawArea.Refresh();
					}
				}
			}
		}

			public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			// Null only before the first local mouse-down; afterwards it holds the last diamond,
			// drawn locally.
			if (drawArea.IsLocalEvent && newDiamond !=null )
			{
				//Convert local Points to network points.
				PrepareDataToSend(drawArea, newDiamond.Rectangle.X, newDiamond.Rectangle.Y, newDiamond.Rectangle.Width, newDiamond.Rectangle.Height);
			}
			base.OnMouseUp(drawArea,e);
		}

			private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height)
			{
				// A diamond at (5,8) that is 40 wide and 24 high is sent as "5;8;40;24|Diamond".
				string data = X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|Diamond";
				drawArea.DrawObjectInRemotePCEventCall(data, newDiamond.ID);
			}
  
		public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
		{
			string[] strData = msg.Split(';');
			int X = int.Parse(strData[0]);
			int Y = int.Parse(strData[1]);
			int width = int.Parse(strData[2]);
			int height = int.Parse(strData[3]);           
			
			ProcessRemoteEvent(drawArea, X, Y, width, height, ObjectID);
		}

		private void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
		{
			if (drawArea.PenType == DrawingPens.PenType.Generic)
			{
				DrawDiamond newDiamond = new DrawDiamond(X, Y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
				// Unlike the local path, the full size arrives at once, so the object goes into
				// the history here and is repainted straight away.
				newDiamond.RemoteID = RemoteObjectID;
				AddNewObject(drawArea, newDiamond);
				drawArea.AddCommandToHistory(new CommandAdd(newDiamond));
				drawArea.Refresh();
			}
			else
			{
				DrawDiamond newDiamond = new DrawDiamond(X, Y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
				newDiamond.RemoteID = RemoteObjectID;
				AddNewObject(drawArea, newDiamond);
				drawArea.AddCommandToHistory(new CommandAdd(newDiamond));
				drawArea.Refresh();
			}
		}
	}
}
