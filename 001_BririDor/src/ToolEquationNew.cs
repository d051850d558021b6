/*
 * Places a formula image. Mouse down and mouse move do nothing. A local mouse up asks the draw
 * area to position the formula window, and PlaceFormula later adds a bordered DrawImage there. The
 * image is filled from the draw area's current image, sized, stored in the undo history, and its
 * object ID is returned.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace BririDor
{
	/// <summary>
	/// Tool that places a formula image.
	/// </summary>
	internal class ToolEquationNew : ToolObject
	{
		/// <summary>
		/// Set before PlaceFormula is called, which copies it into the new image's RemoteID.
		/// </summary>
		public int RemoteImageID;

		public ToolEquationNew()
		{ 
			Cursor = new Cursor(GetType(), "Rectangle.cur");
		}

		public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e)
		{

		}

		public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
		{

		}
	

		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
		{
			if (drawArea.IsLocalEvent)
			{
				drawArea.FormulaWindowPositionEventCall(e);
			}
			base.OnMouseUp (drawArea, e);
		}


		public override int PlaceFormula(DrawArea drawArea, Point p, int width, int height)
		{
			int activeLayerIndex = drawArea.TheLayers.ActiveLayerIndex;

			// The final argument gives a border width of 2.
			DrawImage newImage  = new DrawImage(p.X, p.Y,  drawArea.IsEquationBorderStrock , drawArea.FormulaBorderColor, 2);
		
			drawArea.FormulaObjectID  = AddNewObject1(drawArea,newImage);
			newImage.RemoteID  = RemoteImageID ;

			if(drawArea.IsLocalEvent)
			{
				// The new ID is reported only for local events, so remote placements do not echo
				// it back.
				drawArea.FormulaWindowIDSetEventCall(drawArea.FormulaObjectID.ToString() );
			}
	
			((DrawImage)drawArea.TheLayers[activeLayerIndex].Graphics[0]).TheImage = drawArea.CartoonImag;
			((DrawImage)drawArea.TheLayers[activeLayerIndex].Graphics[0]).SetRectangle(p.X, p.Y, width, height);
			((DrawImage)drawArea.TheLayers[activeLayerIndex].Graphics[0]).ResizeImage(width,height);
			// Graphics[0] is taken as the image just added, since GraphicsList.Add puts new
			// objects at index 0.
			drawArea.Refresh();

			drawArea.AddCommandToHistory( new CommandAdd(drawArea.TheLayers[activeLayerIndex].Graphics[0]) );

			return drawArea.FormulaObjectID;
		}

	
	}
}
