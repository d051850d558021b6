using System;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor {
	/// <summary>
	/// Base for tools that create a new drawing object on the active layer and drag it with the
	/// mouse.
	/// </summary>
	internal abstract class ToolObject : Tool {
		Cursor cursor;
		protected Cursor Cursor {
			set { cursor = value; }
			get { return cursor; }
		}
		public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e) {
			int ActiveLayer = drawArea.TheLayers.ActiveLayerIndex;
			// Works on Graphics[0] only; the count check keeps an empty layer from throwing.
			if (drawArea.TheLayers[ActiveLayer].Graphics.Count > 0) {
				drawArea.TheLayers[ActiveLayer].Graphics[0].Normalize();
				// Without stroking, the finished object is left with a pen width of 0.
				if (!drawArea.IsStrock) {
					drawArea.TheLayers[ActiveLayer].Graphics[0].PenWidth = 0;
				}
			}
			// Releases the mouse the press captured.
			drawArea.Capture = false;
			drawArea.Refresh();
		}
		/// <summary>
		/// One above the highest object ID on any layer, so IDs stay unique across pages.
		/// </summary>
		internal static int NextObjectID(DrawArea drawArea) {
			int id=0;
			for (int j=0;j<drawArea.TheLayers.Count;j++)
				for (int k=0;k<drawArea.TheLayers[j].Graphics.Count;k++)
					id = Math.Max(id, drawArea.TheLayers[j].Graphics[k].ID);
			return id+1;
		}
		protected void AddNewObject(DrawArea drawArea, DrawObject o) {
			AddNewObject1(drawArea, o);
		}
		/// <summary>
		/// Same as AddNewObject, but returns the ID it assigned so the caller can keep it.
		/// </summary>
		protected int AddNewObject1(DrawArea drawArea, DrawObject o) {
			// get objects from the active layer
			int ActiveLayer = drawArea.TheLayers.ActiveLayerIndex;
			// turn off selection of all current objects
			drawArea.TheLayers[ActiveLayer].Graphics.UnselectAll();
			// leave the new one unselected
			o.Selected = false;
			o.Dirty = true;
			//set ID
			int id=NextObjectID(drawArea);
			o.ID=id;
			// link the new object for tracking in objects lists
			drawArea.TheLayers[ActiveLayer].Graphics.Add(o);
			// No mouse capture here: a press captures the mouse by itself, and an object received
			// from the peer must not take the pointer from the window being clicked.
			//refresh the selection marks
			drawArea.Refresh();
			return id;
		}
	}
}
