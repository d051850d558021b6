/*
 * Lets the user draw an up arrow by dragging, and rebuilds arrows drawn on a remote PC. On mouse
 * down a 1x1 arrow is created at the mapped click point and added to the drawing. While the left
 * button is held, each move drags a handle of the active layer's first graphic. On mouse up the
 * arrow's rectangle is sent as text with its ID. Incoming messages are parsed back into an arrow
 * that is added, recorded in history and repainted.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BririDor
{
    /// <summary>
    /// Summary description for ToolUpArrow.
    /// </summary>
    class ToolUpArrow : ToolPolygons
    {
        /// <summary>
        /// Arrow created by the latest local mouse down; it stays null until then, so OnMouseUp
        /// sends nothing before the first click.
        /// </summary>
        private DrawUpArrow newUpArrow;
        private int ObjectID;

        public ToolUpArrow() 
        {
            Cursor = new System.Windows.Forms.Cursor(GetType(), "Rectangle.cur");
        }

       
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent) 
            {
                Point ptClick = drawArea.BackTrackMouse(new Point(e.X, e.Y)); 
                // The pen type picks the constructor: Generic uses the line color and width, any
                // other pen type passes the pen type itself.
                if (drawArea.PenType == DrawingPens.PenType.Generic)
                {
                    // Starts at 1x1 at the click point; OnMouseMove grows it as the user drags.
                    newUpArrow = new DrawUpArrow(ptClick.X, ptClick.Y, 1, 1, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                    AddNewObject(drawArea, newUpArrow);
                }
                else
                {
                    //this will only draw round, square, dash lines
                    newUpArrow = new DrawUpArrow(ptClick.X, ptClick.Y, 1, 1, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                    AddNewObject(drawArea, newUpArrow);
                }
            }
        }

       
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent) 
            {
                drawArea.Cursor = Cursor;
                int imageLayer = drawArea.TheLayers.ActiveLayerIndex;
                if (e.Button == MouseButtons.Left)
                {
                    Point ptClick = drawArea.BackTrackMouse(new Point(e.X, e.Y));

                    if (drawArea.TheLayers[imageLayer].Graphics != null)
                    {
                        if (drawArea.TheLayers[imageLayer].Graphics[0] != null)
                        {
                            // Handle 5 of graphic 0 of the active layer is moved to the mapped
                            // point, so only that first graphic follows the drag.
                            drawArea.TheLayers[imageLayer].Graphics[0].MoveHandleTo(ptClick, 5);
                            drawArea.Refresh();
                        }
                    }
                }
            }
        }
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent && newUpArrow!=null) 
            {
                // Sends the arrow's final rectangle once the drag ends, before the base class
                // finishes the mouse up.
                this.PrepareDataToSend(drawArea, newUpArrow.Rectangle.X, newUpArrow.Rectangle.Y, newUpArrow.Rectangle.Width, newUpArrow.Rectangle.Height);
            }
            base.OnMouseUp(drawArea, e);
        }

        private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height)
        {
            // For example, X=10, Y=20, width=30, height=40 gives "10;20;30;40|UpArrow".
            string eventCallString =X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|UpArrow";
            drawArea.DrawObjectInRemotePCEventCall(eventCallString, newUpArrow.ID);
        }
        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            //processing remote call here
            string[] arguments = msg.Split(';');
            // Expects the first four ';'-separated fields to be integers; int.Parse throws on any
            // other text, and indexing throws if there are fewer than four fields.
            int X = int.Parse(arguments[0]);
            int Y = int.Parse(arguments[1]);
            int width = int.Parse(arguments[2]);
            int height = int.Parse(arguments[3]);
            this.ProcessRemoteEvent(drawArea, X, Y, width, height, ObjectID);
        }
        private void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
        {
            // This local variable hides the field, so a remote arrow never replaces the one being
            // drawn locally.
            DrawUpArrow newUpArrow;
            if (drawArea.PenType == DrawingPens.PenType.Generic)
            {
                newUpArrow = new DrawUpArrow(X, Y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                // Keeps the sender's object ID on the copy.
                newUpArrow.RemoteID = RemoteObjectID;
                AddNewObject(drawArea, newUpArrow);
                // Unlike the local mouse down path, the remote path records the add in history and
                // repaints here.
                drawArea.AddCommandToHistory(new CommandAdd(newUpArrow));
                drawArea.Refresh();
            }
            else
            {
                //this will only draw round, square, dash lines
                newUpArrow = new DrawUpArrow(X, Y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                newUpArrow.RemoteID = RemoteObjectID;
                AddNewObject(drawArea, newUpArrow);
                drawArea.AddCommandToHistory(new CommandAdd(newUpArrow));
                drawArea.Refresh();
            }
        }

    }
}
