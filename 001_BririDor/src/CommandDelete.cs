using System.Collections.Generic;

namespace BririDor
{
    /// <summary>
    /// Undoable deletion of the selected objects on whichever layer is active when Undo or Redo
    /// runs, not the layer active at construction.
    /// </summary>
    class CommandDelete : Command
    {
        List<DrawObject> cloneList;

        //create copies of the objects that will be deleted
        public CommandDelete(Layers list)
        {
            cloneList = new List<DrawObject>();

            // Must be built before the selection is deleted, because it copies the current
            // selection.
            foreach (DrawObject a in list[list.ActiveLayerIndex].Graphics.Selection)
            {
                // Redo finds layer objects by ID, so each copy must carry the ID of its source
                // object.
                cloneList.Add(a.Clone());
            }
        }

        //undo deleted objects
        public override void Undo(Layers list)
        {
            //unselect all the objects in the select list
            list[list.ActiveLayerIndex].Graphics.UnselectAll();

            //add back all the objects onto our draw page
            foreach (DrawObject a in cloneList)
            {
                // The stored copies themselves go back onto the layer, so a later Redo removes
                // these same instances by ID.
                list[list.ActiveLayerIndex].Graphics.Add(a);
            }
        }

        //undo deleted objects
        public override void Undo(Layers list,int Id)
        {
            //unselect all the objects in the select list
            list[list.ActiveLayerIndex].Graphics.UnselectAll();

            //add back all the objects onto our draw page
            foreach (DrawObject a in cloneList)
            {
                // Id is not used; this behaves exactly like Undo(Layers).
                list[list.ActiveLayerIndex].Graphics.Add(a);
            }
        }

        //redo deleted objects
        public override void Redo(Layers list)
        {
                //remove all objects that were in cloneList
                int countList = list[list.ActiveLayerIndex].Graphics.Count;

                // Walk backwards so RemoveAt(i) does not shift the objects still to be visited.
                for (int i = countList - 1; i >= 0; i--)
                {
                    bool removeObject = false;
                    DrawObject drawObject = list[list.ActiveLayerIndex].Graphics[i];

                    //see if this is in our clone list
                    foreach (DrawObject temp in cloneList)
                    {
                        // Match by ID, not by reference, since the layer may hold different
                        // instances than the copies.
                        if (drawObject.ID == temp.ID)
                        {
                            removeObject = true;
                            break;
                        }
                    }

                    if (removeObject)
                    {
                        list[list.ActiveLayerIndex].Graphics.RemoveAt(i);
                    }
                }
        }

         //redo deleted objects
        public override void Redo(Layers list,int Id)
        {
                //remove all objects that were in cloneList
                int countList = list[list.ActiveLayerIndex].Graphics.Count;

                // Id is not used; this behaves exactly like Redo(Layers).
                for (int i = countList - 1; i >= 0; i--)
                {
                    bool removeObject = false;
                    DrawObject  drawObject = list[list.ActiveLayerIndex].Graphics[i];

                    //see if this is in our clone list
                    foreach (DrawObject temp in cloneList)
                    {
                        if (drawObject.ID == temp.ID)
                        {
                            removeObject = true;
                            break;
                        }
                    }

                    if (removeObject)
                    {
                        list[list.ActiveLayerIndex].Graphics.RemoveAt(i);
                    }
                }
        }

        public override void RedoDialog(Layers list, DrawObject drawObject1)
        {
            
        }
    }
}
