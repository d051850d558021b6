using System.Collections.Generic;

namespace BririDor
{
	/// <summary>
	/// One undoable step on the board's layers.
	/// </summary>
	internal abstract class Command
	{
		// The object the step added; UndoManager matches history entries by its ID.
		internal DrawObject drawObject;

		public abstract void Undo(Layers list);
		public abstract void Undo(Layers list, int Id);
		public abstract void Redo(Layers list);
		public abstract void Redo(Layers list, int Id);
		public abstract void RedoDialog(Layers list, DrawObject drawObject);
	}

	/// <summary>
	/// Move or resize of the selected objects: copies of them before and after, put back by ID.
	/// </summary>
	internal class CommandChangeState : Command
	{
		List<DrawObject> listBefore;
		List<DrawObject> listAfter;
		int layerIndex;

		public CommandChangeState(Layers list)
		{
			layerIndex = list.ActiveLayerIndex;
			listBefore = CopySelection(list);
		}

		// Called once the change is done.
		public void NewState(Layers list)
		{
			listAfter = CopySelection(list);
		}

		List<DrawObject> CopySelection(Layers list)
		{
			List<DrawObject> copies = new List<DrawObject>();
			foreach (DrawObject o in list[layerIndex].Graphics.Selection)
				copies.Add(o.Clone());
			return copies;
		}

		void PutBack(Layers list, List<DrawObject> state)
		{
			GraphicsList graphics = list[layerIndex].Graphics;
			for (int i = 0; i < graphics.Count; i++)
			{
				foreach (DrawObject o in state)
				{
					if (o.ID == graphics[i].ID)
					{
						graphics.Replace(i, o.Clone());
						break;
					}
				}
			}
		}

		public override void Undo(Layers list) { PutBack(list, listBefore); }
		public override void Undo(Layers list, int Id) { Undo(list); }
		public override void Redo(Layers list) { PutBack(list, listAfter); }
		public override void Redo(Layers list, int Id) { Redo(list); }
		public override void RedoDialog(Layers list, DrawObject drawObject) { }
	}

	/// <summary>
	/// The board's undo history: entries up to nextUndo are done, the ones after it can be redone.
	/// </summary>
	internal class UndoManager
	{
		Layers layers;
		List<Command> history = new List<Command>();
		int nextUndo = -1;

		public UndoManager(Layers layers)
		{
			this.layers = layers;
		}

		public bool CanUndo
		{
			get { return nextUndo >= 0; }
		}

		public bool CanRedo
		{
			get { return nextUndo < history.Count - 1; }
		}

		public void ClearHistory()
		{
			history.Clear();
			nextUndo = -1;
		}

		// A new step drops the steps that were undone.
		public void AddCommandToHistory(Command command)
		{
			history.RemoveRange(nextUndo + 1, history.Count - nextUndo - 1);
			history.Add(command);
			nextUndo = history.Count - 1;
		}

		// Replaces the last step, so an object built over several clicks stays one step.
		public void UpdateCommandToHistory(Command command)
		{
			if (nextUndo < 0)
			{
				AddCommandToHistory(command);
				return;
			}
			history.RemoveRange(nextUndo + 1, history.Count - nextUndo - 1);
			history[nextUndo] = command;
		}

		public bool CheckLastCommandID(int ID)
		{
			return nextUndo >= 0 && history[nextUndo].drawObject != null && history[nextUndo].drawObject.ID == ID;
		}

		public void Undo()
		{
			if (!CanUndo)
				return;
			history[nextUndo].Undo(layers);
			nextUndo--;
		}

		public void Redo()
		{
			if (!CanRedo)
				return;
			nextUndo++;
			history[nextUndo].Redo(layers);
		}

		public void RemoveFromHistory(int ID)
		{
			for (int i = history.Count - 1; i >= 0; i--)
			{
				if (history[i].drawObject != null && history[i].drawObject.ID == ID)
				{
					history.RemoveAt(i);
					if (i <= nextUndo)
						nextUndo--;
				}
			}
		}
	}
}
