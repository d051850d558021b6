using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BririDor
{
    /*=====================MyToolSelector CLASS=========================*/
    class ToolRecSelector : ToolObject
    {
        #region SelectionMode enum

        /// <summary>
        /// The SelectionMode enum is used to identify which "mode" the
        /// selection tool is using to select objects.
        /// No drag has begun in None.
        /// Dragging from a blank section of the screen does a NetSelection.
        /// Clicking on an object and dragging will Move that object.
        /// Clicking on a handle and dragging will Resize the object by that handle.
        /// </summary>
        private enum SelectionMode
        {
            None,
            NetSelection,
            Move,
            Size
        }

        #endregion

        #region Fields

        Point lastPoint = new Point(0, 0);
        Point startPoint = new Point(0, 0);
        ToolTip toolTip = new ToolTip();
        SelectionMode selectMode;
        DrawObject resizedObject = null;
        int resizedObjectHandle;
        CommandChangeState commandChangeState = null;
        bool wasMove=false;
        bool IsAskedForFormulaEdit = false;

        #endregion Fields


        #region Events
        #endregion Events

        #region Methods

        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
        {
            // Every press starts a rectangle selection; the Move and Size modes are never entered
            // here.
            commandChangeState = null;
            // first clear the flags
            this.wasMove = false;
            this.selectMode = SelectionMode.NetSelection;

            //convert backpoint
            Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));
            lastPoint.X = backPoint.X;
            lastPoint.Y = backPoint.Y;
            startPoint.X = backPoint.X;
            startPoint.Y = backPoint.Y;

            // Right here we are getting ready to do a NetSelection which 
            // we show by handled resetting the changing the netselection 
            // to handle whatever the new point we have clicked on is.
            // For simple netselection the top left and the bottom right 
            // are the same point.
            drawArea.DrawRecSelRectangle = true;
            drawArea.Cursor = Cursors.Default;

            // Mouse capture keeps move and up events coming when the pointer leaves the area
            // during the drag.
            drawArea.Capture = true;

            // At the moment of the press the start and last points are the same, so the rectangle
            // has no size.
            drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
            drawArea.Refresh();
        }



        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {


            Point backPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));
            int layerIndex = drawArea.TheLayers.ActiveLayerIndex;

            if (backPoint != null)
            {
                wasMove = true;
            }

            // Only a drag with the left button held changes the selection rectangle.
            if (e.Button != MouseButtons.Left) return;

            int deltaX = (backPoint.X) - lastPoint.X;
            int deltaY = (backPoint.Y) - lastPoint.Y;

            lastPoint.X = backPoint.X;
            lastPoint.Y = backPoint.Y;

            drawArea.Cursor = Cursors.Default;

           


            if (selectMode == SelectionMode.NetSelection)
            {
                // The rectangle is normalized so dragging up or left still gives a positive width
                // and height.
                drawArea.NetRectangle = DrawRectangle.GetNormalizedRectangle(startPoint, lastPoint);
                drawArea.Refresh();
            }


        }


        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            int layerIndex = drawArea.TheLayers.ActiveLayerIndex;


            if (selectMode == SelectionMode.NetSelection)
            {
                selectMode = SelectionMode.None;


            }

            drawArea.Capture = false;
            drawArea.Refresh();

            if (drawArea.IsLocalEvent)
            {
                // Only a local mouse up raises the crop-done event, so a selection received from
                // elsewhere does not send it out again.
                drawArea.CropSelectionDoneEventCall("");
            }

            lastPoint = drawArea.BackTrackMouse(new Point(e.X, e.Y));
        }




    }   /*=====================MyToolSelector CLASS=========================*/

        #endregion Methods


}
