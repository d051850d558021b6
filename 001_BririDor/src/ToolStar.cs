/*
 * A drawing tool that places a star and shares it with a remote peer. A left press adds a 1 by 1
 * star at the pointer, a left drag moves handle 5 of the first graphic in the active layer, and
 * release sends the star's rectangle as text. Received text is parsed back into a rectangle and
 * turned into a star tagged with the sender's object ID. The local handlers act only when
 * IsLocalEvent is set, and the pen type decides whether line color and width or the pen type
 * styles each star.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BririDor
{
    class ToolStar : ToolPolygons
    {
        /// <summary>
        /// Holds the star from the last local press so OnMouseUp can read its final rectangle and
        /// ID.
        /// </summary>
        private DrawStar newStar;
        private int ObjectID;
        public ToolStar()
            : base()
        {
            Cursor = new System.Windows.Forms.Cursor(this.GetType(), "Rectangle.cur");
        }
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent)
            {
                Point pt = drawArea.BackTrackMouse(new Point(e.X, e.Y));
                
                if (drawArea.PenType == DrawingPens.PenType.Generic)
                {
                    // The star starts at 1 by 1 and only gets its real size as OnMouseMove drags
                    // handle 5.
                    newStar = new DrawStar(pt.X, pt.Y, 1, 1, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                     AddNewObject(drawArea, newStar);                
                }
                else
                {
                    newStar = new DrawStar(pt.X, pt.Y, 1, 1, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                    AddNewObject(drawArea, newStar);
                }
            }
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent)
            {
                drawArea.Cursor = Cursor;
                int i = drawArea.TheLayers.ActiveLayerIndex;

                if (e.Button == MouseButtons.Left)
                {                    
                    Point pt = drawArea.BackTrackMouse(new Point(e.X, e.Y));

                    // Acts on Graphics[0] of the active layer rather than on newStar itself.
                    if (drawArea.TheLayers[i].Graphics != null && drawArea.TheLayers[i].Graphics[0] != null)
                    {
                        drawArea.TheLayers[i].Graphics[0].MoveHandleTo(pt, 5);
                        drawArea.Refresh();
                    }

                }                
            }
            
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            if (drawArea.IsLocalEvent)
            {
                if (newStar != null)
                {
                    // Sends the rectangle left by dragging, not the pointer position at release.
                    PrepareDataToSend(drawArea, newStar.Rectangle.X, newStar.Rectangle.Y, newStar.Rectangle.Width, newStar.Rectangle.Height);
                }
                
            }
            base.OnMouseUp(drawArea, e);
        }

        private void PrepareDataToSend(DrawArea drawArea, int X, int Y, int width, int height)
        {
            // For X 10, Y 20, width 30, height 40 this builds "10;20;30;40|Star".
            string cmd = X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|" + "Star";
            drawArea.DrawObjectInRemotePCEventCall(cmd, newStar.ID);
        }
        /// <summary>
        /// Expects at least four semicolon-separated integers first. int.Parse throws on text that
        /// is not a number, and fewer than four parts throws when indexing.
        /// </summary>
        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            string[] parts = msg.Split(';');
            int X = int.Parse(parts[0]);
            int Y = int.Parse(parts[1]);
            int width = int.Parse(parts[2]);
            int height = int.Parse(parts[3]);
            ProcessRemoteEvent(drawArea, X, Y, width, height, ObjectID);
        }
        /// <summary>
        /// Builds the star at its full received size in one step, with no dragging.
        /// </summary>
        private void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
        {
            // This local variable hides the newStar field, so a remote star never replaces the
            // star being drawn locally.
            DrawStar newStar;
           
            if (drawArea.PenType == DrawingPens.PenType.Generic)
            {
                newStar = new DrawStar(X, Y, width, height, drawArea.LineColor, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth);
                // RemoteID keeps the sender's object ID on the new star.
                newStar.RemoteID = RemoteObjectID;
                AddNewObject(drawArea, newStar);
                // The remote path records the addition in history and redraws here. The local path
                // calls base.OnMouseUp instead.
                drawArea.AddCommandToHistory(new CommandAdd(newStar));
                drawArea.Refresh();
            }
            else
            {
                newStar = new DrawStar(X, Y, width, height, drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled);
                newStar.RemoteID = RemoteObjectID;
                AddNewObject(drawArea, newStar);
                drawArea.AddCommandToHistory(new CommandAdd(newStar));
                drawArea.Refresh();
            }
           

        }
    }
}
