using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace BririDor
{
	//iCommand Pattern
	internal class CommandAdd : Command
	{
		//constructor
		public CommandAdd(DrawObject drawObject)
		{
            // A null argument leaves drawObject null, and Redo would then add null.
            if (drawObject != null)
            {
                // The command stores a clone, so later changes to the caller's object do not alter
                // what Redo re-adds.
                this.drawObject = drawObject.Clone();
            }
		}

		public override void Undo(Layers list)
		{
			// Undo removes the object this step added, found by its ID on the active layer
			// (an undone delete puts objects back on top, so it need not be the first); a speech
			// bubble takes its text with it.
			GraphicsList graphics = list[list.ActiveLayerIndex].Graphics;
			DrawObject added = graphics.GetObjectByID(drawObject.ID);
			if (added is DrawDialog)
				graphics.Delete(added.DialogTextID);
			graphics.Delete(drawObject.ID);
		}

        public override void Undo(Layers list, int Id)
        {
            Undo(list);
        }

        public override void Redo(Layers list)
		{
			list[list.ActiveLayerIndex].Graphics.UnselectAll();
			list[list.ActiveLayerIndex].Graphics.Add(this.drawObject);
		}

        public override void  Redo(Layers list, int Id)
		{
			list[list.ActiveLayerIndex].Graphics.UnselectAll();
			list[list.ActiveLayerIndex].Graphics.Add(this.drawObject);
		}

        public override void RedoDialog(Layers list, DrawObject drawObject1)
        {
            list[list.ActiveLayerIndex].Graphics.UnselectAll();
            // The stored object is added first and drawObject1 after it, so one Undo removes only
            // drawObject1.
            list[list.ActiveLayerIndex].Graphics.Add(drawObject);
            list[list.ActiveLayerIndex].Graphics.Add(drawObject1);
        }


	}
}
