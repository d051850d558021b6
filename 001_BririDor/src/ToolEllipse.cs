/*
 * Ellipse tool. A local mouse press adds a 1x1 ellipse at the pressed point. On mouse up, the
 * ellipse's rectangle is sent through the draw area as "X;Y;W;H|Ellipse" tagged with the ellipse's
 * ID. Remote messages are parsed back into an ellipse with its full size, which is added, recorded
 * in the undo history and repainted. The styling follows the draw area: the generic pen type uses
 * the line colour and width, and any other type uses the pen type itself.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace BririDor
{
	/// <summary>
	/// Ellipse tool
	/// </summary>
	internal class ToolEllipse : ToolRectangle
	{
		/// <summary>
		/// Kept between mouse down and mouse up so the finished shape can be sent; remote messages
		/// build their shapes in a separate local.
		/// </summary>
		private DrawEllipse newEllipse;
		private int ObjectID;

		public ToolEllipse()
		{
			Cursor = new Cursor(GetType(), "Ellipse.cur");
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{

			if (drawArea.IsLocalEvent)
			{
				// BackTrackMouse converts the control coordinates into drawing coordinates before
				// the shape is created.
				Point p = drawArea.BackTrackMouse(new Point(e.X,e.Y));

				if (drawArea.PenType == DrawingPens.PenType.Generic)
				{
					newEllipse = new DrawEllipse(p.X,p.Y,1, 1,drawArea.LineColor,drawArea.FillColor, drawArea.DrawFilled,drawArea.LineWidth);
					ObjectID = AddNewObject1(drawArea,newEllipse);
				}
				else
				{
					newEllipse = new DrawEllipse(p.X, p.Y, 1, 1, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
					ObjectID = AddNewObject1(drawArea, newEllipse);
				}
			}
			
		}

		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			if (drawArea.IsLocalEvent)
			{
				// Nothing is sent when no ellipse was started locally.
				if (newEllipse != null)
				{
					PrepareDataToSend(drawArea,newEllipse.Rectangle.X,newEllipse.Rectangle.Y,
						newEllipse.Rectangle.Width,newEllipse.Rectangle.Height);
				}	
			}

			base.OnMouseUp (drawArea, e);
		}


		private void PrepareDataToSend(DrawArea drawArea,int X, int Y,int width, int height)
		{
			string msg;
			
			// A 30x40 ellipse at (10, 20) gives "10;20;30;40|Ellipse".
			msg = X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|Ellipse";

			drawArea.DrawObjectInRemotePCEventCall(msg,newEllipse.ID);
		}


		public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
		{
			string[] attr;
			int x,y,width,height;

			if (msg == null)
			{
				return;
			}

			attr = msg.Split(';');

			// Messages with fewer than four fields, or with any field that is not an integer, are
			// ignored without any change.
			if (attr.Length < 4)
			{
				return;
			}

			if (!int.TryParse(attr[0], out x) ||
				!int.TryParse(attr[1], out y) ||
				!int.TryParse(attr[2], out width) ||
				!int.TryParse(attr[3], out height))
			{
				return;
			}

			// For "10;20;30;40" this gives x = 10, y = 20, width = 30, height = 40.
			ProcessRemoteEvent(drawArea,x,y,width,height,ObjectID);
		}
	
		private void ProcessRemoteEvent(DrawArea drawArea,int X, int Y,int width, int height, int RemoteObjectID)
		{
			DrawEllipse newEllipse;
			int ObjectID;
			if (drawArea.PenType == DrawingPens.PenType.Generic)
			{
				newEllipse = new DrawEllipse(X,Y,width, height,drawArea.LineColor,drawArea.FillColor, drawArea.DrawFilled,drawArea.LineWidth);

				// Storing the sender's ID here lets GetObjectByRemoteID and DeleteByRemoteID find
				// this ellipse later.
				newEllipse.RemoteID = RemoteObjectID;
				ObjectID = AddNewObject1(drawArea,newEllipse);
				drawArea.AddCommandToHistory( new CommandAdd(newEllipse) );
				drawArea.Refresh();
			}
			else
			{
				newEllipse = new DrawEllipse(X, Y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
				newEllipse.RemoteID = RemoteObjectID;
				ObjectID = AddNewObject1(drawArea, newEllipse);
				drawArea.AddCommandToHistory(new CommandAdd(newEllipse));
				drawArea.Refresh();
			}

		}

	}
}
