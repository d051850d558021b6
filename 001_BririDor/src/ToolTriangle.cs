/*
 * Drives the triangle drawing tool and mirrors each triangle to a remote peer. A local mouse-down
 * creates a 1 by 1 triangle at the cursor and adds it through AddNewObject1, whose int result is
 * kept in ObjectID. Left-button drags move handle 5 of the first object on the active layer, and
 * mouse-up sends the triangle's rectangle as a semicolon-separated message tagged Triangle.
 * ProcessRemoteDrawMsg parses incoming messages, and ProcessRemoteEvent builds the matching
 * triangle with this draw area's own pen and fill settings. It then records the new triangle for
 * undo.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace BririDor
{
	internal class ToolTriangle : ToolPolygons
	{
		//Stores the triangle being currently created
		private	DrawTriangle	newTriangle;
        private int ObjectID;


		public ToolTriangle() : base()
		{
			// Loads the cursor from a resource named Rectangle.cur in this type's assembly, the
			// same cursor the star tool uses.
			Cursor = new System.Windows.Forms.Cursor(this.GetType(), "Rectangle.cur");
		}	
	
		// Handles mouse down events for this tool
		// Create a new triangle object and add
		// it to the current document
		public override void OnMouseDown(DrawArea drawArea, 
			System.Windows.Forms.MouseEventArgs e)
		{
            if (drawArea.IsLocalEvent)
            {       
                Point cursor = drawArea.BackTrackMouse(new Point(e.X, e.Y));

			    
                // PenType.Generic takes the line color and width; other pen types use the PenType
                // overload, which takes neither.
                if (drawArea.PenType == DrawingPens.PenType.Generic)
                    newTriangle = new DrawTriangle (cursor.X, cursor.Y, 1, 1, 
                        drawArea.LineColor, drawArea.FillColor, 
                        drawArea.DrawFilled, drawArea.LineWidth);
                else
                    newTriangle = new DrawTriangle (cursor.X, cursor.Y, 1, 1, 
                        drawArea.PenType, drawArea.FillColor, 
                        drawArea.DrawFilled);

                // The int returned by AddNewObject1 goes into ObjectID; newTriangle stays set so
                // OnMouseUp can send its rectangle and ID.
                ObjectID = AddNewObject1(drawArea, newTriangle);              
            }
		}

		// Handles mouse move events for this tool
		// Changes the size of the currently being
		// created triangle
		public override void OnMouseMove(DrawArea drawArea, 
			System.Windows.Forms.MouseEventArgs e)
		{
            if (drawArea.IsLocalEvent)
            {
                drawArea.Cursor = this.Cursor;

                int layer_id = drawArea.TheLayers.ActiveLayerIndex;
                
                if (e.Button == MouseButtons.Left)
                {
                    Point cursor = drawArea.BackTrackMouse(new Point(e.X, e.Y));

                    // Resizes only the first object of the active layer, and skips the drag when
                    // the layer's list or its first entry is null.
                    if (drawArea.TheLayers[layer_id].Graphics != null && drawArea.TheLayers[layer_id].Graphics[0] != null)
                    {
                        drawArea.TheLayers[layer_id].Graphics[0].MoveHandleTo(cursor, 5);
                        drawArea.Refresh();           
                    }
                }
            }
		}	
          
		// Handles mouse up events for this tool
		// Sends the dimensions of the created triangle
		public override void OnMouseUp(DrawArea drawArea, 
			System.Windows.Forms.MouseEventArgs e)
		{
		    
            if(drawArea.IsLocalEvent)
            {
                 // Sends only once a mouse-down has created a triangle; base.OnMouseUp runs
                 // whether or not the event is local.
                 if (newTriangle != null)
                 {
                    PrepareDataToSend(drawArea, newTriangle.Rectangle.X,
                        newTriangle.Rectangle.Y, newTriangle.Rectangle.Width,
                        newTriangle.Rectangle.Height);
                 }
            }

            base.OnMouseUp(drawArea, e);
		}	

        //Preparing data to send 
        private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height) 
        {             
            // A rectangle at 5,0 sized 100 by 60 gives the message 5;0;100;60|Triangle, sent with
            // the triangle's own ID.
            string msg = X.ToString() + ";" + Y.ToString() + ";" +
                width.ToString() + ";" + height.ToString() + "|Triangle";                         
                   
            drawArea.DrawObjectInRemotePCEventCall(msg, newTriangle.ID);
        }

        //Executing remote call
        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            if (msg == null)
                return;

            string[] object_params_str = msg.Split(new char[] { ';' });        

            // With fewer than four fields, or with any of the first four not parsing as an int,
            // the method returns without drawing; extra fields are ignored.
            if (object_params_str.Length < 4)
                return;
           
            int object_X, object_Y, object_width, object_height;
            if (!int.TryParse(object_params_str[0], out object_X) ||
                !int.TryParse(object_params_str[1], out object_Y) ||
                !int.TryParse(object_params_str[2], out object_width) ||
                !int.TryParse(object_params_str[3], out object_height))
                return;

            ProcessRemoteEvent(drawArea, object_X, object_Y, object_width, object_height, ObjectID);           
        }

        //Call-back function after executing remote call
        void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
        {
            DrawTriangle newTriangle;
            // Only position and size come from the message; pen, colors and fill are taken from
            // this draw area's current settings.
            if (drawArea.PenType == DrawingPens.PenType.Generic)
                newTriangle = new DrawTriangle (X, Y, width, height, 
                    drawArea.LineColor, drawArea.FillColor, 
                    drawArea.DrawFilled, drawArea.LineWidth);
            else
                newTriangle = new DrawTriangle (X, Y, width, height, 
                    drawArea.PenType, drawArea.FillColor, 
                    drawArea.DrawFilled);

            // Tags the copy with the sender's object ID so it stays linked to the sender's
            // triangle.
            newTriangle.RemoteID = RemoteObjectID;
            
            // Overwrites the ObjectID field set by the last local mouse-down with the value
            // returned for this remote copy.
            ObjectID = AddNewObject1(drawArea, newTriangle);
            
            // Records the add for undo and repaints so the remote triangle appears at once.
            drawArea.AddCommandToHistory(new CommandAdd(newTriangle));
            drawArea.Refresh();
        }
	}
}
