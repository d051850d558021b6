using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BririDor.Equation;

namespace BririDor
{
	/// <summary>
	/// Base of every shape on the board: its look, its identity on the board and towards the
	/// remote peer, its handles, and its part of a saved drawing.
	/// </summary>
	[Serializable]
	public abstract class DrawObject
	{
		// Keys end with the layer's order number and the object's index, e.g. "Color0-3".
		private const string entryColor = "Color";
		private const string entryPenWidth = "PenWidth";
		private const string entryPenType = "PenType";
		private const string entryFillColor = "FillColor";
		private const string entryFilled = "Filled";
		private const string entryID = "ID";
		private const string entryRemoteID = "RemoteID";
		private const string entryRotation = "Rotation";

		private Color color = Color.Black;
		private Color fillColor = Color.White;
		private int penWidth = 1;
		private List<FormulaObject> formulaObjectList = new List<FormulaObject>();

		// Hit-test area built by CreateObjects and dropped by Invalidate.
		[NonSerialized]
		public GraphicsPath AreaPath;
		[NonSerialized]
		public Region AreaRegion;

		public Color Color { get { return color; } set { color = value; } }
		public Color FillColor { get { return fillColor; } set { fillColor = value; } }
		public bool Filled { get; set; }
		public int PenWidth { get { return penWidth; } set { penWidth = value; } }
		public Pen DrawPen { get; set; }
		public DrawingPens.PenType PenType { get; set; }
		public int ID { get; set; }
		public int RemoteID { get; set; }
		public bool Selected { get; set; }
		public bool Dirty { get; set; }
		public int ZOrder { get; set; }
		public Point Center { get; set; }
		public string TipText { get; set; }
		public float Rotation { get; set; }
		public Rectangle NormalizeRectangle { get; set; }
		public bool IsDialogText { get; set; }
		public int DialogTextID { get; set; }
		public bool IsDialogTextAdded { get; set; }
		public List<FormulaObject> FormulaObjectList { get { return formulaObjectList; } set { formulaObjectList = value; } }
		public Point FormulaLocation { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }

		public abstract DrawObject Clone();

		public virtual void Draw(Graphics g)
		{
		}

		public virtual int HandleCount
		{
			get { return 0; }
		}

		public virtual int ConnectionCount
		{
			get { return 0; }
		}

		public virtual Point GetConnection(int connectionNumber)
		{
			return Point.Empty;
		}

		public virtual Point GetHandle(int handleNumber)
		{
			return Point.Empty;
		}

		public Rectangle GetHandleRectangle(int handleNumber)
		{
			Point point = GetHandle(handleNumber);
			return new Rectangle(point.X - 3, point.Y - 3, 7, 7);
		}

		// -1: missed, 0: the object, 1..HandleCount: a handle of a selected object
		public virtual int HitTest(Point point)
		{
			if (Selected)
			{
				for (int i = 1; i <= HandleCount; i++)
				{
					if (GetHandleRectangle(i).Contains(point))
						return i;
				}
			}
			return PointInObject(point) ? 0 : -1;
		}

		protected virtual bool PointInObject(Point point)
		{
			return false;
		}

		public virtual Cursor GetHandleCursor(int handleNumber)
		{
			return Cursors.Default;
		}

		public virtual void MoveHandleTo(Point point, int handleNumber)
		{
		}

		public virtual bool IntersectsWith(Rectangle rectangle)
		{
			return false;
		}

		public virtual void Move(int deltaX, int deltaY)
		{
		}

		public virtual void Normalize()
		{
		}

		public void DrawTracker(Graphics g)
		{
			if (!Selected)
				return;
			using (SolidBrush brush = new SolidBrush(Color.Black))
			{
				for (int i = 1; i <= HandleCount; i++)
					g.FillRectangle(brush, GetHandleRectangle(i));
			}
		}

		public virtual void Dump()
		{
			System.Diagnostics.Trace.WriteLine(GetType().Name + " ID = " + ID.ToString(CultureInfo.InvariantCulture)
				+ ", RemoteID = " + RemoteID.ToString(CultureInfo.InvariantCulture) + ", Selected = " + Selected);
		}

		// Drops the hit-test area after a change of shape; the next test builds it again.
		public void Invalidate()
		{
			if (AreaPath != null)
			{
				AreaPath.Dispose();
				AreaPath = null;
			}
			if (AreaRegion != null)
			{
				AreaRegion.Dispose();
				AreaRegion = null;
			}
		}

		protected virtual void CreateObjects()
		{
		}

		protected void Initialize()
		{
			Invalidate();
		}

		// The pen the object draws with: its own DrawPen when it has one, else Color and PenWidth.
		protected Pen CreatePen()
		{
			return DrawPen == null ? new Pen(Color, PenWidth) : (Pen)DrawPen.Clone();
		}

		// Copies the shared fields into a clone; the clone keeps the ID, so undo and redo find it.
		protected void FillDrawObjectFields(DrawObject drawObject)
		{
			drawObject.color = color;
			drawObject.fillColor = fillColor;
			drawObject.Filled = Filled;
			drawObject.penWidth = penWidth;
			drawObject.DrawPen = DrawPen;
			drawObject.PenType = PenType;
			drawObject.ID = ID;
			drawObject.RemoteID = RemoteID;
			drawObject.ZOrder = ZOrder;
			drawObject.Center = Center;
			drawObject.TipText = TipText;
			drawObject.Rotation = Rotation;
			drawObject.NormalizeRectangle = NormalizeRectangle;
			drawObject.IsDialogText = IsDialogText;
			drawObject.DialogTextID = DialogTextID;
			drawObject.IsDialogTextAdded = IsDialogTextAdded;
			drawObject.formulaObjectList = formulaObjectList;
			drawObject.FormulaLocation = FormulaLocation;
			drawObject.Width = Width;
			drawObject.Height = Height;
		}

		protected static string Key(string entry, int orderNumber, int objectIndex)
		{
			return String.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", entry, orderNumber, objectIndex);
		}

		public virtual void SaveToStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			info.AddValue(Key(entryColor, orderNumber, objectIndex), color.ToArgb());
			info.AddValue(Key(entryPenWidth, orderNumber, objectIndex), penWidth);
			info.AddValue(Key(entryPenType, orderNumber, objectIndex), (int)PenType);
			info.AddValue(Key(entryFillColor, orderNumber, objectIndex), fillColor.ToArgb());
			info.AddValue(Key(entryFilled, orderNumber, objectIndex), Filled);
			info.AddValue(Key(entryID, orderNumber, objectIndex), ID);
			info.AddValue(Key(entryRemoteID, orderNumber, objectIndex), RemoteID);
			info.AddValue(Key(entryRotation, orderNumber, objectIndex), Rotation);
		}

		public virtual void LoadFromStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
			color = Color.FromArgb(info.GetInt32(Key(entryColor, orderNumber, objectIndex)));
			penWidth = info.GetInt32(Key(entryPenWidth, orderNumber, objectIndex));
			PenType = (DrawingPens.PenType)info.GetInt32(Key(entryPenType, orderNumber, objectIndex));
			if (PenType != DrawingPens.PenType.Generic)
				DrawPen = DrawingPens.SetCurrentPen(PenType);
			fillColor = Color.FromArgb(info.GetInt32(Key(entryFillColor, orderNumber, objectIndex)));
			Filled = info.GetBoolean(Key(entryFilled, orderNumber, objectIndex));
			ID = info.GetInt32(Key(entryID, orderNumber, objectIndex));
			RemoteID = info.GetInt32(Key(entryRemoteID, orderNumber, objectIndex));
			Rotation = info.GetSingle(Key(entryRotation, orderNumber, objectIndex));
			Invalidate();
		}
	}
}
