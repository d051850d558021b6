/*
 * Octagon drawing tool that works exactly like the hexagon tool but with DrawOctagon and the
 * "Octagon" tag. A local press adds a 1x1 octagon, drags move handle 5 of the active layer's first
 * graphic, and release sends "X;Y;W;H|Octagon" with the shape's ID to the peer. A message from the
 * peer is parsed back into four integers and becomes a full-size octagon with RemoteID and a
 * history entry. The newOctagon field links mouse-down to mouse-up, and the local and remote paths
 * share the ObjectID field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
    internal class ToolOctagon : ToolPolygons
    {
        public ToolOctagon()
        {
            // Loads the "Rectangle.cur" cursor resource from the assembly of this tool's runtime
            // type.
            Cursor = new Cursor(GetType(), "Rectangle.cur");
        }

        /// <summary>
        /// Holds the shape started by the last local mouse-down. OnMouseUp sends only when it is
        /// non-null.
        /// </summary>
        DrawOctagon newOctagon;
        /// <summary>
        /// Overwritten by every AddNewObject1 call, whether the octagon was local or remote.
        /// </summary>
        int ObjectID;

        /// <summary>
        /// OnMouseDown: Pointer has clicked down, Prepare to draw Octagon
        /// </summary>
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Remote octagons never pass through here. They are built in ProcessRemoteEvent.
            if (drawArea.IsLocalEvent)
            {
                Point m = drawArea.BackTrackMouse(new Point(e.X,
                                                            e.Y));
                // With the Generic pen, the octagon gets explicit line color and width. Other pen
                // types pass the PenType in their place.
                if (drawArea.PenType == DrawingPens.PenType.Generic)
                {
                    // A 1x1 start gives the drag something to resize. The final size comes from
                    // the mouse-move handle drags.
                    newOctagon = new DrawOctagon(m.X,
                    m.Y,
                    1, 1,
                    drawArea.LineColor,
                    drawArea.FillColor,
                    drawArea.DrawFilled, drawArea.LineWidth);
                    ObjectID = AddNewObject1(drawArea, newOctagon);
                }
                else
                {
                    newOctagon = new DrawOctagon(m.X,
                    m.Y,
                    1, 1, drawArea.PenType, drawArea.FillColor,
                    drawArea.DrawFilled);
                    ObjectID = AddNewObject1(drawArea, newOctagon);
                }
            }
        }

        /// <summary>
        /// OnMouseMove: Mouse has moved, If Mouse down, resize the octagon according to the mouse position
        /// </summary>
        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent)
            {
                drawArea.Cursor = Cursor;
                int index = drawArea.TheLayers.ActiveLayerIndex;

                if (e.Button == MouseButtons.Left)
                {
                    Point m = drawArea.BackTrackMouse(new Point(e.X,
                                                                e.Y));
                    // Only the first graphic's null state is checked. Handle 5 follows the pointer
                    // while the left button is down, with a repaint after each move.
                    if (drawArea.TheLayers[index].Graphics != null &&
                        drawArea.TheLayers[index].Graphics[0] != null)
                    {
                        drawArea.TheLayers[index].Graphics[0].MoveHandleTo(m, 5);
                        drawArea.Refresh();
                    }

                }//end of if(e.Button == MouseButtons.Left)

            }
        }

        /// <summary>
        /// OnMouseUp: Pointer has Released, Reset for New Octagon to be drawn
        /// </summary>
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent && newOctagon != null)
            {
                // Sends the rectangle after all resizing. For example, X=5, Y=5, W=40, H=40
                // becomes "5;5;40;40|Octagon".
                PrepareDataToSend(drawArea, newOctagon.Rectangle.X, newOctagon.Rectangle.Y,
                    newOctagon.Rectangle.Width, newOctagon.Rectangle.Height);
            }
            // Base handling always runs, even when nothing was sent.
            base.OnMouseUp(drawArea, e);
        }

        /// <summary>
        /// PrepareDataToSend - Prepare the Data in a Suitable Format that the
        /// Remote Pc can Process
        /// </summary>
        private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height)
        {
            string orgMsg = X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|" + "Octagon";
            drawArea.DrawObjectInRemotePCEventCall(orgMsg, newOctagon.ID);
        }
        /// <summary>
        /// Process the Remote PC Draw Msg
        /// </summary>
        /// <param name="msg">The mssage received from Remote pc</param>
        /// <param name="ObjectID">Object id of the octagon</param>
        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            // The message must be exactly four ';'-separated integers. A leftover "|Octagon"
            // suffix makes int.Parse throw FormatException, and fewer tokens throw
            // IndexOutOfRangeException.
            string[] tokenArr = msg.Split(';');
            int X = int.Parse(tokenArr[0]);
            int Y = int.Parse(tokenArr[1]);
            int width = int.Parse(tokenArr[2]);
            int height = int.Parse(tokenArr[3]);
            ProcessRemoteEvent(drawArea, X, Y, width, height, ObjectID);
        }
        /// <summary>
        /// Process the Remote PC Draw Msg
        /// </summary>
        private void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
        {
            // This local variable hides the field, so receiving a remote octagon leaves the
            // pending local shape untouched.
            DrawOctagon newOctagon;
            // Color, fill and pen come from this side's current settings. The message supplies
            // only position and size.
            if (drawArea.PenType == DrawingPens.PenType.Generic)
            {
                newOctagon = new DrawOctagon(X, Y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                // RemoteID records the sender's object ID for the copy. This path adds the
                // CommandAdd history entry and refreshes at once, which the local path does not do
                // here.
                newOctagon.RemoteID = RemoteObjectID;
                ObjectID = AddNewObject1(drawArea, newOctagon);
                drawArea.AddCommandToHistory(new CommandAdd(newOctagon));
                drawArea.Refresh();
            }
            else
            {
                newOctagon = new DrawOctagon(X, Y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                newOctagon.RemoteID = RemoteObjectID;
                ObjectID = AddNewObject1(drawArea, newOctagon);
                drawArea.AddCommandToHistory(new CommandAdd(newOctagon));
                drawArea.Refresh();
            }
        }
    }	// end ToolOctagon
}
