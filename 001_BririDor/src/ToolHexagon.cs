/*
 * Hexagon drawing tool that builds a shape during a local mouse drag and mirrors it on a remote
 * peer as a text message. Mouse-down creates a 1x1 DrawHexagon at the back-tracked point and adds
 * it. Mouse-move then drags handle 5 of the active layer's first graphic. Mouse-up sends the final
 * rectangle as "X;Y;W;H|Hexagon" together with the shape's ID. On the receiving side,
 * ProcessRemoteDrawMsg parses the four numbers and adds a full-size hexagon with RemoteID set and
 * a history entry. The newHexagon field carries the shape from mouse-down to mouse-up.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor
{
    internal class ToolHexagon : ToolPolygons
    {
        public ToolHexagon()
        {
            // Loads the "Rectangle.cur" cursor resource from the assembly of this tool's runtime
            // type.
            Cursor = new Cursor(GetType(), "Rectangle.cur");
        }

        /// <summary>
        /// Set by each local mouse-down and read by OnMouseUp. While it is null, OnMouseUp sends
        /// nothing.
        /// </summary>
        DrawHexagon newHexagon;
        /// <summary>
        /// Holds the value AddNewObject1 returned for the most recently added hexagon, whether that
        /// hexagon was local or remote.
        /// </summary>
        int ObjectID;


        /// <summary>
        /// OnMouseDown: Pointer has clicked down, Prepare to draw Hexagon
        /// </summary>
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Only local input starts a shape. Shapes from the peer arrive through
            // ProcessRemoteDrawMsg instead.
            if (drawArea.IsLocalEvent)
            {
                // The start point goes through BackTrackMouse, the same mapping OnMouseMove uses,
                // so creation and resizing share one coordinate space.
                Point m = drawArea.BackTrackMouse(new Point(e.X,
                                                            e.Y));
                // The Generic pen passes explicit line color and width. Any other pen type passes
                // the PenType itself, with no line color or width.
                if (drawArea.PenType == DrawingPens.PenType.Generic)
                {
                    // Starting at 1x1 makes the shape exist immediately. Its real size comes from
                    // the handle moves that follow.
                    newHexagon = new DrawHexagon(m.X,
                                                 m.Y,
                                                 1, 1,
                                                 drawArea.LineColor,
                                                 drawArea.FillColor,
                                                 drawArea.DrawFilled, drawArea.LineWidth);
                    ObjectID = AddNewObject1(drawArea, newHexagon);
                }
                else
                {
                    newHexagon = new DrawHexagon(m.X,
                                                 m.Y,
                                                 1, 1, drawArea.PenType, drawArea.FillColor,
                                                 drawArea.DrawFilled);
                    ObjectID = AddNewObject1(drawArea, newHexagon);
                }
            }
        }

        /// <summary>
        /// OnMouseMove: Mouse has moved, If Mouse down, resize the hexagon according to the mouse position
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
                    // Index 0 of the active layer is taken to be the hexagon just added. While the
                    // left button is held, each move drags handle 5 to the pointer and repaints.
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
        /// OnMouseUp: Pointer has Released, Reset for New Hexagon to be drawn
        /// </summary>
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent && newHexagon != null)
            {
                // Sends the rectangle as it stands after all drags. For example, X=10, Y=20,
                // W=100, H=60 gives "10;20;100;60|Hexagon".
                PrepareDataToSend(drawArea, newHexagon.Rectangle.X, newHexagon.Rectangle.Y,
                    newHexagon.Rectangle.Width, newHexagon.Rectangle.Height);
            }
            // Base mouse-up handling runs whether or not anything was sent.
            base.OnMouseUp(drawArea, e);
        }


        /// <summary>
        /// PrepareDataToSend - Prepare the Data in a Suitable Format that the
        /// Remote Pc can Process
        /// </summary>
        private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height)
        {
            string orgMsg = X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|" + "Hexagon";
            drawArea.DrawObjectInRemotePCEventCall(orgMsg, newHexagon.ID);
        }

        /// <summary>
        /// Process the Remote PC Draw Msg
        /// </summary>
        /// <param name="msg">The mssage received from Remote pc</param>
        /// <param name="ObjectID">Object id of the hexagon</param>
        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            // Expects only the numeric part: four ';'-separated integers. A fourth token still
            // carrying "|Hexagon" makes int.Parse throw FormatException, and fewer than four
            // tokens throws IndexOutOfRangeException.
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
            // This local variable shadows the newHexagon field, so a remote shape never changes
            // what the next local mouse-up sends.
            DrawHexagon newHexagon;
            // Style comes from this side's current pen settings. Only the geometry comes from the
            // message.
            if (drawArea.PenType == DrawingPens.PenType.Generic)
            {
                newHexagon = new DrawHexagon(X, Y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                // RemoteID ties the copy to the sender's object ID. Unlike the local path, the
                // remote shape gets its CommandAdd history entry and an immediate Refresh here.
                newHexagon.RemoteID = RemoteObjectID;
                ObjectID = AddNewObject1(drawArea, newHexagon);
                drawArea.AddCommandToHistory(new CommandAdd(newHexagon));
                drawArea.Refresh();
            }
            else
            {
                newHexagon = new DrawHexagon(X, Y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                newHexagon.RemoteID = RemoteObjectID;
                ObjectID = AddNewObject1(drawArea, newHexagon);
                drawArea.AddCommandToHistory(new CommandAdd(newHexagon));
                drawArea.Refresh();
            }
        }

    }	// end ToolHexagon
}
