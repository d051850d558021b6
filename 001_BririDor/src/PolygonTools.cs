/*
 * Three drawing tools turn mouse gestures on the DrawArea into shapes on the active layer.
 * ToolPolygon1 builds a freehand polygon: it adds a vertex each time the pointer travels far
 * enough, and otherwise drags the newest vertex. ToolPolygons and ToolCube create a one-by-one
 * shape on press and drag one of its handles while the left button is held. Shapes are added
 * through ToolObject.AddNewObject or AddNewObject1, and release ends in ToolObject.OnMouseUp,
 * which normalizes and refreshes. ToolCube also sends its final rectangle as a ';'-separated
 * string and rebuilds cubes from such strings received from a peer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor{
	internal class ToolPolygon1 : ToolObject{
		
		/// <summary>
		/// minDistance is a squared pixel distance, compared against dx*dx+dy*dy so no square root
		/// is needed; each press recomputes it from the zoom.
		/// </summary>
		int lastX, lastY, minDistance = 225;
		string fileName = "testdata1.txt"; 
		/// <summary>
		/// newPolygon holds the shape being drawn between press and release; null means no gesture
		/// is active.
		/// </summary>
		DrawPolygon1 newPolygon;
		int c;
		System.IO.StreamWriter sw;
		public ToolPolygon1()
		{
			Cursor = new Cursor (GetType(), "Pencil.cur");
		}
		
		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			// BackTrackMouse turns the screen point into drawing coordinates; the polygon starts
			// as a one-unit segment from p to p+1.
			Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
			if (drawArea.PenType == DrawingPens.PenType.Generic)
				newPolygon = new DrawPolygon1(p.X, p.Y, p.X + 1, p.Y + 1, drawArea.LineColor, 
				                      drawArea.LineWidth, drawArea.FillColor, drawArea.DrawFilled);
			else
				newPolygon = new DrawPolygon1(p.X, p.Y, p.X + 1, p.Y + 1, drawArea.PenType, 
				                      drawArea.FillColor, drawArea.DrawFilled);
			// The threshold is (1.3*zoom) squared, rounded: at zoom 1, 1.69 becomes 2; at zoom 10
			// it is 169, so a vertex is added only after about 13 screen pixels of travel.
			minDistance = Convert.ToInt32(1.3*drawArea.Zoom*(1.3*drawArea.Zoom));
			AddNewObject(drawArea, newPolygon); 
			// lastX and lastY stay in screen pixels, matching the e.X and e.Y used in the distance
			// test.
			lastX = e.X;
			lastY = e.Y;
		}
		
		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = Cursor;
			if (e.Button != MouseButtons.Left)
				return;
			// Moves after release, or without a press on this tool, find newPolygon null and do
			// nothing.
			if (newPolygon == null)
				return;	
			Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
			int dx = e.X - lastX;
			int dy = e.Y - lastY;
			int distance = dx * dx + dy * dy;
			// A short move drags the handle numbered HandleCount to the pointer instead of adding
			// a vertex, so slow strokes do not pile up points; a long move adds p and resets the
			// reference position. Example: at zoom 1 the threshold is 2, so a 1-pixel step gives
			// distance 1 and only moves the handle.
			if(distance < minDistance) 
				newPolygon.MoveHandleTo(p, newPolygon.HandleCount);
			else {
				newPolygon.AddPoint(p);
				lastX = e.X;
				lastY = e.Y;
			}
			drawArea.Refresh();
			c++;
		}
		
		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			// Clearing newPolygon ends the gesture before the base class normalizes and refreshes.
			newPolygon = null;
			base.OnMouseUp(drawArea, e);		
		}
	};
	/// <summary>
	/// ToolPolygons creates a DrawPolygons at the press point, passing a line width only for the
	/// generic pen, and drags handle 1 while the left button is held.
	/// </summary>
	internal class ToolPolygons : ToolObject{
		public ToolPolygons() : base()
		{
			Cursor = new Cursor (GetType(), "Rectangle.cur");
		}
		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{
			Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
			if (drawArea.PenType ==  DrawingPens.PenType.Generic)
				AddNewObject(drawArea, new DrawPolygons(p.X, p.Y, 1, 1, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth)); 
			else
				AddNewObject(drawArea, new DrawPolygons(p.X, p.Y, 1, 1, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled)); 
		}
		
		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = Cursor;			
			if (e.Button == MouseButtons.Left)		// already started adding
				{			
				// The drag acts on the object at index 0 of the active layer's list, the same
				// entry that ToolObject.OnMouseUp later normalizes.
				int ActiveLayer = drawArea.TheLayers.ActiveLayerIndex;
				if (drawArea.TheLayers[ActiveLayer].Graphics[0] != null) {
					Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
					drawArea.TheLayers[ActiveLayer].Graphics[0].MoveHandleTo(p, 1);
					drawArea.Refresh(); 
				}
			}					
		}
		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			base.OnMouseUp(drawArea, e);
		}
	}
    //======================================================
    internal class ToolCube : ToolPolygons
    {
        /// <summary>
        /// newCube keeps the last cube pressed out locally so that release can send its rectangle;
        /// ObjectID receives the ID returned by AddNewObject1.
        /// </summary>
        DrawCube newCube;
        int ObjectID;

        public ToolCube()
            : base()
        {
            Cursor = new Cursor(GetType(), "Rectangle.cur");
        }

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Only local events create a cube here; remote cubes arrive through
            // ProcessRemoteDrawMsg instead.
            if (drawArea.IsLocalEvent)
            {
                Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
                if (drawArea.PenType == DrawingPens.PenType.Generic)
                {
                    newCube = new DrawCube(p.X, p.Y, 1, 1, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                    ObjectID = AddNewObject1(drawArea, newCube);
                }
                else
                {
                    newCube = new DrawCube(p.X, p.Y, 1, 1, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                    ObjectID = AddNewObject1(drawArea, newCube);
                }
            }
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent)
            {
                drawArea.Cursor = Cursor;
                int activeLayer = drawArea.TheLayers.ActiveLayerIndex;
                if (e.Button == MouseButtons.Left)
                {
                    Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
                    // The list is checked for null before index 0 is read, and then handle 5 of
                    // that object is dragged.
                    if (drawArea.TheLayers[activeLayer].Graphics != null
                        && drawArea.TheLayers[activeLayer].Graphics[0] != null)
                    {
                        drawArea.TheLayers[activeLayer].Graphics[0].MoveHandleTo(p, 5);
                        drawArea.Refresh();
                    }
                }

            }

        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent)
            {
                if (newCube != null)
                {
                    // The rectangle is sent after the drag, so the peer receives the final size
                    // rather than the initial one-by-one box.
                    PrepareDataToSend(drawArea, newCube.Rectangle.X, newCube.Rectangle.Y, newCube.Rectangle.Width,
                                      newCube.Rectangle.Height);
                }
            }
            base.OnMouseUp(drawArea, e);
        }

        private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height)
        {
            // Example: a rectangle at 10,20 sized 30 by 40 becomes "10;20;30;40|Cube" and is sent
            // with the cube's local ID.
            String data = X.ToString() + ";" + Y.ToString()
                                            + ";" + width.ToString() + ";" + height.ToString()
                                            + "|Cube";
            drawArea.DrawObjectInRemotePCEventCall(data, newCube.ID);
        }

        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            // The first four ';'-separated fields are read as integers; int.Parse throws on
            // non-numeric text, and indexing throws if fewer than four fields are present.
            string[] _msg = msg.Split(';');
            int x = int.Parse(_msg[0]);
            int y = int.Parse(_msg[1]);
            int width = int.Parse(_msg[2]);
            int height = int.Parse(_msg[3]);
            ProcessRemoteEvent(drawArea, x, y, width, height, ObjectID);
        }
        /// <summary>
        /// The cube is built with this side's current pen and fill settings. RemoteID keeps the
        /// sender's ID, while AddNewObject1 assigns a new local ID, and a CommandAdd is recorded in
        /// the drawing history before refresh.
        /// </summary>
        private void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
        {
            DrawCube newCube;
            if (drawArea.PenType == DrawingPens.PenType.Generic)
            {
                newCube = new DrawCube(X, Y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                newCube.RemoteID = RemoteObjectID;
                ObjectID = AddNewObject1(drawArea, newCube);
                drawArea.AddCommandToHistory(new CommandAdd(newCube));
                drawArea.Refresh();
            }
            else
            {
                newCube = new DrawCube(X, Y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                newCube.RemoteID = RemoteObjectID;
                ObjectID = AddNewObject1(drawArea, newCube);
                drawArea.AddCommandToHistory(new CommandAdd(newCube));
                drawArea.Refresh();
            }
        }
    };
    //======================================================

}
