/*
 * Holds the drawing objects of one layer in an ArrayList, where index 0 is the front: Draw paints
 * from the last index to the first, so the object at index 0 is painted last and ends up on top.
 * Add inserts at the front and increments the ZOrder of every existing object, while Append adds
 * at the back. Selection queries, deletions and style changes all read each object's Selected
 * flag. Operations that remove, restyle or reorder selected objects set a private dirty flag,
 * which the Dirty property combines with each object's own flag. SaveToStream and LoadFromStream
 * store the list under keys made from an order number, so the same number must be used for both.
 */
using System;
using System.Collections;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace BririDor
{
	/// <summary>
	/// Represents a list of graphics
	/// </summary>
	[Serializable()]
	public class GraphicsList
	{
		/// <summary>
		/// The count key ends with the list's order number, e.g. "ObjectCount0". Type keys add the
		/// object's index in the list, e.g. "ObjectType0-3".
		/// </summary>
		private const string entryCount = "ObjectCount";
		private const string entryType = "ObjectType";
		
		ArrayList graphicsList;
		/// <summary>
		/// Only becomes true once something is found dirty, and the Dirty setter is the only place
		/// that resets it.
		/// </summary>
		private bool _isDirty = false;

		/// <summary>
		/// Gets or sets a value indicating whether the list has unsaved changes
		/// </summary>
		public bool Dirty
		{
			get
			{
				// Once any object is found dirty the flag stays true, so later reads skip the
				// scan.
				if (!_isDirty)
				{
					foreach (DrawObject d in graphicsList)
					{
						if (d.Dirty)
						{
							_isDirty = true;
							break;
						}
					}
				}
				return _isDirty;
			}
			set
			{
				// Assigning this property clears the flag on the list and on every object.
				foreach (DrawObject d in graphicsList)
				{
					d.Dirty = false;
				}
				_isDirty = false;
			}
		}

		/// <summary>
		/// Initializes a new instance of GraphicsList
		/// </summary>
		public GraphicsList()
		{
			graphicsList = new ArrayList();
		}

		public void LoadFromStream(SerializationInfo info,int orderNumber)
		{
			// Loading replaces the list rather than merging into it.
			graphicsList = new ArrayList();  // erase current list
			int count = info.GetInt32(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryCount, orderNumber));
			for (int i=0;i<count;i++)
			{
				string className = info.GetString(string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", entryType, orderNumber, i));
				// Each object is created by reflection from the full type name that SaveToStream
				// wrote, so the type must live in the executing assembly.
				object d = System.Reflection.Assembly.GetExecutingAssembly().CreateInstance(className);
				((DrawObject)d).LoadFromStream(info,orderNumber, i);
				// Objects are appended in stored order, so index 0 stays at the front after a save
				// and load.
				graphicsList.Add(d);
			}
		}

		public void SaveToStream(SerializationInfo info,int orderNumber)
		{
			info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}", entryCount, orderNumber), graphicsList.Count);
			int n = 0;
			foreach (DrawObject d in graphicsList)
			{
				// With orderNumber 0, the third object (n = 2) is written under "ObjectType0-2".
				info.AddValue(string.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", entryType, orderNumber, n), d.GetType().FullName);
				d.SaveToStream(info, orderNumber, n);
				n++;
			}
		}


		/// <summary>
		/// Draws the each object in the list
		/// </summary>
		/// <param name="g">Graphics object to draw to</param>
		public void Draw(Graphics g)
		{
			int gCount = graphicsList.Count;
			// Iterating from the back means index 0 is painted last and sits on top.
			for (int i=gCount-1;i>=0;i--)
			{
				DrawObject drawObject =  (DrawObject) graphicsList[i];
				if (drawObject != null)
				{
					if (drawObject.GetType() == typeof(DrawPolygon))
					{
						DrawPolygon newPol = (DrawPolygon)drawObject;
						// A polygon with two or fewer points is drawn without the clip test and
						// never gets a selection tracker, because of the continue.
						if (newPol.pointArray.Count <= 2)
						{
							drawObject.Draw(g);
							continue;
						}
						else
							if (drawObject.IntersectsWith(Rectangle.Round(g.ClipBounds))) 
						{
							drawObject.Draw (g);
						}
						// A selected object's tracker is drawn even when the object itself lies
						// outside the clip bounds.
						if(drawObject.Selected) 
						{
							drawObject.DrawTracker (g);
						}
					}
					else
					{
						if (drawObject.IntersectsWith(Rectangle.Round(g.ClipBounds))) 
						{
							drawObject.Draw (g);
						}
						if(drawObject.Selected) 
						{
							drawObject.DrawTracker (g);
						}
					}
				}
			}
		}

		public bool Clear()
		{
			// consider that list erase is valid command
			bool ret = graphicsList.Count > 0;
			graphicsList.Clear();
			// The dirty flag is set only when something was actually removed.
			if (ret)
			{
				_isDirty = true;
			}
			return ret;
		}


		/// <summary>
		/// Gets the number of objects in the list
		/// </summary>
		public int Count
		{
			get
			{
				return graphicsList.Count;
			}
		}

		/// <summary>
		/// Gets the DrawObject at the specified index
		/// </summary>
		public DrawObject this[int index]
		{
			get
			{
				// Out-of-range indexes return null instead of throwing.
				if (index < 0 || index >= graphicsList.Count)
				{
					return null;
				}
				return (DrawObject) graphicsList[index];
			}
		}

		/// <summary>
		/// Gets the number of the list that are selected
		/// </summary>
		public int SelectionCount
		{
			get
			{
				int count = 0;
				foreach (DrawObject d in graphicsList)
				{
					if (d.Selected)
					{
						count++;
					}
				}
				return count;
			}
		}

		public System.Collections.Generic.IEnumerable<DrawObject> Selection
		{
			get
			{
				foreach (DrawObject o in graphicsList)
				{
					if (o.Selected)
					{
						yield return o;
					}
				}
			}
		}



		/// <summary>
		/// Returns the specifed selected object
		/// </summary>
		public DrawObject GetSelectedObject(int index)
		{
			// The index counts only selected objects, from zero. If the objects at positions 1 and
			// 4 are selected, index 1 returns the one at position 4.
			int count = -1;
			foreach (DrawObject d in graphicsList)
			{
				if (d.Selected)
				{
					count++;
					if (count == index)
					{
						return d;
					}
				}
			}
			return null;
		}

		public DrawObject GetObjectByID(int objectId)
		{
			foreach (DrawObject d in graphicsList)
			{
				// Returns the first match; later objects with the same ID are not reached.
				if(d.ID == objectId)
				{
					return d;
				}
			}
			return null;
		}

		public DrawObject GetObjectByRemoteID(int objectId)
		{
			foreach (DrawObject d in graphicsList)
			{
				if(d.RemoteID == objectId)
				{
					return d;
				}
			}
			return null;
		}


		/// <summary>
		/// Adds a new DrawObject to the current graphics list
		/// </summary>
		/// <param name="obj">DrawObject to add</param>
		public void Add(DrawObject obj)
		{
			// Every existing object moves one step back in ZOrder before the new object takes the
			// front.
			foreach (DrawObject d in graphicsList)
			{
				if (d != null)
				{
					d.ZOrder += 1;
				}
			}
			graphicsList.Insert(0, obj);
		}

		public void Append(DrawObject obj)
		{
			// Adds at the back without changing any ZOrder.
			graphicsList.Add(obj);
		}


		/// <summary>
		/// Selects all objects within the specified rectangle
		/// </summary>
		/// <param name="rectangle">Rectangle to test</param>
		public void SelectInRectangle(Rectangle rectangle)
		{
			// Earlier selections are dropped first, so only objects touching the rectangle end up
			// selected.
			UnselectAll();
			foreach (DrawObject d in graphicsList)
			{
				if (d != null)
				{
					if (d.IntersectsWith(rectangle))
					{
						d.Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// Unselects all objects in the list
		/// </summary>
		public void UnselectAll()
		{
			foreach (DrawObject d in graphicsList)
			{
				if (d != null)
				{
					d.Selected = false;
				}
			}
		}

		public void SelectAll()
		{
			foreach (DrawObject d in graphicsList)
			{
				if (d != null)
				{
					d.Selected = true;
				}
			}
		}

		/// <summary>
		/// Deletes all selected objects
		/// </summary>
		/// <returns>Indicates if anything was deleted</returns>
		public bool DeleteSelection()
		{
			bool ret = false;
			int n = graphicsList.Count;
			// Walking backwards keeps the indexes not yet visited valid after each RemoveAt.
			for (int i=n-1;i>=0;i--)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					graphicsList.RemoveAt (i);
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return ret; 
		}

		public string DeleteSelectionAndRetID()
		{
			bool ret = false;
			string DeletedObjectsID = "";
			int n = graphicsList.Count;
			for (int i=n-1;i>=0;i--)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					// IDs are collected from back to front and joined with ";". Selected IDs 5 at
					// index 0 and 9 at index 2 give "9;5", and the result is empty when nothing
					// was selected.
					if (DeletedObjectsID.Length > 0)
						DeletedObjectsID += ";" + ((DrawObject)graphicsList[i]).ID.ToString();
					else
						DeletedObjectsID = ((DrawObject)graphicsList[i]).ID.ToString();
					graphicsList.RemoveAt (i);
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return DeletedObjectsID; 
		}

		public bool Delete(int ID)
		{
			bool ret = false;
			int n = graphicsList.Count;
			for (int i=n-1;i>=0;i--)
			{
				// Every object with this ID is removed, not just the first.
				if (((DrawObject) graphicsList[i]).ID == ID)
				{
					graphicsList.RemoveAt (i);
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return ret; 
		}

		public void DeleteByIDList(string IDList)
		{
			string[] attr;

			if (IDList == null)
			{
				return;
			}

			attr = IDList.Split(';');

			foreach(string s in attr)
			{ 
				int id;
				// Pieces that do not parse as integers are skipped, so "3;x;7" deletes IDs 3 and
				// 7. This matches the format returned by DeleteSelectionAndRetID.
				if (int.TryParse(s, out id))
				{
					Delete(id);
				}
			}
		}

		public bool DeleteByRemoteID(int RemoteID)
		{
			bool ret = false;
			int n = graphicsList.Count;
			for (int i=n-1;i>=0;i--)
			{
				if (((DrawObject) graphicsList[i]).RemoteID == RemoteID)
				{
					graphicsList.RemoveAt (i);
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return ret; 
		}

		public bool ValidateFillSelection(Color colour)
		{
			bool ret = false;
			int n = graphicsList.Count;
			for (int i=n-1;i>=0;i--)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					DrawObject drawObject = (DrawObject) graphicsList[i];
					// Filling turns the fill on as well as setting its colour.
					drawObject.Filled = true;
					drawObject.FillColor = colour;
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return ret; 
		}

		public bool ValidateLineSelection(Color colour)
		{
			bool ret = false;
			int n = graphicsList.Count;
			for (int i=n-1;i>=0;i--)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					DrawObject drawObject = (DrawObject) graphicsList[i];
					drawObject.Color = colour;
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return ret; 
		}

		public bool ValidateLineWidthSelection(int _width)
		{
			bool ret = false;
			int n = graphicsList.Count;
			for (int i=n-1;i>=0;i--)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					DrawObject drawObject = (DrawObject) graphicsList[i];
					drawObject.PenWidth = _width;
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return ret; 
		}

		public bool ValidateLineTypeSelection(Color colour, DrawingPens.PenType penType, int width)
		{
			bool ret = false;
			int n = graphicsList.Count;
			for (int i = n - 1; i >= 0; i--)
			{
				if (((DrawObject)graphicsList[i]).Selected)
				{
					DrawObject drawObject = (DrawObject)graphicsList[i];
					if (drawObject.DrawPen == null)
						drawObject.DrawPen = new Pen(colour);
					// The pen comes from DrawingPens for the given pen type.
					drawObject.DrawPen = DrawingPens.SetCurrentPen(penType); 
					drawObject.PenWidth = width;
					ret = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
			return ret;
		}

		public void SetSelection()
		{
			bool ret = false;
			int n = graphicsList.Count;
			for (int i=n-1;i>=0;i--)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					DrawObject drawObject = (DrawObject) graphicsList[i];
					drawObject.Selected = true;
				}
			}
			if (ret)
			{
				_isDirty = true;
			}
		} 


		public void DeleteLastAddedObject()
		{
			bool removeMutiPolygon = false;
				if (graphicsList.Count > 1)
				{
					// The object at index 1 is checked before index 0 is removed. If it is a
					// DrawDialog, it slides to index 0 and the second RemoveAt removes it too.
					DrawObject drawObject2 = (DrawObject)graphicsList[1];
					if (drawObject2.GetType() == typeof(DrawDialog))
					{
						removeMutiPolygon = true;
					}
				}
				if (graphicsList.Count > 0)
				{
					graphicsList.RemoveAt (0);
				}
				//remove dialog box and it's point
				if (removeMutiPolygon && graphicsList.Count > 0)
				{
					graphicsList.RemoveAt(0);
				}
		}

		public void Replace(int index, DrawObject obj)
		{
			// An index out of range leaves the list unchanged.
			if (index >= 0 && index < graphicsList.Count)
			{
				graphicsList.RemoveAt(index);
				graphicsList.Insert(index, obj);
			}
		}

		public void RemoveAt(int index)
		{
			// Unlike Replace, this does not check the range, so ArrayList throws for a bad index.
			graphicsList.RemoveAt(index);
		}

		public void Sort()
		{
			System.Collections.Generic.List<DrawObject> newOrderList = new System.Collections.Generic.List<DrawObject>();
			foreach (DrawObject d in graphicsList)
			{
				newOrderList.Add(d);
			}
			// Sorts by ascending ID, so the lowest ID lands at index 0 and is drawn on top.
			// OrderBy is stable, so objects with equal IDs keep their relative order.
			newOrderList = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OrderBy(newOrderList, (DrawObject a) => { return a.ID; }));
			graphicsList.Clear();
			foreach(DrawObject d in newOrderList)
			{
				graphicsList.Add(d);
			}
		}

		public bool MoveSelectionToFront()
		{
			int n;
			int i;
			ArrayList selectList = new ArrayList();
			n = graphicsList.Count;
			i=n-1;
			while (i>=0)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					// Selected objects are collected back to front. For [A, B*, C, D*] this
					// collects [D, B] and leaves [A, C].
					selectList.Add(graphicsList[i]);
					graphicsList.RemoveAt(i);
				}
				i--;
			}
			n = selectList.Count;
			i=0;
			while (i<n)
			{
				// Inserting each one at index 0 restores their relative order: D gives [D, A, C],
				// then B gives [B, D, A, C].
				graphicsList.Insert(0,selectList[i]);
				i++;
			}
			if (n > 0)
			{
				_isDirty = true;
			}
			return n>0;
		}
	
		public bool MoveSelectionToBack()
		{
			int n;
			int i;
			ArrayList selectList = new ArrayList();
			n = graphicsList.Count;
			i=n-1;
			while (i>=0)
			{
				if (((DrawObject) graphicsList[i]).Selected)
				{
					selectList.Add(graphicsList[i]);
					graphicsList.RemoveAt(i);
				}
				i--;
			}
			n = selectList.Count;
			i=n-1;
			while (i>=0)
			{
				// Appending from the end of selectList keeps their relative order: [A, C] becomes
				// [A, C, B, D].
				graphicsList.Add(selectList[i]);
				i--;
			}
			if (n > 0)
			{
				_isDirty = true;
			}
			return n>0;
		}
		
		private GraphicsProperties GetProperties()
		{
			GraphicsProperties properties = new GraphicsProperties();
			return properties;
		}

		private void ApplyProperties()
		{
		}

		public bool ShowPropertiesDialog(IWin32Window parent)
		{
			// Returns false when nothing is selected and true otherwise.
			if (SelectionCount < 1)
			{
				return false;
			}
			GraphicsProperties properties = GetProperties();
			return true;
		}

	}
}
