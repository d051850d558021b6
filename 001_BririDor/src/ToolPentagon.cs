/*
 * Lets the user draw a pentagon with the mouse on a DrawArea and reproduces each finished pentagon
 * on the remote side. A local mouse down adds a 1x1 pentagon at the mapped point through
 * AddNewObject1 and keeps the returned value in ObjectID, and a left-button drag resizes it
 * through handle 5. Mouse up sends its rectangle as "X;Y;W;H|Pentagon" with the pentagon's ID.
 * ProcessRemoteDrawMsg parses the four numbers and builds a pentagon with this side's pen
 * settings. It tags that pentagon with the sender's ID and records it for undo. newPentagon must
 * be set by a local mouse down before anything is sent.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BririDor;
namespace BririDor
{
    /// <summary>
    /// ToolPentagon Derived from ToolPolygons
    /// </summary>
    class ToolPentagon: ToolPolygons
    {
       /// <summary>
       /// The pentagon drawn locally, which OnMouseUp sends; ProcessRemoteEvent builds its own.
       /// </summary>
       private DrawPentagon newPentagon = null;

       /// <summary>
       /// Takes the value AddNewObject1 returns, on both the local and the remote path, so it holds
       /// the result for the most recently added pentagon.
       /// </summary>
       private int ObjectID;

       //
       // Constructor
       //
       public ToolPentagon()
       {
           // Load the cursor resource for the rectangle cursor.
           this.Cursor = new Cursor(this.GetType(), "Rectangle.cur");
       }

       public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
       {
           if (drawArea.IsLocalEvent)
           {
               // In this case while this tool is active, this causes a pentagon to be created in the draw area
               // whenever the left mouse button is clicked.
               Point p=new Point();   
               // BackTrackMouse maps the event point, and OnMouseMove applies the same mapping so
               // press and drag agree.
               p=drawArea.BackTrackMouse(new Point (e.X,e.Y));
               // With PenType.Generic, line colour and width come from the draw area; otherwise the
               // pen type replaces both.
               if(drawArea.PenType==DrawingPens.PenType.Generic)
                   newPentagon= new DrawPentagon(  p.X,p.Y,1,1,
                                                     drawArea.LineColor,
                                                     drawArea.FillColor,
                                                     drawArea.DrawFilled,
                                                     drawArea.LineWidth);
               else
                   newPentagon= new DrawPentagon(  p.X,p.Y,1,1,
                                                     drawArea.PenType,
                                                     drawArea.FillColor,
                                                     drawArea.DrawFilled);

               // The pentagon starts as 1x1 and reaches its real size only through the drag in
               // OnMouseMove.
               ObjectID = AddNewObject1(drawArea, newPentagon);
           }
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
                    // Moves handle 5 of the object at index 0 of the active layer, which is
                    // expected to be the pentagon added on mouse down.
                    if(drawArea.TheLayers[ActiveLayerIndex].Graphics!=null && drawArea.TheLayers[ActiveLayerIndex].Graphics[0]!=null)
                    {
                        drawArea.TheLayers[ActiveLayerIndex].Graphics[0].MoveHandleTo(p,5);
                        drawArea.Refresh();
                    }
               }
           }
       }
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // Without an earlier local mouse down, newPentagon is null and nothing is sent; the
            // base handler still runs.
            if (drawArea.IsLocalEvent && newPentagon != null)
            {
                PrepareDataToSend(drawArea, newPentagon.Rectangle.X, newPentagon.Rectangle.Y, newPentagon.Rectangle.Width, newPentagon.Rectangle.Height);
            }
            base.OnMouseUp(drawArea, e);
        }

       private void PrepareDataToSend(DrawArea drawArea,int X, int Y, int width, int height)
       {
           // A pentagon at (5,8) that is 60 wide and 50 high gives "5;8;60;50|Pentagon".
           string msg = X.ToString() + ";" + Y.ToString() + ";" + width.ToString() + ";" + height.ToString() + "|Pentagon";
           // The receiving side stores this ID as RemoteID on its copy.
           drawArea.DrawObjectInRemotePCEventCall(msg, newPentagon.ID);  
       }         
       /// <summary>
       /// The parameter ObjectID hides the field of the same name inside this method.
       /// </summary>
       public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
       {  
            // Only four numeric tokens are read, so a token with a trailing "|Pentagon" or a
            // missing token makes parsing throw.
            string[] tokens = msg.Split(new char[] { ';' });

            int X = int.Parse(tokens[0]);
            int Y = int.Parse(tokens[1]);
            int width = int.Parse(tokens[2]);
            int height = int.Parse(tokens[3]);

            ProcessRemoteEvent(drawArea, X, Y, width, height, ObjectID);   
       }

       private void ProcessRemoteEvent(DrawArea drawArea, int X, int Y, int width, int height, int RemoteObjectID)
       {
           // This local variable shadows the field, so a received pentagon never disturbs the one
           // being drawn locally.
           DrawPentagon newPentagon;
           // Pen type, colours, fill and width come from this draw area, not from the sender.
           if(drawArea.PenType==DrawingPens.PenType.Generic)
               newPentagon = new DrawPentagon(X, Y, width, height,
                                                     drawArea.LineColor,
                                                     drawArea.FillColor,
                                                     drawArea.DrawFilled,
                                                     drawArea.LineWidth);
           else
               newPentagon = new DrawPentagon(X, Y, width, height,
                                                     drawArea.PenType,
                                                     drawArea.FillColor,
                                                     drawArea.DrawFilled);

           // RemoteID ties this copy to the sender's object ID.
           newPentagon.RemoteID = RemoteObjectID;
           // This overwrites the field ObjectID as well, because inside this method the name is
           // not shadowed by a parameter.
           ObjectID = AddNewObject1(drawArea, newPentagon);
           // Adding a CommandAdd lets undo remove the received pentagon.
           drawArea.AddCommandToHistory(new CommandAdd(newPentagon));
           drawArea.Refresh();
       }
    }//End of ToolPentagon
}
