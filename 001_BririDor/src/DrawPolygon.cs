using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Runtime.Serialization;
using System.IO;

namespace BririDor
{
    /// <summary>
    /// Implements the DrawObject class to draw a freehand polygon.
    /// </summary>
    public class DrawPolygon1 : DrawLine
    {
        #region Constuctors
        public DrawPolygon1()
        {
            pointArray = new ArrayList();
            LoadCursor();
            this.Initialize();
        }

		/// <summary>
		/// Starts with two points, so a new polygon has a first and a last handle from the outset.
		/// </summary>
		public DrawPolygon1(int x1, int y1, int x2, int y2): base()
		{
			this.pointArray=new ArrayList();
			this.pointArray.Add(new Point(x1, y1));
			this.pointArray.Add(new Point(x2, y2));

			this.LoadCursor();
			this.Initialize();
		}

		public DrawPolygon1(int x1, int y1, int x2, int y2, DrawingPens.PenType p, Color fillColor, bool filled): base()
		{
			this.pointArray=new ArrayList();
			this.pointArray.Add(new Point(x1, y1));
			this.pointArray.Add(new Point(x2, y2));

			this.DrawPen=DrawingPens.SetCurrentPen(p);
			this.PenType = p;
			this.FillColor=fillColor;
			this.Filled=filled;

			this.LoadCursor();
			this.Initialize();

		}

		/// <summary>
		/// DrawPen is not set here. Draw falls back to Color and PenWidth only when DrawPen is
		/// null.
		/// </summary>
		public DrawPolygon1(int x1, int y1, int x2, int y2, Color lineColor, int lineWidth, Color fillColor, bool filled): base()
		{
			this.pointArray=new ArrayList();
			this.pointArray.Add(new Point(x1, y1));
			this.pointArray.Add(new Point(x2, y2));

			this.Color=lineColor;
			this.FillColor=fillColor;
			this.Filled=filled;
			this.PenWidth=lineWidth;

            this.LoadCursor();
            this.Initialize();
       }
		#endregion


        #region Clone
        /// <summary>
        /// Creates a new instance of the DrawObject class.
        /// </summary>
        /// <returns>A new instance of the DrawObject class.</returns>
        public override DrawObject Clone()
        {
            // Point is a value type, so the clone's points are independent of this object's.
            DrawPolygon1 newObject = new DrawPolygon1();
            foreach (Point p in pointArray)
            {
                newObject.pointArray.Add(p);
            }
            FillDrawObjectFields(newObject);
            return newObject;
        }
        #endregion

        #region Draw
        /// <summary>
        /// Draws the DrawObject using the specified Graphics object.
        /// </summary>
        /// <param name="g">The Graphics object to use for drawing.</param>
        public override void Draw(Graphics g)
        {
            // Points are drawn in groups of three; one or two leftover points at the end are not
            // drawn. With 7 points, groups 0-2 and 3-5 are drawn and point 6 is not.
            g.SmoothingMode = SmoothingMode.AntiAlias;
            Pen p;
            if (this.DrawPen == null)
            {
                p = new Pen(Color, PenWidth);
            }
            else
            {
                p = (Pen)DrawPen.Clone();
            }

            int n = this.pointArray.Count / 2;
            Point[] points = new Point[this.pointArray.Count];
            Point[] vertexPoints = new Point[3];

            int indx = 0;
            int segIndx = 1;
            Point lastP2 = new Point();
            Point lastP3 = new Point();

            for (int i = 0; i < this.pointArray.Count; i++)
            {
                Point v = (Point)this.pointArray[i];
                points[i] = v;			// copy pionts for fill area;
                vertexPoints[indx] = (Point)this.pointArray[i];
                indx++;
                if (indx == 3)
                {
                    //draw seg
                    if (segIndx > 1)
                    {
                        // Later groups also take the previous group's last two points, so
                        // consecutive pieces overlap and join without a gap.
                        Point[] pnt = new Point[5];
                        Byte[] bt = new Byte[5];
                        for (int j = 0; j < 5; j++)
                        {
                            // Type 1 is PathPointType.Line, so the path joins its points with
                            // straight segments.
                            bt[j] = 1;
                        }
                        pnt[0] = lastP2;
                        pnt[1] = lastP3;
                        pnt[2] = vertexPoints[0];
                        pnt[3] = vertexPoints[1];
                        pnt[4] = vertexPoints[2];
                        GraphicsPath graphicsPath = new GraphicsPath(pnt, bt);
                        g.DrawPath(p, graphicsPath);
                    }
                    else
                    {
                        // Only the first group is drawn both as a curve and as straight segments.
                        g.DrawCurve(p, vertexPoints);
                        Byte[] bt = new Byte[3];
                        for (int j = 0; j < 3; j++)
                        {
                            bt[j] = 1;
                        }
                        GraphicsPath graphicsPath = new GraphicsPath(vertexPoints, bt);
                        g.DrawPath(p, graphicsPath);
                    }

                    indx = 0;
                    lastP2 = vertexPoints[1];
                    lastP3 = vertexPoints[2];
                    segIndx++;
                    // The pen widens by one per group: the second group is drawn at width 2, the
                    // third at 3, and so on.
                    p = new Pen(Color, segIndx);
                }
            }
            if (p != null)
            {
                p.Dispose();
            }
        }


        public void AddPoint(Point point)
        {
            this.pointArray.Add(point);
        }
        #endregion

        #region HandleCount

        /// <summary>
        /// Returns the number of handles.  Handles are used to 
        /// resize the DrawObject.
        /// </summary>
        /// <value>The number of handles in the DrawObject.</value>
        public override int HandleCount
        {
            // One handle per point. Handle numbers run from 1 to Count.
            get
            {
                return this.pointArray.Count;
            }
        }
        #endregion


        #region GetHandle
        /// <summary>
        /// Returns a Rectangle that owns the handle of the specified number.
        /// </summary>
        /// <param name="handleNumber">The index of the handle you want.</param>
        /// <returns>A Rectangle that owns the handle of the specified number.</returns>
        public override Point GetHandle(int handleNumber)
        {
            // Out-of-range numbers are clamped to 1..Count. With no points the index becomes -1
            // and the ArrayList throws ArgumentOutOfRangeException.
            if (handleNumber < 1)
            {
                handleNumber = 1;
            }

            if (handleNumber > this.pointArray.Count)
            {
                handleNumber = this.pointArray.Count;
            }

            return (Point)this.pointArray[handleNumber - 1];
        }
        #endregion


        #region GetHandleCursor
        /// <summary>
        /// Gets the appropriate cursor to show when the mouse hovers
        /// over the handle of the specified number.
        /// </summary>
        /// <param name="handleNumber">The handle hovered over.</param>
        /// <returns>The handle cursor to be displayed.</returns>
        public override Cursor GetHandleCursor(int handleNumber)
        {
            return this.handleCursor;
        }
        #endregion

        #region MoveHandleTo
        /// <summary>
        /// Moves the specified handle to the specified point.
        /// </summary>
        /// <param name="point">The point to move the handle to.</param>
        /// <param name="handleNumber">The handle to move.</param>
        public override void MoveHandleTo(Point point, int handleNumber)
        {
            // Same clamping, so HandleCount or any larger number moves the last point.
            if (handleNumber < 1)
            {
                handleNumber = 1;
            }

            if (handleNumber > this.pointArray.Count)
            {
                handleNumber = this.pointArray.Count;
            }

            this.pointArray[handleNumber - 1] = point;

            this.Dirty = true;
            Invalidate();
        }
        #endregion


        #region Move
        /// <summary>
        /// Moves the DrawObject by the specified amount.
        /// </summary>
        /// <param name="deltaX">Amount to move the X coordinate.</param>
        /// <param name="deltaY">Amount to move the Y coordinate.</param>
        public override void Move(int deltaX, int deltaY)
        {
            int n;
            n = this.pointArray.Count;
            for (int i = 0; i < n; i++)
            {
                Point p;
                Point p1=(Point)this.pointArray[i];
                p = new Point(p1.X + deltaX,((Point)this.pointArray[i]).Y + deltaY);
                this.pointArray[i] = p;
            }
            this.Dirty = true;
            Invalidate();
        }
        #endregion

        #region Save/LoadFromStream
        /// <summary>
        /// Saves this DrawPolygon's DrawObjects to a 
        /// SerializationInfo object.
        /// </summary>
        /// <param name="info">The SerializationInfo object to write information to.</param>
        /// <param name="orderNumber">The order number of the DrawPolygon in this DrawArea.</param>
        /// <param name="objectIndex">The order number of the current DrawObject.</param>
		public override void SaveToStream(SerializationInfo info, int orderNumber, int objectIndex)
		{
            // Keys must match LoadFromStream exactly. For orderNumber 0, objectIndex 3 and two
            // points, it writes "Length0-3" = 2, then "Point0-3-0" and "Point0-3-1".
            // InvariantCulture keeps the key digits the same on every locale.
            info.AddValue(String.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", entryLength, orderNumber, objectIndex), 
                this.pointArray.Count);
            int i=0;
            foreach (Point item in this.pointArray)
            {
                info.AddValue(String.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}-{3}", entryPoint, orderNumber, objectIndex,i++),
                    item);
            }
			base.SaveToStream(info, orderNumber, objectIndex);
		}

        /// <summary>
        /// Loads this DrawPolygon's DrawObjects from 
        /// a SerializationInfo object.
        /// </summary>
        /// <param name="info">The SerializationInfo to read information from.</param>
        /// <param name="orderNumber">The order number of the DrawPolygon in this DrawArea.</param>
        /// <param name="objectIndex">The order number of the current DrawObject.</param>
		public override void LoadFromStream(SerializationInfo info, int orderNumber,int objectIndex)
		{
            // Points are appended to what pointArray already holds. A missing key makes
            // SerializationInfo throw SerializationException.
            int n = info.GetInt32(String.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}", entryLength, orderNumber, objectIndex));
            for (int i = 0; i < n; i++)
            {
                Point item = (Point)info.GetValue(String.Format(CultureInfo.InvariantCulture, "{0}{1}-{2}-{3}", entryPoint, orderNumber, objectIndex, i), typeof(Point));
                this.pointArray.Add(item);
            }
			base.LoadFromStream(info, orderNumber, objectIndex);
        }
        #endregion

        #region CreateObjects
        /// <summary>
        /// Built once and reused while AreaPath is set. Consecutive points are joined and the
        /// figure is closed, so the region covers the enclosed area. Zero or one point gives a path
        /// with no lines.
        /// </summary>
        protected override void CreateObjects()
        {
            if (AreaPath != null)
                return;

            AreaPath = new GraphicsPath();

            int x1=0, y1=0;
            IEnumerator eLines=this.pointArray.GetEnumerator();
            if (eLines.MoveNext())
            {
                x1=((Point)eLines.Current).X;
                y1 = ((Point)eLines.Current).Y;
            }
            while (eLines.MoveNext())
            {
                int x2, y2;
                x2 = ((Point)eLines.Current).X;
                y2 = ((Point)eLines.Current).Y;

                AreaPath.AddLine(x1, y1, x2, y2);

                x1 = x2;
                y1 = y2;
            }
            AreaPath.CloseFigure();
            AreaRegion = new Region(AreaPath);
        }
        #endregion

        #region LoadCursor
        private void LoadCursor()
        {
            handleCursor = new Cursor(GetType(), "PolyHandle.cur");
        }
        #endregion

        #region Fields
        // DrawLine Entries
        private const string entryLength = "Length";
        private const string entryPoint = "Point";
        public ArrayList pointArray;
        private Cursor handleCursor;
        private String fileName = "testdata2.txt";
        StreamWriter sw; 
        #endregion

 
    }


    [Serializable]
    public class DrawCylinder : DrawPolygons
    {
        #region Clone
        /// <summary>
        /// Creates a new instance of the DrawObject class.
        /// </summary>
        /// <returns>A new instance of the DrawObject class.</returns>
        public override DrawObject Clone()
        {
			// Only Rectangle is copied here; Center and TipText are left to FillDrawObjectFields.
			DrawCylinder newObject = new DrawCylinder();
			newObject.Rectangle = this.Rectangle;
			this.FillDrawObjectFields(newObject);
			return  newObject;
        }
        #endregion
        #region Constructors

        public DrawCylinder()
        {
            this.Initialize();
        }

        public DrawCylinder(int x, int y, int width, int height, DrawingPens.PenType pType, Color fillColor, bool filled): base()
        {
            this.Rectangle = new Rectangle(x, y, width, height);

            // Integer division. x=10 and width=41 give a center X of 30.
            this.Center= new Point(x+ width/2,y+height/2);

            this.TipText = String.Format("Cube Center @ {0}, {1}", Center.X, Center.Y);

            this.DrawPen = DrawingPens.SetCurrentPen(pType);

            this.PenType = pType;
            this.FillColor = fillColor;
            this.Filled = filled;

            this.Initialize();
        }

        public DrawCylinder(int x, int y, int width, int height, Color lineColor, Color fillColor, bool filled, int lineWidth)
        {
			this.Rectangle = new Rectangle(x, y, width, height);

			this.Center= new Point(x+ width/2,y+height/2);
			this.TipText = String.Format("Cube  Center  @ {0}, {1}", Center.X, Center.Y);

			this.Color= lineColor;
			this.FillColor=fillColor;
			this.Filled=filled;
			this.PenWidth=lineWidth;

			this.Initialize();
        }
        #endregion

        #region Draw
        /// <summary>
        /// Draws the DrawObject using the specified Graphics object.
        /// </summary>
        /// <param name="g">The Graphics object to use for drawing.</param>
        public override void Draw(Graphics g)
        {
            Pen p;
            Brush sb = new SolidBrush(this.FillColor);
            if (this.DrawPen == null)
            {
                p = new Pen(Color, this.PenWidth);
            }
            else
            {
                p = (Pen)DrawPen.Clone();
            }

            GraphicsPath graphicsPath = new GraphicsPath();

            Rectangle rect = DrawPolygons.GetNormalizedRectangle(Rectangle);

            // For rect (0,0,100,80), the top ellipse sits at (50,0) with size 50x20. The sides run
            // from y=10, the ellipse's vertical middle: p1t=(50,10) to p2t=(50,70), and
            // p3=(100,71) up to p3t=(100,10).
            Point p0 = new Point(rect.X+rect.Width/2, rect.Y + rect.Height/2);
            Point p1 = new Point(rect.X + rect.Width / 2, rect.Y);
            Point p2 = new Point(rect.X+rect.Width/2, rect.Y + rect.Height*3/4);

            Point p1t = new Point(p1.X, rect.Y + rect.Height / 8);

            Point p2t = new Point(rect.X+rect.Width/2, rect.Y + rect.Height * 3/4 + rect.Height / 8);

            Point p3t = new Point(rect.X + rect.Width, rect.Y + rect.Height / 8);
            Point p3 = new Point(rect.X + rect.Width, rect.Y + rect.Height * 3 / 4+rect.Height/7);

            if (Filled)
            {
                g.FillEllipse(sb, p1.X, p1.Y, rect.Width / 2, rect.Height / 4);
                g.DrawEllipse(p, p1.X, p1.Y, rect.Width / 2, rect.Height / 4);
            }
            else
            {
                g.DrawEllipse(p, p1.X, p1.Y, rect.Width / 2, rect.Height / 4);
            }
            graphicsPath.AddLine(p1t, p2t);

            // The bottom curve dips a fixed 22 pixels, with 16 at the midpoints, whatever the
            // size. For the rect above: pm=(62,86), pc=(75,92), pn=(87,86).
            Point pc = new Point((p2t.X + p3.X) / 2, p2t.Y + 22);


            Point pm = new Point((p2t.X + pc.X) / 2, p2t.Y + 16);
            Point pn = new Point((pc.X + p3.X) / 2,  p2t.Y + 16);

            Point[] tempP = new Point[5] { p2t, pm, pc, pn, p3 };
            try
            {
                graphicsPath.AddCurve(tempP);
            }
            catch
            {
            }

            graphicsPath.AddLine(p3, p3t);

            g.DrawPath(p, graphicsPath);
            if (Filled)
            {
                // The fill is painted after the outline, so it covers the inner half of the side
                // lines.
                g.FillPath(sb, graphicsPath);
            }
            // The top rim is drawn last so it stays visible over the body fill.
            g.DrawEllipse(p, p1.X, p1.Y, rect.Width / 2, rect.Height / 4);
            graphicsPath.Dispose();
            p.Dispose();
            sb.Dispose();
        }
        #endregion
    }
 
}
