/*
 * Walks the graphics of the drawing area's active layer and turns each shape into
 * semicolon-separated text, which is handed to the DrawArea's send calls. SyncNow sends only the
 * shape kinds whose @-prefixed tag appears in its filter string. SyncAll sends every recognised
 * kind and also text objects. For each object, both first build a shared style string, then a
 * geometry string ending in a |Kind suffix, and pass both to DrawObjectInRemotePCEventCall;
 * polygons instead go through FreeHandPointsSendEventCall, and images and text through ToolImage
 * and ToolText. ObjectToString and StringToObject pair up to round-trip any binary-serializable
 * object through Base64 text.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.IO;

namespace BririDor
{
    /// <summary>
    /// Has no fields, so every method reads all it needs from its arguments and an instance carries
    /// no state between calls.
    /// </summary>
    class SyncDrawObjects
    {
        public void SyncNow(DrawArea drawArea, string objectType)
        {
            // Only the active layer's list is read here; objects on every other layer are left out
            // of the sync.
            int ALin = drawArea.TheLayers.ActiveLayerIndex;
            GraphicsList TheList = drawArea.TheLayers[ALin].Graphics;
            // The count is read once before the loop, and the loop runs from the last index down
            // to 0, so objects are sent in reverse list order; with 3 objects the order is index
            // 2, then 1, then 0.
            int total = TheList.Count;
            for (int index = total - 1; index > -1; --index)
            {
                DrawObject SelectItem = TheList[index];
                // The style string is built for every object, including ones the filter then
                // skips. Its ten fields are outline R;G;B;width;fill R;G;B;Filled;pen type as its
                // integer value;ID.
                string SelectItemString = "";
                // For a Generic pen, outline colour and width come from the object's own Color and
                // PenWidth; for any other pen type they come from DrawPen's Color and Width. For
                // example, a red outline of width 2, a blue fill and ID 42 gives
                // "255;0;0;2;0;0;255;" followed by the Filled text, the pen type number and "42".
                if (SelectItem.PenType == DrawingPens.PenType.Generic)
                {
                    SelectItemString = SelectItem.Color.R.ToString() + ";" + SelectItem.Color.G.ToString() + ";" + SelectItem.Color.B.ToString() + ";" + SelectItem.PenWidth.ToString() + ";" + SelectItem.FillColor.R.ToString() + ";" + SelectItem.FillColor.G.ToString() + ";" + SelectItem.FillColor.B.ToString() + ";" + SelectItem.Filled.ToString() + ";" + ((int)(SelectItem.PenType)).ToString() + ";" + SelectItem.ID.ToString();
                }
                else
                {
                    SelectItemString = SelectItem.DrawPen.Color.R.ToString() + ";" + SelectItem.DrawPen.Color.G.ToString() + ";" + SelectItem.DrawPen.Color.B.ToString() + ";" + SelectItem.DrawPen.Width.ToString() + ";" + SelectItem.FillColor.R.ToString() + ";" + SelectItem.FillColor.G.ToString() + ";" + SelectItem.FillColor.B.ToString() + ";" + SelectItem.Filled.ToString() + ";" + ((int)(SelectItem.PenType)).ToString() + ";" + SelectItem.ID.ToString();
                }
                // Each test compares the exact runtime type, so a subclass of a listed shape
                // matches none of them. Lines are the one shape sent as two points rather than a
                // box: start X;Y then end X;Y, so start (5,6) and end (50,60) give
                // "5;6;50;60|Line". The ID travels both as its own argument and as the last style
                // field.
                if ((objectType.IndexOf("@Line") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawLine))))
                {
                    DrawLine TheItem = (DrawLine)SelectItem;
                    string TheString = TheItem.startPoint.X.ToString() + ";" + TheItem.startPoint.Y.ToString() + ";" + TheItem.endPoint.X.ToString() + ";" + TheItem.endPoint.Y.ToString() + "|Line";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                // Box-based shapes send X;Y;Width;Height of their Rectangle followed by a |Kind
                // suffix; X=10, Y=20, W=30, H=40 gives "10;20;30;40|Rectangle". The ellipse,
                // polygon-like outlines, solids, arrows, diamond and four-side star below all use
                // this same four-number layout.
                if ((objectType.IndexOf("@Rectangle") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawRectangle))))
                {
                    DrawRectangle TheItem = (DrawRectangle)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Rectangle";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@Ellipse") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawEllipse))))
                {
                    DrawEllipse TheItem = (DrawEllipse)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Ellipse";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                // Only the bounding box is sent for the pentagon; no vertex positions go out, so
                // the outline can only be rebuilt from the box.
                if ((objectType.IndexOf("@Pentagon") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawPentagon))))
                {
                    DrawPentagon TheItem = (DrawPentagon)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Pentagon";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                // "@Line" is not found inside "@PolyLine" because the character before Line there
                // is y, not @, so asking for plain lines does not also send polylines.
                if ((objectType.IndexOf("@PolyLine") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawPolyLine))))
                {
                    DrawPolyLine TheItem = (DrawPolyLine)SelectItem;
                    // An empty point list sends nothing for this object, not even its style
                    // string.
                    if (TheItem.pointArray.Count > 0)
                    {
                        string TheStringValue = "";
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            // Each stored element is cast to Point, so the list must hold only
                            // Point values or the cast throws InvalidCastException.
                            Point pts = (Point)TheItem.pointArray[i];
                            // The first point is written with no leading separator and each later
                            // point appends ';' first. Commas split X from Y within a pair, so
                            // (1,2),(3,4) gives "1,2;3,4".
                            if (TheStringValue.Length > 0)
                            {
                                TheStringValue = TheStringValue + ";" + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            else
                            {
                                TheStringValue = pts.X.ToString() + "," + pts.Y.ToString();
                            }
                        }
                        // The |PolyLine suffix is added after the loop, once for the whole point
                        // list.
                        drawArea.DrawObjectInRemotePCEventCall(TheStringValue + "|PolyLine", TheItem.ID, SelectItemString);
                    }
                }
                if ((objectType.IndexOf("@Hexagon") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawHexagon))))
                {
                    DrawHexagon TheItem = (DrawHexagon)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Hexagon";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@Octagon") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawOctagon))))
                {
                    DrawOctagon TheItem = (DrawOctagon)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Octagon";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@Triangle") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawTriangle))))
                {
                    DrawTriangle TheItem = (DrawTriangle)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Triangle";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@Cylinder") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawCylinder))))
                {
                    DrawCylinder TheItem = (DrawCylinder)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Cylinder";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@Cube") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawCube))))
                {
                    DrawCube TheItem = (DrawCube)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Cube";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                // "@Star" does not occur inside "@FourSideStar", because the character before Star
                // there is e, so a filter that asks only for four-side stars does not also send
                // DrawStar objects.
                if ((objectType.IndexOf("@Star") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawStar))))
                {
                    DrawStar TheItem = (DrawStar)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Star";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@LeftArrow") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawLeftArrow))))
                {
                    DrawLeftArrow TheItem = (DrawLeftArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|LeftArrow";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@RightArrow") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawRightArrow))))
                {
                    DrawRightArrow TheItem = (DrawRightArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|RightArrow";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@UpArrow") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawUpArrow))))
                {
                    DrawUpArrow TheItem = (DrawUpArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|UpArrow";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@DownArrow") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawDownArrow))))
                {
                    DrawDownArrow TheItem = (DrawDownArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|DownArrow";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((objectType.IndexOf("@Diamond") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawDiamond))))
                {
                    DrawDiamond TheItem = (DrawDiamond)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Diamond";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                // The filter tag @FourSideStar selects DrawStar1 objects, but the kind suffix sent
                // is |Star1. This is the only shape in this method whose tag and suffix differ.
                if ((objectType.IndexOf("@FourSideStar") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawStar1))))
                {
                    DrawStar1 TheItem = (DrawStar1)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Star1";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                // Bezier objects use the polyline point format unchanged, with a |Bezier suffix.
                // The stored points are sent as they are, with no sampling of the curve.
                if ((objectType.IndexOf("@Bezier") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawBezier))))
                {
                    DrawBezier TheItem = (DrawBezier)SelectItem;
                    if (TheItem.pointArray.Count > 0)
                    {
                        string TheStringValue = "";
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            Point pts = (Point)TheItem.pointArray[i];
                            if (TheStringValue.Length > 0)
                            {
                                TheStringValue = TheStringValue + ";" + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            else
                            {
                                TheStringValue = pts.X.ToString() + "," + pts.Y.ToString();
                            }
                        }
                        drawArea.DrawObjectInRemotePCEventCall(TheStringValue + "|Bezier", TheItem.ID, SelectItemString);
                    }
                }
                // Polygons go out through FreeHandPointsSendEventCall as one combined string, not
                // the three-argument call: the ID, '|', then one width,X,Y group per point, then
                // '@' and the style string. For ID 7, widths 2 and 3, and points (10,20),(30,40),
                // the text is "7|;2,10,20;3,30,40@" followed by the style.
                if (((objectType.IndexOf("@Polygon") > -1)) && ((SelectItem.GetType() == typeof(BririDor.DrawPolygon))))
                {
                    DrawPolygon TheItem = (DrawPolygon)SelectItem;
                    if (TheItem.pointArray.Count > 0)
                    {

                        // Because the text starts with the ID and '|', its length is already above
                        // zero, so every point group, the first included, is preceded by ';', as
                        // the example above shows.
                        string TheStringValue = TheItem.ID.ToString() + "|";
                        // LineWidthArray is read at each index of pointArray, so it must hold at
                        // least as many entries as there are points or the indexer throws. Each
                        // entry is cast to int before it is written out.
                        int[] intArray = new int[TheItem.pointArray.Count];
                        int j = 0;
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            intArray[j] = (int)TheItem.LineWidthArray[i];
                            j++;
                        }
                        // j is reset to 0 so the second loop reads widths from the start, one step
                        // with i, pairing each point with its own width.
                        j = 0;
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            Point pts = (Point)TheItem.pointArray[i];
                            if (TheStringValue.Length > 0)
                            {
                                TheStringValue = TheStringValue + ";" + intArray[j].ToString() + "," + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            else
                            {
                                TheStringValue = intArray[j].ToString() + "," + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            j++;
                        }
                        // Unlike the other shapes, the ID is not passed as a separate argument
                        // here; it sits at the front of the text and again at the end of the style
                        // string.
                        drawArea.FreeHandPointsSendEventCall(TheStringValue + "@" + SelectItemString);
                    }
                }
                // Images are not encoded in this method; ToolImage.SyncImage gets the drawing area
                // and the image object and does its own sending.
                if ((objectType.IndexOf("@Image") > -1) && ((SelectItem.GetType() == typeof(BririDor.DrawImage))))
                {
                    DrawImage TheItem = (DrawImage)SelectItem;                    
                    BririDor.ToolImage.SyncImage(drawArea, TheItem);
                }
            }
        }
        /// <summary>
        /// Runs the same active-layer walk and uses the same encodings as SyncNow, but with no
        /// filter: every object of a recognised exact type is sent. It is static, so it needs no
        /// instance. Unlike SyncNow, it also sends DrawText objects.
        /// </summary>
        public static void SyncAll(DrawArea drawArea)
        {
            int ALin = drawArea.TheLayers.ActiveLayerIndex;
            GraphicsList TheList = drawArea.TheLayers[ALin].Graphics;
            // The list count is read once and the walk again runs from the last index to the
            // first, matching SyncNow's order.
            int total = TheList.Count;
            for (int index = total - 1; index > -1; --index)
            {
                DrawObject SelectItem = TheList[index];
                string SelectItemString = "";
                // The style string uses the same ten fields as in SyncNow: the Generic pen reads
                // the object's Color and PenWidth, and every other pen type reads DrawPen.
                if (SelectItem.PenType == DrawingPens.PenType.Generic)
                {
                    SelectItemString = SelectItem.Color.R.ToString() + ";" + SelectItem.Color.G.ToString() + ";" + SelectItem.Color.B.ToString() + ";" + SelectItem.PenWidth.ToString() + ";" + SelectItem.FillColor.R.ToString() + ";" + SelectItem.FillColor.G.ToString() + ";" + SelectItem.FillColor.B.ToString() + ";" + SelectItem.Filled.ToString() + ";" + ((int)(SelectItem.PenType)).ToString() + ";" + SelectItem.ID.ToString();
                }
                else
                {
                    SelectItemString = SelectItem.DrawPen.Color.R.ToString() + ";" + SelectItem.DrawPen.Color.G.ToString() + ";" + SelectItem.DrawPen.Color.B.ToString() + ";" + SelectItem.DrawPen.Width.ToString() + ";" + SelectItem.FillColor.R.ToString() + ";" + SelectItem.FillColor.G.ToString() + ";" + SelectItem.FillColor.B.ToString() + ";" + SelectItem.Filled.ToString() + ";" + ((int)(SelectItem.PenType)).ToString() + ";" + SelectItem.ID.ToString();
                }
                // Each type test below is an exact GetType comparison, so no two can match the
                // same object. Each object therefore produces at most one send, and objects of any
                // other type are skipped without error.
                if ((SelectItem.GetType() == typeof(BririDor.DrawLine)))
                {
                    DrawLine TheItem = (DrawLine)SelectItem;
                    // Same two-point line layout as in SyncNow, for example "5;6;50;60|Line".
                    string TheString = TheItem.startPoint.X.ToString() + ";" + TheItem.startPoint.Y.ToString() + ";" + TheItem.endPoint.X.ToString() + ";" + TheItem.endPoint.Y.ToString() + "|Line";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawRectangle)))
                {
                    DrawRectangle TheItem = (DrawRectangle)SelectItem;
                    // Every box-based shape from here to the four-side star sends X;Y;Width;Height
                    // plus its kind suffix, exactly as in SyncNow.
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Rectangle";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawEllipse)))
                {
                    DrawEllipse TheItem = (DrawEllipse)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Ellipse";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawPentagon)))
                {
                    DrawPentagon TheItem = (DrawPentagon)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Pentagon";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawPolyLine)))
                {
                    DrawPolyLine TheItem = (DrawPolyLine)SelectItem;
                    // An empty point list again sends nothing for the polyline; a non-empty one
                    // yields pairs such as "1,2;3,4|PolyLine".
                    if (TheItem.pointArray.Count > 0)
                    {
                        string TheStringValue = "";
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            Point pts = (Point)TheItem.pointArray[i];
                            if (TheStringValue.Length > 0)
                            {
                                TheStringValue = TheStringValue + ";" + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            else
                            {
                                TheStringValue = pts.X.ToString() + "," + pts.Y.ToString();
                            }
                        }
                        drawArea.DrawObjectInRemotePCEventCall(TheStringValue + "|PolyLine", TheItem.ID, SelectItemString);
                    }
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawHexagon)))
                {
                    DrawHexagon TheItem = (DrawHexagon)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Hexagon";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawOctagon)))
                {
                    DrawOctagon TheItem = (DrawOctagon)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Octagon";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawTriangle)))
                {
                    DrawTriangle TheItem = (DrawTriangle)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Triangle";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawCylinder)))
                {
                    DrawCylinder TheItem = (DrawCylinder)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Cylinder";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawCube)))
                {
                    DrawCube TheItem = (DrawCube)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Cube";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawStar)))
                {
                    DrawStar TheItem = (DrawStar)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Star";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawLeftArrow)))
                {
                    DrawLeftArrow TheItem = (DrawLeftArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|LeftArrow";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawRightArrow)))
                {
                    DrawRightArrow TheItem = (DrawRightArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|RightArrow"; ;
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawUpArrow)))
                {
                    DrawUpArrow TheItem = (DrawUpArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|UpArrow";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawDownArrow)))
                {
                    DrawDownArrow TheItem = (DrawDownArrow)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|DownArrow";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawDiamond)))
                {
                    DrawDiamond TheItem = (DrawDiamond)SelectItem;
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Diamond";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawStar1)))
                {
                    DrawStar1 TheItem = (DrawStar1)SelectItem;
                    // As in SyncNow, DrawStar1 is sent with the |Star1 suffix.
                    string TheString = TheItem.Rectangle.X.ToString() + ";" + TheItem.Rectangle.Y.ToString() + ";" + TheItem.Rectangle.Width.ToString() + ";" + TheItem.Rectangle.Height.ToString() + "|Star1";
                    drawArea.DrawObjectInRemotePCEventCall(TheString, TheItem.ID, SelectItemString);
                }
                if ((SelectItem.GetType() == typeof(BririDor.DrawBezier)))
                {
                    DrawBezier TheItem = (DrawBezier)SelectItem;
                    // Bezier points use the polyline pair format and are sent only when at least
                    // one point exists.
                    if (TheItem.pointArray.Count > 0)
                    {
                        string TheStringValue = "";
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            Point pts = (Point)TheItem.pointArray[i];
                            if (TheStringValue.Length > 0)
                            {
                                TheStringValue = TheStringValue + ";" + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            else
                            {
                                TheStringValue = pts.X.ToString() + "," + pts.Y.ToString();
                            }
                        }
                        drawArea.DrawObjectInRemotePCEventCall(TheStringValue + "|Bezier", TheItem.ID, SelectItemString);
                    }
                }
                // Polygon encoding matches SyncNow, including the requirement that LineWidthArray
                // have at least one entry per point.
                if ((SelectItem.GetType() == typeof(BririDor.DrawPolygon)))
                {
                    DrawPolygon TheItem = (DrawPolygon)SelectItem;
                    if (TheItem.pointArray.Count > 0)
                    {                        
                        // The leading ID and '|' again make every point group start with ';',
                        // giving text such as "7|;2,10,20;3,30,40".
                        string TheStringValue = TheItem.ID.ToString() + "|";
                        int[] intArray = new int[TheItem.pointArray.Count];
                        int j = 0;
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            intArray[j] = (int)TheItem.LineWidthArray[i];
                            j++;
                        }
                        j = 0;
                        for (int i = 0; i < TheItem.pointArray.Count; i++)
                        {
                            Point pts = (Point)TheItem.pointArray[i];
                            if (TheStringValue.Length > 0)
                            {
                                TheStringValue = TheStringValue + ";" + intArray[j].ToString() + "," + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            else
                            {
                                TheStringValue = intArray[j].ToString() + "," + pts.X.ToString() + "," + pts.Y.ToString();
                            }
                            j++;
                        }
                        drawArea.FreeHandPointsSendEventCall(TheStringValue + "@" + SelectItemString);
                    }
                }
                // Images are passed whole to ToolImage.SyncImage, the same hand-off SyncNow uses.
                if ((SelectItem.GetType() == typeof(BririDor.DrawImage)))
                {
                    DrawImage TheItem = (DrawImage)SelectItem;
                    ToolImage.SyncImage(drawArea, TheItem);
                }
                // Text is sent as separate values rather than one encoded string: the text, the
                // font family name, the font size, the bold, italic and underline flags, and the
                // rectangle's top-left corner. The rectangle's width and height are not passed,
                // and the object's Color fills both colour parameters.
                if ((SelectItem.GetType() == typeof(BririDor.DrawText)))
                {
                    DrawText TheItem = (DrawText)SelectItem;
                    // The cast to int truncates the font size, so a 10.5 point font is sent as 10.
                    BririDor.ToolText.SyncText(drawArea, TheItem.TheText, TheItem.TheFont.FontFamily.Name, (int)TheItem.TheFont.Size, TheItem.TheFont.Bold, TheItem.TheFont.Italic, TheItem.TheFont.Underline,
                        TheItem.Rectangle.X, TheItem.Rectangle.Y, true, TheItem.Color, TheItem.Color, 2, TheItem.ID);
                }
            }
        }        
        /// <summary>
        /// Serializes obj with BinaryFormatter into memory and returns the bytes as Base64 text.
        /// The object's type must be serializable or Serialize throws. Base64 uses only letters,
        /// digits, '+', '/' and '=', so the result never contains the ';', ',', '|' or '@'
        /// separators used by the sync strings above.
        /// </summary>
        public string ObjectToString(object obj)
        {
            using (MemoryStream memoryStream = new MemoryStream())
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(memoryStream, obj);
                // ToArray copies only the bytes written, not the stream's spare capacity. Every 3
                // bytes become 4 Base64 characters, so a 300-byte payload gives 400 characters.
                return Convert.ToBase64String(memoryStream.ToArray());
            }
        }

        /// <summary>
        /// Reverses ObjectToString: it decodes the Base64 text to bytes, then BinaryFormatter
        /// rebuilds the object, which the caller must cast to its real type. Text that is not valid
        /// Base64 throws FormatException before any stream is created.
        /// </summary>
        public object StringToObject(string base64String)
        {
            byte[] bytes = Convert.FromBase64String(base64String);
            // The stream wraps the decoded array itself, with a fixed length equal to the array's
            // length.
            using (System.IO.MemoryStream memoryStream = new System.IO.MemoryStream(bytes, 0, bytes.Length))
            {
                // Write leaves Position at the end of the stream, so Position is set back to 0
                // next; without that, Deserialize would start reading at the end and find no data.
                memoryStream.Write(bytes, 0, bytes.Length);
                memoryStream.Position = 0;
                // Deserialize reads from position 0 and returns the rebuilt object graph, and the
                // using block disposes the stream once it returns.
                return new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(memoryStream);
            }
        }
    }
}
