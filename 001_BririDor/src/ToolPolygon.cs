/*
 * Freehand stroke tool that turns a mouse drag into a DrawPolygon and exchanges strokes as text
 * messages. Mouse down creates the pending polygon in the newPolygon field, registers it and
 * records the press position. Left-button moves either drag the last point or append a new one,
 * depending on how far the mouse has moved. Mouse up encodes the stroke as "id|;w,x,y;w,x,y..."
 * and raises the send event, then clears newPolygon. Incoming messages are parsed back into new
 * polygons, with newPolygon borrowed for the parse and then restored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace BririDor
{
	internal class  ToolPolygon : ToolObject
	{
        int lastX;
        int lastY;
        DrawPolygon newPolygon;
        int ObjectID;
        int CurrentIndex;
        int SeqNumber;
        /// <summary>
        /// Squared screen distance in pixels; 225 means 15 pixels. It is recomputed from the zoom
        /// on every mouse down.
        /// </summary>
        int minDistance = 225;
		
		public ToolPolygon()
		{
			Cursor=new System.Windows.Forms.Cursor(GetType(),  "Pencil.cur");
		}
		public override void OnMouseDown(DrawArea drawArea, System.Windows.Forms.MouseEventArgs e)
		{
			// Only local events draw here; remote strokes arrive through ProcessRemoteDrawMsg and
			// ProcessFreeHandDrawMsgEx.
			if (drawArea.IsLocalEvent)
			{

				Point p=drawArea.BackTrackMouse(  new Point(e.X, e.Y));
				// A polygon is created only when none is pending, seeded with the press point and
				// a point one pixel down and right.
				if  (newPolygon==null)
                {
                    newPolygon=new DrawPolygon(p.X, p.Y, p.X+1, p.Y+1, drawArea.PenType , drawArea.FillColor, drawArea.DrawFilled, drawArea.LineWidth, drawArea.LineColor);

                }
                // Squares 1.3 × zoom to match the squared distance in OnMouseMove: zoom 1 gives
                // 1.69, which rounds to 2; zoom 2 gives 6.76, which rounds to 7.
                minDistance = Convert.ToInt32(1.3 * drawArea.Zoom * (1.3 * drawArea.Zoom));
                // The id returned here is the prefix of every message built for this stroke.
                this.ObjectID=this.AddNewObject1(drawArea, newPolygon);
                // Raw event coordinates are kept, so spacing is measured on them rather than on
                // the point from BackTrackMouse.
                lastX = e.X;
                lastY = e.Y;
			}

		}
		public override void OnMouseMove(DrawArea drawArea, System.Windows.Forms.MouseEventArgs e)
		{

			if (drawArea.IsLocalEvent)
			{
				drawArea.Cursor=this.Cursor;
				// Moves without the left button only set the cursor.
				if (e.Button !=MouseButtons.Left)
				{
					return;
				}
							
				if (newPolygon==null)
					return;

				Point p=drawArea.BackTrackMouse(  new Point(e.X, e.Y));


                // Squared distance avoids a square root; a move of (3,4) gives 25.
                int newDistance = (e.X - lastX) * (e.X - lastX) + (e.Y - lastY) * (e.Y - lastY);
                if (newDistance < minDistance)
                {
                    // Short moves drag the last point, since HandleCount equals the point count,
                    // so the stroke does not gain a point for every pixel.
                    newPolygon.MoveHandleTo(p, newPolygon.HandleCount);
                }
                else
                {
                    newPolygon.AddPoint(p);
                    // Each appended point is paired with the current line width; PrepareDataToSend
                    // reads both lists with the same index.
                    newPolygon.AddLineWidth(drawArea.LineWidth);
                    newPolygon.Invalidate();
                    lastX = e.X;
                    lastY = e.Y;
                }
                drawArea.Refresh();
			}

		}

		public override void OnMouseUp(DrawArea drawArea, System.Windows.Forms.MouseEventArgs e)
		{
			if  (drawArea.IsLocalEvent)
			{
                if (newPolygon != null)
                {
                    PrepareDataToSend(drawArea, 0, newPolygon.LineWidthArray.Count);
                }
                CurrentIndex = 0;
                SeqNumber = 0;
			}
            // Cleared even for non-local events, so the next press always starts a new polygon.
            newPolygon = null;
            base.OnMouseUp(drawArea, e);
		}

        /// <summary>
        /// Encodes entries in [StartIndex, EndIndex). For ObjectID 7, widths 2 and 3 and points
        /// (10,20) and (11,22), s grows from "7|" to "7|;2,10,20;3,11,22". The leading empty entry
        /// is skipped by the remote parser because it lacks three fields.
        /// </summary>
        private void PrepareDataToSend(DrawArea drawArea, int StartIndex, int EndIndex)
        {
            if (newPolygon != null)
            {
                if (newPolygon.pointArray.Count > 0)
                {
                    string s = ObjectID.ToString() + "|";
                    // pointArray is read with the same indices, so it needs at least EndIndex
                    // entries.
                    int[] lw = new int[EndIndex - StartIndex];
                    int index = 0;
                    for (int i = StartIndex; i < EndIndex; i++)
                    {
                        lw[index] = (int)newPolygon.LineWidthArray[i];
                        index++;
                    }
                    index = 0;
                    for (int i = StartIndex; i < EndIndex; i++)
                    {
                        Point p = (Point)newPolygon.pointArray[i];

                        if (s.Length > 0)
                        {
                            s = s + ";" + lw[index].ToString() + "," + p.X.ToString() + "," + p.Y.ToString();
                        }
                        else
                        {
                            s = lw[index].ToString() + "," + p.X.ToString() + "," + p.Y.ToString();
                        }
                        index++;
                    }
                    drawArea.FreeHandPoints = s;
                    FreeHandDraw fd = new FreeHandDraw();
                    fd.ObjectID = ObjectID.ToString();
                    fd.DataList = s;
                    fd.TimeStamp = DateTime.Now;
                    fd.MainObjectID = ObjectID.ToString();
                    drawArea.FreeHandPointsSendEventCall(s);
                }
            }
        }

        /// <summary>
        /// Builds the same encoding over the whole stroke and counts each call in SeqNumber.
        /// </summary>
        private void AddToObjectList(DrawArea drawArea)
        {
            if (newPolygon != null)
            {
                if (newPolygon.pointArray.Count > 0)
                {
                    SeqNumber++;
                    string s = ObjectID.ToString() + "|";
                    int[] lw = new int[newPolygon.LineWidthArray.Count];
                    for (int i = 0; i < newPolygon.LineWidthArray.Count; i++)
                    {
                        lw[i] = (int)newPolygon.LineWidthArray[i];
                    }

                    for (int i = 0; i < newPolygon.pointArray.Count; i++)
                    {
                        Point p = (Point)newPolygon.pointArray[i];

                        if (s.Length > 0)
                        {
                            s = s + ";" + lw[i].ToString() + "," + p.X.ToString() + "," + p.Y.ToString();
                        }
                        else
                        {
                            s = lw[i].ToString() + "," + p.X.ToString() + "," + p.Y.ToString();
                        }
                    }
                    FreeHandDraw fd = new FreeHandDraw();
                    fd.ObjectID = ObjectID.ToString();
                    fd.DataList = s;
                    fd.TimeStamp = DateTime.Now;
                    fd.MainObjectID = ObjectID.ToString();
                }
            }
        }

        /// <summary>
        /// The sender's widths and points are applied to a polygon styled with this drawArea's
        /// current pen, fill and colour. Entries without exactly three comma fields are skipped,
        /// and int.Parse throws on non-numeric text.
        /// </summary>
        private void PrcoessRemoteEvent(DrawArea drawArea, string data)
        {

            // Keeps any stroke being dragged locally, so a remote message mid-drag does not
            // replace it.
            DrawPolygon localStroke = newPolygon;
            char[] splitter = {'|'};
            string[] subs = data.Split(splitter);
            // Only data with exactly one '|' becomes a polygon.
            if (subs.Length == 2)
            {
                char[] splitter2 = { ';' };
                string[] points = subs[1].Split(splitter2);
                // Uses the field the local tool draws into. Its previous value is restored at the
                // end of this method.
                newPolygon = new DrawPolygon(drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled,  drawArea.LineColor);
                // RemoteID takes the id that prefixes the message.
                newPolygon.RemoteID = int.Parse(subs[0]);
                this.AddNewObject1(drawArea, newPolygon);
                foreach (string p in points)
                {
                    char[] splitter3 = { ','};
                    string[] xy = p.Split(splitter3);
                    if (xy.Length == 3)
                    {
                        int x = int.Parse(xy[1]);
                        int y = int.Parse(xy[2]);
                        newPolygon.AddPoint(new Point(x, y));
                        newPolygon.AddLineWidth(int.Parse(xy[0]));
                    }
                }

                // Added to history after all points are in, so the command holds the finished
                // stroke.
                drawArea.AddCommandToHistory(new CommandAdd(newPolygon));
            }
            newPolygon.Invalidate();
            drawArea.Refresh();
            newPolygon = localStroke;
        }

        /// <summary>
        /// Unlike PrcoessRemoteEvent, it sets no RemoteID and does not call AddNewObject1; the
        /// polygon enters the drawing only through the history command.
        /// </summary>
        private void PrcoessRemoteEventEx(DrawArea drawArea, string data)
        {

            DrawPolygon localStroke = newPolygon;
            char[] splitter = { '|' };
            string[] subs = data.Split(splitter);
            if (subs.Length == 2)
            {
                char[] splitter2 = { ';' };
                string[] points = subs[1].Split(splitter2);
                newPolygon = new DrawPolygon(drawArea.PenType, drawArea.FillColor, drawArea.DrawFilled, drawArea.LineColor);
                foreach (string p in points)
                {
                    char[] splitter3 = { ',' };
                    string[] xy = p.Split(splitter3);
                    if (xy.Length == 3)
                    {
                        int x = int.Parse(xy[1]);
                        int y = int.Parse(xy[2]);
                        newPolygon.AddPoint(new Point(x, y));
                        newPolygon.AddLineWidth(int.Parse(xy[0]));
                    }
                }
            }
            drawArea.AddCommandToHistory(new CommandAdd(newPolygon));
            newPolygon.Invalidate();
            drawArea.Refresh();
            newPolygon = localStroke;
        }

        public override void ProcessRemoteDrawMsg(DrawArea drawArea, String msg, int ObjectID)
        {
            PrcoessRemoteEvent(drawArea, msg);
        }

        public override void ProcessFreeHandDrawMsgEx(DrawArea drawArea, string msg)
        {
            PrcoessRemoteEventEx(drawArea, msg);
        }

	}

    /// <summary>
    /// Holds one encoded stroke: its ids as strings, the point list in the form built by
    /// PrepareDataToSend, and the time it was built.
    /// </summary>
    public class FreeHandDraw
    {
        private string _ObjectID;
        private string _datalist;
        private DateTime _TimeStamp;
        private string _MainObjectID;

        public string MainObjectID
        {
            get { return _MainObjectID; }
            set { _MainObjectID = value; }
        }

        public string ObjectID
        {
            get { return _ObjectID; }
            set { _ObjectID = value; }
        }

        public string DataList
        {
            get { return _datalist; }
            set { _datalist = value; }
        }

        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }
    }
}
