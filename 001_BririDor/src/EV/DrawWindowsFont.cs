/*
 * Draws a character from a named font as a red GraphicsPath, and turns a bitmap of a drawn glyph
 * into feature values. Bitmaps become point strings of the form "x,y;x,y" by matching one exact
 * RGB colour, either for every ink pixel or for each row's and column's first ink pixel from four
 * sides. GetNumberOfHorizontalLines and GetNumberOfVerticalLines find runs of neighbouring points
 * in those strings and return a count plus the runs joined by "|". FindBoundrayofPixel gives the
 * box of any such string. GetLineZone1or2Count and GetLineZone3or4Count count the runs that fall
 * inside each third of that box. No state is kept; every method works only on its arguments.
 */
using System;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Collections;
using AForge.Imaging;
using AForge;
using Point = System.Drawing.Point;

namespace BririDor.EV
{
    public class DrawWindowsFont
    {
        /// <summary>
        /// Names containing "Vimala Alphabet Rg" get em size 100 with the glyph at the top of the
        /// 150-square box. Every other font gets size 150 and is centred both ways in the same box,
        /// which starts 10 units down.
        /// </summary>
        public void DrawString(string character, string fonttype,Graphics g)
        {
            GraphicsPath gp = new GraphicsPath();
            StringFormat format = new StringFormat();
            
            if (fonttype.Contains("Vimala Alphabet Rg"))
            {               
                format.LineAlignment = StringAlignment.Near;
                format.Alignment = StringAlignment.Center;
                gp.AddString(character, new FontFamily(fonttype), 0, 100f, new Rectangle(0, 10, 150, 150), format);
            }
            else
            {
                format.LineAlignment = StringAlignment.Center;
                format.Alignment = StringAlignment.Center;
                gp.AddString(character, new FontFamily(fonttype), 0, 150f, new Rectangle(0, 10, 150, 150), format);
            }
            g.FillPath(Brushes.Red, gp);
        }
        public  void DrawString1(string character, string fonttype, Graphics g)
        {
            // An empty character or font name draws nothing.
            if (character == "" || fonttype == "") return;
            GraphicsPath gp = new GraphicsPath();
            float width, height;
            RectangleF rect = g.ClipBounds;
            width = (float)rect.Width;
            height = (float)g.ClipBounds.Height;
            
            // The first try uses the clip height as the em size. FindBestFitFont then shrinks it
            // until the text fits the clip rectangle.
            float emSize = height;
            Font font1 = new Font(fonttype, emSize, FontStyle.Regular);

            font1 = FindBestFitFont(g, character.ToString(), font1, new Size((int)width, (int)height));

            StringFormat format = new StringFormat();
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Center;
            // The path is built at a fixed size of 160 in the 150-square box and is outlined, not
            // filled.
            gp.AddString(character, new FontFamily(fonttype), 0, 160f, new Rectangle(0, 10, 150, 150), format);
            g.DrawPath(Pens.Red, gp);
        }
        /// <summary>
        /// Each pass measures the text and cuts the size by 10% until it fits both width and
        /// height, for example 100, then 90, then 81. Each font that is replaced is disposed, and
        /// that includes the font passed in whenever it does not fit on the first try.
        /// </summary>
        private Font FindBestFitFont(Graphics g, String text, Font font, Size proposedSize)
        {
            while (true)
            {
                SizeF size = g.MeasureString(text, font);
                if (size.Height <= proposedSize.Height && size.Width <= proposedSize.Width) break;
                Font old = font;
                font = new Font(font.Name, (float)(font.Size * 0.9), font.Style);
                old.Dispose();
            }
            return font;
        }
        #region Font Processing
        /// <summary>
        /// Scans column by column, top to bottom within each column, so points come out ordered by
        /// X and then by Y. A pixel counts as ink when its colour is exactly R, G, B.
        /// </summary>
        public static string GetPixelMatrixFromImage(Bitmap img, int R, int G, int B)
        {
            string PixelMatrix = "";
            for (int i = 0; i < img.Width; i++)
            {
                for (int j = 0; j < img.Height; j++)
                {
                    System.Drawing.Color temp = img.GetPixel(i, j);
                    if (temp.R == R && temp.G == G && temp.B == B)
                    {
                        Point pp = new Point(i, j);
                        // The first point gets no leading ";", so two matches at (3,4) and (3,5)
                        // give "3,4;3,5". With no match the result is "".
                        if (PixelMatrix.Length > 0)
                            PixelMatrix += ";" + pp.X + "," + pp.Y;
                        else
                            PixelMatrix += pp.X + "," + pp.Y;
                    }
                }
            }
            return PixelMatrix;
        }

        //based on edges....
        public static string GetBoundryPixelMatrixFromImage(Bitmap img, int R, int G, int B)
        {
            // Builds four sections joined by "|". They hold the first matching pixel met on each
            // row scanning rightward, then on each row scanning leftward, then on each column
            // scanning downward, then on each column scanning upward. Row 0 and column 0 are never
            // examined.
            string PixelMatrix = "";
            int i = 1;
            // The passes read a 32bpp RGB copy, not the caller's bitmap.
            img = AForge.Imaging.Image.Clone(img, System.Drawing.Imaging.PixelFormat.Format32bppRgb);

            for (i = 1; i < img.Height; i++)
            {
                for (int j = 1; j < img.Width; j++)
                {
                    IntPoint p = new IntPoint(j,i);
                    System.Drawing.Color temp = img.GetPixel(p.X,p.Y);
                    if (temp.R == R && temp.G == G && temp.B == B)
                    {
                        Point pp = new Point(j, i);
                        if (PixelMatrix.Length > 0)
                        {
                            // After the first "|" the string is never empty, so every later
                            // section starts with ";", as in "1,5;1,6|;9,5". Both branches break,
                            // so each row or column adds at most one point.
                            PixelMatrix += ";" + pp.X + "," + pp.Y;
                            break;
                        }
                        else
                        {
                            PixelMatrix += pp.X + "," + pp.Y;
                            break;
                        }
                    }
                }
            }
            i = 1;
            PixelMatrix += "|";
            for (i = 1; i < img.Height; i++)
            {
                for (int j = img.Width-1; j > 0; j--)
                {
                    System.Drawing.Color temp = img.GetPixel(j, i);
                    if (temp.R == R && temp.G == G && temp.B == B)
                    {
                        Point pp = new Point(j, i);
                        if (PixelMatrix.Length > 0)
                        {
                            PixelMatrix += ";" + pp.X + "," + pp.Y;
                            break;
                        }
                        else
                        {
                            PixelMatrix += pp.X + "," + pp.Y;
                            break;
                        }
                    }
                }
            }
            PixelMatrix += "|";
            int k = 1;
            for (k =  1; k < img.Width; k++)
            {
                for (int j = 1; j < img.Height; j++)
                {
                    System.Drawing.Color temp = img.GetPixel(k, j);
                    if (temp.R == R && temp.G == G && temp.B == B)
                    {
                        Point pp = new Point(k, j);
                        if (PixelMatrix.Length > 0)
                        {
                            PixelMatrix += ";" + pp.X + "," + pp.Y;
                            break;
                        }
                        else
                        {
                            PixelMatrix += pp.X + "," + pp.Y;
                            break;
                        }
                    }
                }
            }
            PixelMatrix += "|";
            k = 1;
            for ( k = 1; k < img.Width; k++)
            {
                for (int j = img.Height - 1; j > 0; j--)
                {
                    System.Drawing.Color temp = img.GetPixel(k, j);
                    if (temp.R == R && temp.G == G && temp.B == B)
                    {
                        Point pp = new Point(k, j);
                        if (PixelMatrix.Length > 0)
                        {
                            PixelMatrix += ";" + pp.X + "," + pp.Y;
                            break;
                        }
                        else
                        {
                            PixelMatrix += pp.X + "," + pp.Y;
                            break;
                        }
                    }
                }
            }
            return PixelMatrix;
        }
        /// <summary>
        /// Parses the points in the order given, skipping empty entries. It then compares only
        /// neighbours in that order, so a run is found only where the input lists same-row points
        /// one after another, as the column passes of the boundary string do along a flat top or
        /// bottom. Fewer than two points give a count of 0 and an empty points string.
        /// </summary>
        public static int GetNumberOfHorizontalLines(string PixelMatrix, out string points)
        {
            int count = 0;
            points = "";
            string[] pixels = PixelMatrix.Split(';');
            ArrayList al = new ArrayList();
            foreach (string pixel in pixels)
            {
                if (pixel != "")
                {
                    string[] temp = pixel.Split(',');
                    int x = int.Parse(temp[0]);
                    int y = int.Parse(temp[1]);
                    al.Add(new Point(x, y));
                }
            }
            
                if (al.Count > 0)
                {
                    Point prevPoint = (Point)al[0];
                    int hCount = 0;
                    ArrayList tempal = new ArrayList();
                    for (int i = 1; i < al.Count; i++)
                    {
                        Point point = (Point)al[i];
                        // hCount counts matching neighbour pairs. A run ending here is handed to
                        // ProcessPoints with addPrev true, because prevPoint is the run's last
                        // member and is not yet in tempal. Trace for (1,5),(2,5),(3,5),(4,7): two
                        // pairs match, then (4,7) differs, so the run is stored as ";1,5;2,5;3,5"
                        // and the count becomes 1.
                        if (prevPoint.Y == point.Y)
                        {
                            hCount++;
                            tempal.Add(prevPoint);
                        }
                        else
                        {
                            ProcessPoints(ref points, ref count, tempal, ref prevPoint, hCount,true);
                            hCount = 0;
                        }
                        // At the last point, a run still open adds the final point itself. addPrev
                        // is false here because prevPoint was already added when its pair matched.
                        if (i == al.Count - 1)
                        {
                            if (prevPoint.Y == point.Y)
                            {
                                tempal.Add(point);
                            }
                            ProcessPoints(ref points, ref count, tempal, ref prevPoint, hCount,false);
                        }
                        prevPoint = point;
                    }
                }
            return count;
        }
        public static int GetNumberOfVerticalLines(string PixelMatrix, out string points)
        {
            int count = 0;
            points = "";
            string[] pixels = PixelMatrix.Split(';');
            ArrayList al = new ArrayList();
            foreach (string pixel in pixels)
            {
                if (pixel != "")
                {
                    string[] temp = pixel.Split(',');
                    int x = int.Parse(temp[0]);
                    int y = int.Parse(temp[1]);
                    al.Add(new Point(x, y));
                }
            }
            if (al.Count > 0)
            {
                Point prevPoint = (Point)al[0];
                int hCount = 0;
                ArrayList tempal = new ArrayList();
                for (int i = 1; i < al.Count; i++)
                {
                    Point point = (Point)al[i];
                    // The same run logic as the horizontal version, with points grouped by equal
                    // X. Column-ordered input such as GetPixelMatrixFromImage output lists
                    // same-column pixels next to each other.
                    if (prevPoint.X == point.X)
                    {
                        hCount++;
                        tempal.Add(prevPoint);
                    }
                    else
                    {
                        ProcessPoints(ref points, ref count, tempal, ref prevPoint, hCount, true);
                        hCount = 0;
                    }
                    if (i == al.Count - 1)
                    {
                        if (prevPoint.X == point.X)
                        {
                            tempal.Add(point);
                        }
                        ProcessPoints(ref points, ref count, tempal, ref prevPoint, hCount, false);
                    }
                    prevPoint = point;
                }
            }
            return count;
        }
        /// <summary>
        /// tempal is emptied after every run, so a run too short to count leaves no points for the
        /// next one.
        /// </summary>
        private static void ProcessPoints(ref string points, ref int count, ArrayList tempal, ref Point prevPoint, int hCount,bool addPrev)
        {
            // hCount is the number of matching pairs, so a run needs at least three points to
            // count.
            if (hCount >= 2) //checking 30 has been changed to 2 ,to detect the lines of Bao Fang font
            {
                count++;

                if (addPrev)
                {
                    tempal.Add(prevPoint);
                }
                // Runs are joined by "|" and each point starts with ";", giving for example
                // ";1,5;2,5;3,5|;8,2;8,3;8,4".
                if (points.Length > 0)
                {
                    points += "|";
                }
                for (int j = 0; j < tempal.Count; j++)
                {
                    Point temp = (Point)tempal[j];
                    points +=  ";" + temp.X + "," + temp.Y;
                }
            }
            tempal.Clear();
        }
        /// <summary>
        /// Accepts either point-string format, because it splits on both "|" and ";" and skips
        /// empty entries. The starting values match the 150-wide drawing box, so a string with no
        /// points returns MinX = MinY = 149 and MaxX = MaxY = 0.
        /// </summary>
        public static void FindBoundrayofPixel(string PixelMatrix, out int MinX, out int MaxX, out int MinY, out int MaxY)
        {
            string[] pcount = PixelMatrix.Split('|');
            MinX = 149;MinY = 149;MaxX = 0;MaxY = 0;
            foreach (string pp in pcount)
            {
                foreach (string pixels in pp.Split(';'))
                {
                    if (pixels != "")
                    {
                        string[] temp = pixels.Split(',');
                        Point p = new Point(int.Parse(temp[0]), int.Parse(temp[1]));
                        if (p.X > MaxX)
                            MaxX = p.X;
                        if (p.Y > MaxY)
                            MaxY = p.Y;
                        if (p.X < MinX)
                            MinX = p.X;
                        if (p.Y < MinY)
                            MinY = p.Y;
                    }
                }
            }

        }
        /// <summary>
        /// Splits Y1..Y2 into three bands of height (Y2 - Y1) / 3, using integer division. It
        /// returns how many "|"-separated runs lie fully inside each band, as three boxed doubles.
        /// Neighbouring bands share their edge row, so a run on that row counts in both. Example:
        /// Y1 = 10 and Y2 = 41 give temp = 10 and bands 10–20, 20–30 and 30–40, so a run on row 41
        /// counts in none. An empty segment, including the one produced by splitting "", counts in
        /// all three bands.
        /// </summary>
        public static ArrayList GetLineZone1or2Count(string pixel,int X1,int Y1,int X2,int Y2)
        {
            ArrayList map = new ArrayList();
            int temp = (Y2 - Y1) / 3;
            double ctemp=0;
            double ctemp1 = 0;
            double ctemp2 = 0;
            foreach (string line in pixel.Split('|'))
            {
                if (CheckLineInYRange(line, Y1, Y1+temp))
                    ctemp = ctemp + 1;
            }
            foreach (string line in pixel.Split('|'))
            {
                if (CheckLineInYRange(line, (Y1+temp), (Y1+(2*temp))))
                    ctemp1 = ctemp1 + 1;
            }
            foreach (string line in pixel.Split('|'))
            {
                if (CheckLineInYRange(line, (Y1+(2*temp)), (Y1+(3*temp))))
                    ctemp2 = ctemp2 + 1;
            }
            map.Add(ctemp);
            map.Add(ctemp1);
            map.Add(ctemp2);
            return map;
        }
        /// <summary>
        /// The result is true only when every point's Y lies in the inclusive range Y1..Y2. A
        /// segment with no points returns true.
        /// </summary>
        public static bool CheckLineInYRange(string line, int Y1,int Y2)
        {
            bool lineInYRange = true;
            foreach (string pixels in line.Split(';'))
            {
                if (pixels != "")
                {
                    string[] temp = pixels.Split(',');
                    Point p = new Point(int.Parse(temp[0]), int.Parse(temp[1]));
                    if (Y1 > p.Y || p.Y > Y2)
                        lineInYRange = false;
                }
            }
            return lineInYRange;
        }
        /// <summary>
        /// Works like GetLineZone1or2Count, but uses three column bands of width (X2 - X1) / 3,
        /// starting at X1.
        /// </summary>
        public static ArrayList GetLineZone3or4Count(string pixel, int X1, int Y1, int X2, int Y2)
        {
            ArrayList map = new ArrayList();
            int temp = (X2 - X1) / 3;
            double ctemp = 0;
            double ctemp1 = 0;
            double ctemp2 = 0;
            foreach (string line in pixel.Split('|'))
            {
                if (CheckLineInXRange(line, X1, (X1 + temp)))
                    ctemp = ctemp + 1;
            }
            foreach (string line in pixel.Split('|'))
            {
                if (CheckLineInXRange(line, (X1 + temp), (X1 + (2 * temp))))
                    ctemp1 = ctemp1 + 1;
            }
            foreach (string line in pixel.Split('|'))
            {
                if (CheckLineInXRange(line, (X1 + (2 * temp)), (X1 + (3 * temp))))
                    ctemp2 = ctemp2 + 1;
            }
            map.Add(ctemp);
            map.Add(ctemp1);
            map.Add(ctemp2);
            return map;
        }
        /// <summary>
        /// The result is true only when every point's X lies in the inclusive range X1..X2. A
        /// segment with no points returns true.
        /// </summary>
        public static bool CheckLineInXRange(string line, int X1, int X2)
        {
            bool lineInYRange = true;
            foreach (string pixels in line.Split(';'))
            {
                if (pixels != "")
                {
                    string[] temp = pixels.Split(',');
                    Point p = new Point(int.Parse(temp[0]), int.Parse(temp[1]));
                    if (X1 > p.X || p.X > X2)
                        lineInYRange = false;
                }
            }
            return lineInYRange;
        }
        /// <summary>
        /// Scans each column from x = 1, top down from y = 1, and stops at its first pixel of the
        /// given colour. The smallest such Y wins. 1000 is returned when no such pixel exists
        /// outside row 0 and column 0.
        /// </summary>
        public static int GetUpperBoundry(Bitmap img, int R, int G, int B)
        {
            //the worst case for upper boundray is 1000
            int UpperY = 1000;
            for (int j = 1; j < img.Width; j++)
            {
                for (int i = 1; i < img.Height; i++)
                {
                    System.Drawing.Color temp = img.GetPixel(j, i);
                   
                    if (temp.R == R && temp.G == G && temp.B == B)
                    {
                        Point pp = new Point(j, i);
                       if (pp.Y<UpperY)
                        {
                            UpperY = pp.Y;
                            break;
                        }
                       else
                           break;
                    }
                }
            }
            return UpperY;
        }
        /// <summary>
        /// Scans each column from x = 1, bottom up from Height - 1, and stops at its first pixel of
        /// the given colour. The largest such Y wins. 1 is returned when no such pixel is found.
        /// </summary>
        public static int GetLowerBoundry(Bitmap img, int R, int G, int B)
        {
            //the worst case for lower boundray is 1
            int LowerY = 1;
            for (int j = 1; j < img.Width; j++)
            {
                for (int i = img.Height-1; i > 0; i--)
                {
                    System.Drawing.Color temp = img.GetPixel(j, i);

                    if (temp.R == R && temp.G == G && temp.B == B)
                    {
                        Point pp = new Point(j, i);
                        if (pp.Y > LowerY)
                        {
                            LowerY = pp.Y;
                            break;
                        }
                       else
                            break;
                    }
                }
            }
            return LowerY;
        }
        #endregion
    }
}
