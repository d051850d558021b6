/*
 * Turns a text list of coordinates into pen strokes and draws them. Strokes are separated by ';',
 * points within a stroke by '|', and the two coordinates of a point by ','. Every overload parses
 * the text the same way, builds one DrawLetterStroke per non-empty stroke, and then draws each
 * stroke in order. The first overload draws into a new 100x100 bitmap at a fixed quarter scale.
 * The other two scale and offset the points onto a Graphics supplied by the caller, and differ
 * only in how the stroke color is given.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using BririDor;

namespace BririDor.Convert1
{
    public class DrawLetter
    {
        /// <summary>
        /// Each coordinate is divided by 4, and x is shifted right by 75. The finished bitmap is
        /// returned to the caller.
        /// </summary>
        public Bitmap Draw(string PointList)
        {

            // An input such as "0,0|40,40;" splits into "0,0|40,40" and a trailing empty string,
            // which the check below skips.
            String[] specialChars = PointList.Split(new char[] { ';' });
            List<DrawLetterStroke> DrawLetterStrokeinList = new List<DrawLetterStroke>();

            foreach (String myChar in specialChars)
            {
                
                if (!myChar.Equals(""))
                {

                    DrawLetterStroke myDrawLetterStroke = new DrawLetterStroke();
                    String[] tempPoints = myChar.Split(new char[] { '|' });

                    foreach (String tempPoint in tempPoints)
                    {

                        // A doubled or trailing '|' produces empty entries, and these are skipped
                        // here.
                        if (tempPoint != "")
                        {
                            String[] temp2Point = tempPoint.Split(new char[] { ',' });
                            // float.Parse reads the text with the current culture. A point with no
                            // comma has no second element, so indexing it throws. For example,
                            // "40,200" becomes (75 + 10, 50) = (85, 50).
                            PointF myPointf = new PointF(75 + float.Parse(temp2Point[0]) / 4, float.Parse(temp2Point[1]) / 4);
                            myDrawLetterStroke.AddPoint(myPointf);
                            // A line width of 5 is added once for every point, so a stroke holds
                            // as many widths as points.
                            myDrawLetterStroke.AddLineWidth(5);
                        }
                    }

                    DrawLetterStrokeinList.Add(myDrawLetterStroke);
                }
            }

            // Anything that maps outside 0..99 on either axis falls off this bitmap.
            Bitmap myImg = new Bitmap(100, 100);
            Graphics g = Graphics.FromImage(myImg);
            foreach (DrawLetterStroke t in DrawLetterStrokeinList)
            {
                t.Draw(g,true);
            }
            return myImg;
        }
        /// <summary>
        /// Each point maps to (StartX + x / Scale, StartY + y / Scale). The division is float
        /// division, so a Scale of 3 turns 10 into 3.333 rather than 3.
        /// </summary>
        public void Draw(string PointList, int Scale, float StartX, Graphics g, float StartY, String StrokeColor,Boolean IsBold)
        {

            String[] specialChars = PointList.Split(new char[] { ';' });
            List<DrawLetterStroke> DrawLetterStrokeinList = new List<DrawLetterStroke>();

            foreach (String myChar in specialChars)
            {
                if (!myChar.Equals(""))
                {
                    DrawLetterStroke myDrawLetterStroke = new DrawLetterStroke();                    
                    // The color is passed to the stroke as a string through Color1.
                    myDrawLetterStroke.Color1 = StrokeColor;
                    String[] tempPoints = myChar.Split(new char[] { '|' });

                    foreach (String tempPoint in tempPoints)
                    {

                        if (tempPoint != "")
                        {
                            String[] temp2Point = tempPoint.Split(new char[] { ',' });
                            PointF myPointf = new PointF(StartX + float.Parse(temp2Point[0]) / Scale, StartY + float.Parse(temp2Point[1]) / Scale);
                            myDrawLetterStroke.AddPoint(myPointf);
                            myDrawLetterStroke.AddLineWidth(5);
                        }
                    }

                    DrawLetterStrokeinList.Add(myDrawLetterStroke);
                }
            }

            foreach (DrawLetterStroke t in DrawLetterStrokeinList)
            {
                t.Draw(g,true);
                // When bold, the same stroke is drawn a second time on top of the first pass.
                if (IsBold)
                {
                    t.Draw(g, true);
                }
            }
        }
        /// <summary>
        /// Parses and draws the same way as the string-color overload, but passes a Color value and
        /// sets IsUseSystemColor.
        /// </summary>
        public void Draw(string PointList, int Scale, float StartX, Graphics g, float StartY, Color DrawColor, Boolean IsBold)
        {

            String[] specialChars = PointList.Split(new char[] { ';' });
            List<DrawLetterStroke> DrawLetterStrokeinList = new List<DrawLetterStroke>();

            foreach (String myChar in specialChars)
            {
                if (!myChar.Equals(""))
                {
                    DrawLetterStroke myDrawLetterStroke = new DrawLetterStroke();
                    myDrawLetterStroke.MyColor1 = DrawColor;
                    myDrawLetterStroke.IsUseSystemColor = true;
                    String[] tempPoints = myChar.Split(new char[] { '|' });

                    foreach (String tempPoint in tempPoints)
                    {

                        if (tempPoint != "")
                        {
                            String[] temp2Point = tempPoint.Split(new char[] { ',' });
                            PointF myPointf = new PointF(StartX + float.Parse(temp2Point[0]) / Scale, StartY + float.Parse(temp2Point[1]) / Scale);
                            myDrawLetterStroke.AddPoint(myPointf);
                            myDrawLetterStroke.AddLineWidth(5);
                        }
                    }

                    DrawLetterStrokeinList.Add(myDrawLetterStroke);
                }
            }

            foreach (DrawLetterStroke t in DrawLetterStrokeinList)
            {
                t.Draw(g, true);
                if (IsBold)
                {
                    t.Draw(g, true);
                }
            }
        }

        /// <summary>
        /// Draws a single curve through the given points with a 1-pixel pen in DrawColor.
        /// </summary>
        public void DrawCurve(PointF[] plist, Graphics g, Color DrawColor, Boolean IsBold)
        {
            Pen p = new Pen(DrawColor, 1);
            g.DrawCurve(p, plist);
        }

    }
}
