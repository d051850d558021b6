/*
 * Holds three drawing tools that respond to mouse events on a DrawArea canvas and add shapes to
 * it. ToolHeart adds a heart at the press point. ToolDialog draws a dialog box and, once the box
 * has been dragged to a size, places a text box inside it; when focus leaves, that text becomes a
 * DrawText object linked to the dialog. ToolBezier builds a curve from clicks and drags and sends
 * its points to a remote PC as text on mouse-up. ProcessRemoteDrawMsg rebuilds curves from such
 * text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections;

using BririDor.SYBEZO;
namespace BririDor
{
    class ToolHeart : ToolPolygons
    {
        public ToolHeart()
        {
            this.Cursor = new System.Windows.Forms.Cursor(GetType(), "Rectangle.cur");
        }

#region Methods (2) 

        // Public Methods (1) 

        public override void OnMouseDown( DrawArea drawArea, MouseEventArgs e)
        {
            Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));

            // if the LineType is solid, then use LineColor, LineWidth and BottomCap
            // to construct the rectangle
            if (drawArea.PenType == DrawingPens.PenType.Generic)
            {
                // The heart starts at 1×1 at the press point. With the Generic pen it takes the
                // area's line color and width; otherwise it takes the selected PenType and only
                // the fill settings.
                this.AddNewObject(drawArea,
                    new DrawHeart(backPoint.X, backPoint.Y, 1, 1, 
                    drawArea.LineColor, drawArea.FillColor, 
                    drawArea.DrawFilled, drawArea.LineWidth));
            }
            else
            {
                this.AddNewObject(drawArea,
                    new DrawHeart(backPoint.X, backPoint.Y, 1, 1, drawArea.PenType, 
                    drawArea.FillColor, drawArea.DrawFilled));
            }
        }

#endregion Methods 
    }
	/// <summary>
	/// ToolDialog
	/// </summary>
	class ToolDialog : ToolPolygons  
	{
          /// <summary>
          /// Id returned by AddNewObject1 for the dialog added in OnMouseDown. OnMouseUp uses it to
          /// look the dialog up in the active layer.
          /// </summary>
          int ID;
          bool isAdded;

        /// <summary>
        /// Raised from the text box's TextChanged handler with the current text. This override only
        /// passes it on to the base class.
        /// </summary>
        protected override void OnChanged(TextEventArgs e)
        {
            base.OnChanged(e);
        }

        protected override void OnTextBoxLostFocus(FormulaEditor.StringEventArgs1 e)
        {
            base.OnTextBoxLostFocus(e);
        }
	    public ToolDialog()
		{
         this.Cursor = new System.Windows.Forms.Cursor(GetType(), "Rectangle.cur");

		}
        
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));

            // IsDialogAdded is shared through the DrawArea. It is set here and gates resizing in
            // OnMouseMove. OnMouseUp clears it only after a sized dialog gets its text box, so one
            // press adds at most one dialog.
            if (!drawArea.IsDialogAdded)
            {

                ID = this.AddNewObject1(drawArea,
                    new DrawDialog(backPoint.X, backPoint.Y, 1, 1,
                    drawArea.TextBorderColor, drawArea.FillColor,
                    drawArea.DrawFilled, drawArea.TextBorderSize));
                drawArea.IsDialogAdded = true;
            }

            

        }
        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            int layerIndex = drawArea.TheLayers.ActiveLayerIndex;
            DrawDialog dg = (DrawDialog)drawArea.TheLayers[layerIndex].Graphics.GetObjectByID(this.ID); 
            // A width of exactly 1 means the mouse was released without resizing the 1×1 dialog.
            // In that case no text box is made and IsDialogAdded stays set.
            if (dg.Rectangle.Width != 1)//to avoid multiple dialogs
             {  Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));
            TextBox textBox = new TextBox();
            // The name is built from the current hour, minute and second so that the LostFocus
            // handler can find the control again. At 9:05:07 it is textBoxd957.
            textBox.Name = "textBoxd"
                    + DateTime.Now.Hour.ToString()
                    + DateTime.Now.Minute.ToString()
                    + DateTime.Now.Second.ToString();
            textBox.Multiline = true;
            BririDorBox tp=new BririDorBox();
            // The box is half the dialog's width and height and is offset by a quarter of each,
            // which centres it. For example, a 200×100 dialog at (10,20) gives a 100×50 box at
            // (60,45).
            textBox.Size = new Size(dg.NormalizeRectangle.Width/2, dg.NormalizeRectangle.Height/2);
            textBox.Font = drawArea.TextFont;
            textBox.ForeColor = drawArea.TextColor;
            textBox.WordWrap = false;
            textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            textBox.Location = new Point(dg.NormalizeRectangle.Location.X + dg.NormalizeRectangle.Width / 4,
                dg.NormalizeRectangle.Location.Y + dg.NormalizeRectangle.Height / 4);
            drawArea.Controls.Add(textBox);
            tp.WireControl(textBox);
            drawArea.ActiveDialogToolText = textBox.Name;
            
            textBox.Focus();
            textBox.TextChanged += new EventHandler(delegate(object sender, EventArgs eea)
            {

                TextEventArgs textEventArgs = new TextEventArgs();
                textEventArgs.Text = textBox.Text;
                OnChanged(textEventArgs);

            });
           
            // When the box loses focus, its text is committed as a DrawText at the box's position
            // and the new id is stored in DialogTextID, even for empty text. IsDialogTextAdded is
            // set only when there is text.
            textBox.LostFocus += new EventHandler(delegate(object sender, EventArgs eea)
            {

                string displayedString = textBox.Text;
                Color textColor = drawArea.TextColor;
                Font font = drawArea.TextFont;
              
               dg.DialogTextID = this.AddNewObject1(drawArea,
                    new DrawText( textBox.Left, textBox.Top,
                        displayedString, font, textColor,
                        false, drawArea.LineWidth, drawArea.LineColor,true));
                if (textBox.Text.Length > 0)
                {
                    dg.IsDialogTextAdded = true;
                }

             
              
                // Next, in this order, the wrapper is detached, every control with the box's name
                // is removed, the Dialog tool is reselected, and the focus-lost event and the base
                // mouse-up run. ok reuses the MouseEventArgs captured from the original mouse-up.
                tp.Remove();
                Control[] controls = drawArea.Controls.Find(textBox.Name, false);
                foreach (Control c in controls)
                {
                    TextBox text = (TextBox)c;
                    drawArea.Controls.Remove(text);
                }
                drawArea.ActiveTool = DrawArea.DrawToolType.Dialog;
                FormulaEditor.StringEventArgs1 TextArgs = new FormulaEditor.StringEventArgs1("");
                OnTextBoxLostFocus(TextArgs);

                ok(drawArea, e);
            });
            drawArea.IsDialogAdded = false;
             }
            base.OnMouseUp(drawArea, e);
        }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{
			drawArea.Cursor = this.Cursor;
			//if we're resizing an object, update it
			if(e.Button==MouseButtons.Left && drawArea.IsDialogAdded == true)
			{
                int layerIndex = drawArea.TheLayers.ActiveLayerIndex;
				// Resizing always moves handle 1 of item 0 in the active layer's graphics. The
				// dialog being drawn has to sit at index 0 for the drag to size it.
				if(drawArea.TheLayers[layerIndex].Graphics[0]!= null)
				{
					Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));
                    // call line moveHandle with the right values
                    drawArea.TheLayers[layerIndex].Graphics[0].MoveHandleTo(backPoint,1);
                    drawArea.Refresh();
					
				}
			}
		}

        private void ok(DrawArea drawArea, MouseEventArgs e)
        {
          

            base.OnMouseUp(drawArea, e);
        }

      
	}

	/// <summary>
	/// ToolBezier 
	/// </summary>
	class ToolBezier : ToolObject 
	{
         /// <summary>
         /// The curve being built. It persists across mouse events and remote messages until a new
         /// command, a right click or a different remote id drops it.
         /// </summary>
         public DrawBezier newDrawBezier = null;
         /// <summary>
         /// True from the click that starts a curve until the next right click or new command.
         /// While it is true, each left click adds a point to the curve instead of starting a new
         /// one.
         /// </summary>
         public bool _drawingInProcess;
		
         public ToolBezier()
		{
			this.Cursor = new System.Windows.Forms.Cursor (GetType(), "Pencil.cur");
		}
		
		public override void OnMouseDown ( DrawArea drawArea, MouseEventArgs e )
		{
            if (!drawArea.IsLocalEvent)
                return;

            if (drawArea.IsNewCommand)
            {
                this._drawingInProcess = false;
                newDrawBezier = null;
            }
            
            // A right click ends the current curve without adding a point, so the next left click
            // starts a new curve.
            if (e.Button == MouseButtons.Right)
            {
                this._drawingInProcess = false;
                newDrawBezier = null;
                return;
            }
            Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));
            if (drawArea.PenType == DrawingPens.PenType.Generic)
            {
                if (!_drawingInProcess)
                {
                    // A new curve starts with two points: the click point and the point one pixel
                    // down and right of it, for example (40,50) and (41,51). Later clicks append
                    // points with AddPoint.
                    newDrawBezier = new DrawBezier(backPoint.X, backPoint.Y,
                        backPoint.X + 1, backPoint.Y + 1, drawArea.LineColor, drawArea.LineWidth);
                    this.AddNewObject(drawArea, newDrawBezier);
                    _drawingInProcess = true;
                }
                else
                {
                    newDrawBezier.AddPoint(backPoint);
                }
            }
            else
            {
                if (!_drawingInProcess)
                {
                    newDrawBezier = new DrawBezier(backPoint.X, backPoint.Y,
                        backPoint.X + 1, backPoint.Y + 1, drawArea.PenType);
                    this.AddNewObject(drawArea, newDrawBezier);
                    _drawingInProcess = true;
                }
                else
                {
                    newDrawBezier.AddPoint(backPoint);
                }
            }
            drawArea.IsNewCommand = false;

		}

		public override void OnMouseMove (DrawArea drawArea, MouseEventArgs e)
		{
            if (!drawArea.IsLocalEvent)
                return;

            drawArea.Cursor = this.Cursor;
            if (e.Button != MouseButtons.Left) return;
            // A drag with no curve yet starts one through OnMouseDown. Only the left button
            // reaches this line, so newDrawBezier is set before its handle is moved.
            if (newDrawBezier == null)
            {
                OnMouseDown(drawArea, e);
            }
            Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));

            newDrawBezier.MoveHandleTo(backPoint, newDrawBezier.HandleCount);
            drawArea.Refresh();

		}

		public override void OnMouseUp (DrawArea drawArea, MouseEventArgs e)
		{
            if (!drawArea.IsLocalEvent)
                return;

            if (newDrawBezier != null)
            {
                // Sends the whole point list, from index 0 to the end, on every mouse-up, so the
                // remote side gets the complete curve each time.
                PrepareDataToSend(drawArea,0, newDrawBezier.pointArray.Count);//To send Data to remote PC
            }


            base.OnMouseUp(drawArea, e);
		}     


        /// <summary>
        /// Builds a text message of the points in [StartIndex, EndIndex) as x,y pairs joined by
        /// semicolons, appends |Bezier, and passes it with the curve's ID to
        /// DrawObjectInRemotePCEventCall. For example, points (3,4) and (10,12) give
        /// 3,4;10,12|Bezier. Nothing is sent when there is no curve or it has no points.
        /// </summary>
        private void PrepareDataToSend(DrawArea drawArea, int StartIndex, int EndIndex)
        {

            if (newDrawBezier != null)
            {
                if (newDrawBezier.pointArray.Count > 0)
                {
                    string content = "";
                    for (int i = StartIndex; i < EndIndex; i++)
                    {
                        Point pt = (Point)newDrawBezier.pointArray[i];
                        if (content.Length > 0)
                        {
                            content = content + ";" + pt.X.ToString() + "," + pt.Y.ToString();
                        }
                        else
                        {
                            content = pt.X.ToString() + "," + pt.Y.ToString();
                        }

                    }

                    drawArea.DrawObjectInRemotePCEventCall(content + "|Bezier", newDrawBezier.ID);
                }
            }
        }

        /// <summary>
        /// Rebuilds a curve from a message of semicolon-separated x,y pairs. An entry with fewer
        /// than two parts or a non-integer coordinate is skipped, and a message with no valid point
        /// is ignored.
        /// </summary>
        public override void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID)
        {
            string[] arr = msg.Split(';');
            ArrayList Points = new ArrayList();
            foreach (string ptString in arr)
            {
                string[] coordinates = ptString.Split(',');
                if (coordinates.Length < 2)
                    continue;
                int x;
                int y;
                if (!int.TryParse(coordinates[0], out x) || !int.TryParse(coordinates[1], out y))
                    continue;

                Points.Add(new Point(x, y));
            }

            if (Points.Count == 0) return;
            // A message holds the whole curve. Unless a new command or another curve's ID comes,
            // it replaces the current curve's points and its history entry is updated.
            if (drawArea.IsNewCommand || (newDrawBezier != null && newDrawBezier.RemoteID != ObjectID))
                this.newDrawBezier = null;

            if (this.newDrawBezier == null)
            {
                if (drawArea.PenType == DrawingPens.PenType.Generic)
                {
                    // A new remote curve takes the line settings or the PenType just as a local
                    // curve does. It is added with AddNewObject1, recorded as a CommandAdd in
                    // history, and keeps the sender's ID in RemoteID so that later messages update
                    // it.
                    newDrawBezier = new DrawBezier(Points, drawArea.LineColor,
                        drawArea.LineWidth);
                    newDrawBezier.RemoteID = ObjectID;

                    this.AddNewObject1(drawArea, newDrawBezier);
                    drawArea.AddCommandToHistory(new CommandAdd(newDrawBezier));
                    newDrawBezier.Invalidate();
                    drawArea.Refresh();

                }
                else
                {
                    newDrawBezier = new DrawBezier(Points, drawArea.PenType);
                    newDrawBezier.RemoteID = ObjectID;
                    this.AddNewObject1(drawArea, newDrawBezier);
                    drawArea.AddCommandToHistory(new CommandAdd(newDrawBezier));
                    newDrawBezier.Invalidate();
                    drawArea.Refresh();
                }
                drawArea.IsNewCommand = false;
            }
            else
            {
                newDrawBezier.pointArray.Clear();
                newDrawBezier.AddPointArray(Points);
                drawArea.UpdateCommandHistory(new CommandAdd(newDrawBezier));
                newDrawBezier.Invalidate();
                drawArea.Refresh();
            }
        }
      
	} 
 
}
