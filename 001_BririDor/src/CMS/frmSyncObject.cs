/*
 * Lets the user choose which kinds of drawing objects to sync for a DrawArea, then passes that
 * choice to SyncDrawObjects. When the form loads, every type checkbox is disabled, and only the
 * kinds found in the active layer's graphics list are enabled again. Clicking Sync turns the
 * checked boxes into a string of "@"-prefixed tokens and passes it, with the draw area, to
 * SyncNow. A completion message follows. The draw area must be supplied through the DrawArea
 * constructor before the form loads, because loading reads its layers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Management;
using System.Resources;
using System.Windows.Forms;

namespace BririDor.CMS
{
    internal partial class frmSyncObject : Form
    {
        /// <summary>
        /// Draw area whose active layer decides which checkboxes are enabled and which is handed to
        /// SyncNow; stays null when the parameterless constructor is used.
        /// </summary>
        DrawArea _drawArea = null;

        public frmSyncObject()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Use this constructor whenever the form will be shown, since the Load handler
        /// dereferences the stored draw area.
        /// </summary>
        public frmSyncObject(DrawArea drawArea)
        {
            InitializeComponent();

            _drawArea = drawArea;
        }

        private void btnSync_Click(object sender, EventArgs e)
        {
            // Each checked box appends a space followed by its token, so the result begins with a
            // space. For example, Line and Ellipse checked gives " @Line @Ellipse". With nothing
            // checked the string stays empty and is still passed on.
            string syncObjects = "";

            // The checks run in a fixed order, and that order sets the token order: Line,
            // Rectangle, Ellipse, Pentagon, PolyLine, and so on down to Image. Only Checked is
            // read here, not Enabled.
            if (chkLine.Checked == true)
            {
                syncObjects = syncObjects + " @Line";
            }

            if (chkRectangle.Checked == true)
            {
                syncObjects = syncObjects + " @Rectangle";
            }

            if (chkEllipse.Checked == true)
            {
                syncObjects = syncObjects + " @Ellipse";
            }

            if (chkPentagon.Checked == true)
            {
                syncObjects = syncObjects + " @Pentagon";
            }

            if (chkPolyLine.Checked == true)
            {
                syncObjects = syncObjects + " @PolyLine";
            }

            if (chkHexagon.Checked == true)
            {
                syncObjects = syncObjects + " @Hexagon";
            }

            if (chkOctagon.Checked == true)
            {
                syncObjects = syncObjects + " @Octagon";
            }

            if (chkTriangle.Checked == true)
            {
                syncObjects = syncObjects + " @Triangle";
            }

            if (chkCylinder.Checked == true)
            {
                syncObjects = syncObjects + " @Cylinder";
            }

            if (chkCube.Checked == true)
            {
                syncObjects = syncObjects + " @Cube";
            }

            if (chkStar.Checked == true)
            {
                syncObjects = syncObjects + " @Star";
            }

            if (chkLeftArrow.Checked == true)
            {
                syncObjects = syncObjects + " @LeftArrow";
            }

            if (chkRightArrow.Checked == true)
            {
                syncObjects = syncObjects + " @RightArrow";
            }

            if (chkUpArrow.Checked == true)
            {
                syncObjects = syncObjects + " @UpArrow";
            }

            if (chkDownArrow.Checked == true)
            {
                syncObjects = syncObjects + " @DownArrow";
            }

            if (chkDiamond.Checked == true)
            {
                syncObjects = syncObjects + " @Diamond";
            }

            if (chkFourSideStar.Checked == true)
            {
                syncObjects = syncObjects + " @FourSideStar";
            }

            if (chkBezier.Checked == true)
            {
                syncObjects = syncObjects + " @Bezier";
            }

            if (chkFreeHand.Checked == true)
            {
                // The Free Hand box is paired with DrawPolygon in SelectAll, so it contributes the
                // Polygon token rather than a name matching its caption.
                syncObjects = syncObjects + " @Polygon";
            }

            if (chkImage.Checked == true)
            {
                syncObjects = syncObjects + " @Image";
            }


            // A new SyncDrawObjects is created on each click, and it receives the same draw area
            // this form was built with.
            SyncDrawObjects syncObjs = new SyncDrawObjects();
            syncObjs.SyncNow(_drawArea, syncObjects);

            // Shown once SyncNow returns; if SyncNow throws, this line is not reached.
            MessageBox.Show("Sync completed successfully", "BririDor");
        }

        private void frmSyncObject_Load(object sender, EventArgs e)
        {
            // Sets the enabled state from the active layer's contents before the Select All box is
            // switched on.
            SelectAll();
            // The designer leaves this box unchecked and hidden, so setting it true raises
            // CheckedChanged, which runs SelectAll a second time.
            chkSelectAll.Checked = true;
        }

        /// <summary>
        /// Despite its name, this changes only Enabled, never Checked. It first disables all twenty
        /// type boxes, then enables the box for each object type present in the active layer. A
        /// layer holding two rectangles and one star ends with only Rectangle and Star enabled. An
        /// empty layer leaves every box disabled.
        /// </summary>
        private void SelectAll()
        {
            DisableAll();

            // Only the active layer is scanned; objects on other layers do not enable any box.
            int selectedLayer = _drawArea.TheLayers.ActiveLayerIndex;
            GraphicsList gList = _drawArea.TheLayers[selectedLayer].Graphics;

            int itemCount = gList.Count;

            for (int i = 0; i < itemCount; i++)
            {
                DrawObject selectedGraphic = gList[i];
               
                // GetType() is compared exactly, so an instance of a subclass of DrawLine would
                // not enable the Line box. The same holds for each test below.
                if (selectedGraphic.GetType() == typeof(DrawLine))
                {
                    chkLine.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawRectangle))
                {
                    chkRectangle.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawEllipse))
                {
                    chkEllipse.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawPentagon))
                {
                    chkPentagon.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawPolyLine))
                {
                    chkPolyLine.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawBezier))
                {
                    chkBezier.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawHexagon))
                {
                    chkHexagon.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawOctagon))
                {
                    chkOctagon.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawTriangle))
                {
                    chkTriangle.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawCylinder))
                {
                    chkCylinder.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawCube))
                {
                    chkCube.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawStar))
                {
                    chkStar.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawLeftArrow))
                {
                    chkLeftArrow.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawRightArrow))
                {
                    chkRightArrow.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawUpArrow))
                {
                    chkUpArrow.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawDownArrow))
                {
                    chkDownArrow.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawDiamond))
                {
                    chkDiamond.Enabled = true;
                }
                // DrawStar1 objects enable the Four Side Star box.
                if (selectedGraphic.GetType() == typeof(DrawStar1))
                {
                    chkFourSideStar.Enabled = true;
                }
                // DrawPolygon objects enable the Free Hand box, matching the Polygon token built
                // in btnSync_Click.
                if (selectedGraphic.GetType() == typeof(DrawPolygon))
                {
                    chkFreeHand.Enabled = true;
                }
                if (selectedGraphic.GetType() == typeof(DrawImage))
                {
                    chkImage.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Clears Checked on all twenty type boxes but leaves their Enabled state as SelectAll set
        /// it.
        /// </summary>
        private void UnselectAll()
        {
            chkLine.Checked = false;
            chkRectangle.Checked = false;
            chkEllipse.Checked = false;
            chkPolyLine.Checked = false;
            chkPentagon.Checked = false;
            chkHexagon.Checked = false;
            chkOctagon.Checked = false;
            chkTriangle.Checked = false;
            chkCylinder.Checked = false;
            chkCube.Checked = false;
            chkStar.Checked = false;
            chkLeftArrow.Checked = false;
            chkRightArrow.Checked = false;
            chkUpArrow.Checked = false;
            chkDownArrow.Checked = false;
            chkDiamond.Checked = false;
            chkFourSideStar.Checked = false;
            chkBezier.Checked = false;
            chkFreeHand.Checked = false;
            chkImage.Checked = false;
        }

        /// <summary>
        /// Runs from the Load handler's assignment. Because chkSelectAll is hidden, that assignment
        /// is the only trigger in the code shown here.
        /// </summary>
        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (chkSelectAll.Checked == true)
            {
                SelectAll();
            }
            else
            {
                UnselectAll();
            }
        }

        private void EnableAll()
        {
            chkLine.Enabled = true;
            chkRectangle.Enabled = true;
            chkEllipse.Enabled = true;
            chkPolyLine.Enabled = true;
            chkPentagon.Enabled = true;
            chkHexagon.Enabled = true;
            chkOctagon.Enabled = true;
            chkTriangle.Enabled = true;
            chkCylinder.Enabled = true;
            chkCube.Enabled = true;
            chkStar.Enabled = true;
            chkLeftArrow.Enabled = true;
            chkRightArrow.Enabled = true;
            chkUpArrow.Enabled = true;
            chkDownArrow.Enabled = true;
            chkDiamond.Enabled = true;
            chkFourSideStar.Enabled = true;
        }

        /// <summary>
        /// Disables the twenty type boxes. chkSelectAll and the two buttons are left alone, so the
        /// Sync and Close buttons stay usable.
        /// </summary>
        private void DisableAll()
        {
            chkLine.Enabled = false;
            chkRectangle.Enabled = false;
            chkEllipse.Enabled = false;
            chkPolyLine.Enabled = false;
            chkPentagon.Enabled = false;
            chkHexagon.Enabled = false;
            chkOctagon.Enabled = false;
            chkTriangle.Enabled = false;
            chkCylinder.Enabled = false;
            chkCube.Enabled = false;
            chkStar.Enabled = false;
            chkLeftArrow.Enabled = false;
            chkRightArrow.Enabled = false;
            chkUpArrow.Enabled = false;
            chkDownArrow.Enabled = false;
            chkDiamond.Enabled = false;
            chkFourSideStar.Enabled = false;
            chkBezier.Enabled = false;
            chkFreeHand.Enabled = false;
            chkImage.Enabled = false;
        }

        /// <summary>
        /// Closing the form keeps no state; a new instance rebuilds the enabled boxes from the
        /// layer again.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
