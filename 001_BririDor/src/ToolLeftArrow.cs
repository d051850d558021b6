/*
 * Lets the user draw a left arrow with the mouse on a DrawArea and mirrors each finished arrow on
 * the remote side. A local mouse down creates a 1x1 arrow at the mapped point, and dragging with
 * the left button resizes it through handle 5. Mouse up then sends its rectangle as
 * "X;Y;W;H|LeftArrow" together with the arrow's ID. On the receiving side, ProcessRemoteDrawMsg
 * parses the four numbers, builds a matching arrow, tags it with the sender's ID and records it in
 * the undo history. A send happens only after a local mouse down has set newLeftArrow.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace BririDor
{
    /// <summary>
    /// ToolLeftArrow Derived from ToolPolygons
    /// </summary>
    class ToolLeftArrow: ToolPolygons
    {
       /// <summary>
       /// The arrow drawn locally, which OnMouseUp sends; ProcessRemoteEvent builds its own.
       /// </summary>
       private DrawLeftArrow newLeftArrow = null;

       private int ObjectID;

       //
       // Constructor
       //
       public ToolLeftArrow()
        {
            // Load the cursor resource for the rectangle cursor.
            Cursor = new Cursor(GetType(), "Rectangle.cur");
        }
       public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
       {
           if (drawArea.IsLocalEvent)
           {
               // In this case while this tool is active, this causes a left arrow to be created in the draw area
               // whenever the left mouse button is clicked.
               Point p=new Point();   
               // Mouse coordinates go through BackTrackMouse before use, and OnMouseMove does the
               // same, so the press point and the drag point are in the same space.
               p=drawArea.BackTrackMouse(new Point (e.X,e.Y));
               // PenType.Generic means explicit line colour and width; any other pen type supplies
               // the line style itself.
               if(drawArea.PenType==DrawingPens.PenType.Generic)
                   newLeftArrow= new DrawLeftArrow(  p.X,p.Y,1,1,
                                                     drawArea.LineColor,
                                                     drawArea.FillColor,
                                                     drawArea.DrawFilled,
                                                     drawArea.LineWidth);
               else
                   newLeftArrow= new DrawLeftArrow(  p.X,p.Y,1,1,
                                                     drawArea.PenType,
                                                     drawArea.FillColor,
                                                     drawArea.DrawFilled);

               // The arrow starts as 1x1 at the press point and only gets its real size while the
               // mouse is dragged. Unlike ProcessRemoteEvent, this path records no CommandAdd of
               // its own.
               AddNewObject(drawArea, newLeftArrow);
           }
       }

       public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
       {
           // newLeftArrow stays null until the first local mouse down, so a mouse up without one
           // sends nothing; base.OnMouseUp runs in every case.
           if (drawArea.IsLocalEvent && newLeftArrow != null)
           {
               PrepareDataToSend(drawArea, newLeftArrow.Rectangle.X, newLeftArrow.Rectangle.Y, newLeftArrow.Rectangle.Width, newLeftArrow.Rectangle.Height);
           }
           base.OnMouseUp(drawArea, e);
       }

       public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
       {
           if (drawArea.IsLocalEvent)
           {
               drawArea.Cursor = Cursor;
               int ActiveLayerIndex = drawArea.TheLayers.ActiveLayerIndex;

               if(e.Button==MouseButtons.Left)
               {
                    Point p;    
                    p=drawArea.BackTrackMouse(new Point (e.X,e.Y));
                    // This resizes the object at index 0 of the active layer's Graphics, on the
                    // expectation that it is the arrow added on mouse down; handle number 5 is
                    // passed as is.
                    if(drawArea.TheLayers[ActiveLayerIndex].Graphics!=null && drawArea.TheLayers[ActiveLayerIndex].Graphics[0]!=null)
                    {
                        drawArea.TheLayers[ActiveLayerIndex].Graphics[0].MoveHandleTo(p,5);
                        drawArea.Refresh();
                    }
               }
           }
       }

       
        private void PrepareDataToSend(DrawArea drawArea,int X, int Y, int width, int height)
       {
           // For an arrow at (10,20) that is 30 wide and 40 high, this builds
           // "10;20;30;40|LeftArrow".
           string msg = X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|LeftArrow";
           // The local arrow's ID goes with the message, and the receiver stores it as RemoteID.
           drawArea.DrawObjectInRemotePCEventCall(msg, newLeftArrow.ID); 
       }         
       public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
       {  
            // Only the first four ';'-separated tokens are read, so the text must end at the
            // height; for example, "40|LeftArrow" would make int.Parse throw.
            string[] tokens = msg.Split(new char[] { ';' });

            // int.Parse throws on non-numeric text, and fewer than four tokens cause an index
            // error; any extra tokens are ignored.
            int X = int.Parse(tokens[0]);
            int Y = int.Parse(tokens[1]);
            int width = int.Parse(tokens[2]);
            int height= int.Parse(tokens[3]);

            ProcessRemoteEvent(drawArea, X, Y, width, height, ObjectID);   
       }
       /// <summary>
       /// The remote arrow takes this draw area's current pen type, colours, fill and width rather
       /// than the sender's, so it can look different from the original.
       /// </summary>
       private void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
       {
           // This local variable shadows the field, so a received arrow never replaces the arrow
           // being drawn locally.
           DrawLeftArrow newLeftArrow;
           if(drawArea.PenType==DrawingPens.PenType.Generic)
               newLeftArrow= new DrawLeftArrow(  X,Y,width,height,
                                                 drawArea.LineColor,
                                                 drawArea.FillColor,
                                                 drawArea.DrawFilled,
                                                 drawArea.LineWidth);
           else
               newLeftArrow= new DrawLeftArrow(  X,Y,width,height,
                                                 drawArea.PenType,
                                                 drawArea.FillColor,
                                                 drawArea.DrawFilled);

           // RemoteID links this copy to the sender's object ID.
           newLeftArrow.RemoteID = RemoteObjectID;
           AddNewObject(drawArea, newLeftArrow);

           // Recording a CommandAdd puts the received arrow in the undo history, then Refresh
           // repaints it.
           drawArea.AddCommandToHistory(new CommandAdd(newLeftArrow));
           drawArea.Refresh();
       }      
    }//End of ToolLeftArrow
}
