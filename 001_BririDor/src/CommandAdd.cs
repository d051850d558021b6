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
			// Undo removes the last object added to the active layer. It depends on the active
			// layer being unchanged and nothing added since.
			list[list.ActiveLayerIndex].Graphics.DeleteLastAddedObject();
		}

        public override void Undo(Layers list, int Id)
        {
            list[list.ActiveLayerIndex].Graphics.DeleteLastAddedObject();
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
