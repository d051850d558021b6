/*
 * Drives the star drawing tool and mirrors each star to a remote peer. A local mouse-down creates
 * a 1 by 1 star at the cursor and adds it to the document. Left-button drags then move handle 5 of
 * the first object on the active layer, and mouse-up sends the star's final rectangle as a
 * semicolon-separated message. ProcessRemoteDrawMsg parses such a message, and ProcessRemoteEvent
 * rebuilds the star here, tags it with the sender's object ID and records it in undo history. The
 * mouse handlers do nothing when the draw area does not flag the event as local.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace BririDor
{
	internal class ToolStar1 : ToolPolygons
	{
		//Stores the star being currently created
		private	DrawStar1	newStar1;
        private int ObjectID;


		public ToolStar1() : base()
		{
			// Loads the cursor from a resource named Rectangle.cur in this type's assembly.
			Cursor = new System.Windows.Forms.Cursor(this.GetType(), "Rectangle.cur");
		}	
	
		// Handles mouse down events for this tool
		// Create a new star object and add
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
                    newStar1 = new DrawStar1 (cursor.X, cursor.Y, 1, 1, 
                        drawArea.LineColor, drawArea.FillColor, 
                        drawArea.DrawFilled, drawArea.LineWidth);
                else
                    newStar1 = new DrawStar1 (cursor.X, cursor.Y, 1, 1, 
                        drawArea.PenType, drawArea.FillColor, 
                        drawArea.DrawFilled);

                // The same instance stays in newStar1, so OnMouseUp can read its final rectangle
                // and ID.
                AddNewObject(drawArea, newStar1);
            }
		}

		// Handles mouse move events for this tool
		// Changes the size of the currently being
		// created star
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

                    // Only the first object of the active layer is resized; the null checks skip
                    // the drag when the layer's list or its first entry is null.
                    if (drawArea.TheLayers[layer_id].Graphics != null && drawArea.TheLayers[layer_id].Graphics[0] != null)
                    {
                        drawArea.TheLayers[layer_id].Graphics[0].MoveHandleTo(cursor, 5);
                        drawArea.Refresh();
                    }
                }
            }
		}	
          
		// Handles mouse up events for this tool
		// Sends the dimensions of the created star
		public override void OnMouseUp(DrawArea drawArea, 
			System.Windows.Forms.MouseEventArgs e)
		{
		    
            if(drawArea.IsLocalEvent)
            {
                 // Sends only once a mouse-down has created a star; base.OnMouseUp runs in every
                 // case, local or not.
                 if (newStar1 != null)
                 {
                     PrepareDataToSend(drawArea, newStar1.Rectangle.X,
                        newStar1.Rectangle.Y, newStar1.Rectangle.Width,
                        newStar1.Rectangle.Height);
                 }
            }

            base.OnMouseUp(drawArea, e);
		}	

        //Preparing data to send 
        private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height) 
        {             
            // A rectangle at 10,20 sized 30 by 40 gives the message 10;20;30;40|Star1, and the
            // star's own ID is passed alongside it.
            string msg = X.ToString() + ";" + Y.ToString() + ";" +
                width.ToString() + ";" + height.ToString() + "|Star1";                         
                   
            drawArea.DrawObjectInRemotePCEventCall(msg, newStar1.ID);
        }

        //Executing remote call
        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            if (msg == null)
                return;

            string[] object_params_str = msg.Split(new char[] { ';' });        

            // With fewer than four fields, or with any of the first four not parsing as an int,
            // the message is dropped without effect; fields past the fourth are ignored.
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
            DrawStar1 newStar1;
            // Pen, colors and fill come from this draw area's current settings, not from the
            // message, which carries only position and size.
            if (drawArea.PenType == DrawingPens.PenType.Generic)
                newStar1 = new DrawStar1 (X, Y, width, height, 
                    drawArea.LineColor, drawArea.FillColor, 
                    drawArea.DrawFilled, drawArea.LineWidth);
            else
                newStar1 = new DrawStar1 (X, Y, width, height, 
                    drawArea.PenType, drawArea.FillColor, 
                    drawArea.DrawFilled);

            // Stores the sender's object ID on the copy, then adds the copy, records a CommandAdd
            // for undo and repaints.
            newStar1.RemoteID = RemoteObjectID;
            AddNewObject(drawArea, newStar1);
            drawArea.AddCommandToHistory(new CommandAdd(newStar1));
            drawArea.Refresh();
        }
	}
}
