/*
 * Paints a layer onto a caller-supplied Graphics in a fixed order: an optional beige fill, then an
 * optional image, then horizontal and vertical zone lines read from the public lists. Callers set
 * the public fields first and then call Draw. Each line's colour comes from a parallel list of
 * "R,G,B" strings.
 */
using System;
using System.Drawing;
using System.Collections;

namespace BririDor.EV
{
	public class DrawBackground {
		public Image image = null;
		public int X;
		public int Y;
        public int Width;
        public int Height;
        public bool IsDrawBackground = false;
        public bool IsDrawBeigeBackground = false;

        public bool IsDrawZone = false;
        public int ImageLowerZone;
        public int ImagUpperZone;
        public int ImageLowerUpZone;
        public int ImagUpperLowerZone;

        /// <summary>
        /// Entries must be boxed doubles, because Draw unboxes them directly and any other type
        /// throws.
        /// </summary>
        public ArrayList alHlZoneLine;//橫線
        public ArrayList alVlZoneLine;//直線
        /// <summary>
        /// Entry i gives the colour of line i as an "R,G,B" string.
        /// </summary>
        public ArrayList alHlZoneLineColor;
        public ArrayList alVlZoneLineColor;


		public void Draw(Graphics g)
		{
            if (IsDrawBeigeBackground)
            {
				
                // The fill starts at the origin, not at X,Y, so it covers Width by Height from the
                // top-left corner.
                g.FillRectangle(Brushes.Beige, 
				0, 
				0, 
				Width, 
				Height);
            }

            if (image != null)
            {
				g.DrawImage(image, X, Y, Width, Height);
			}
            //draw zone line
            if (alHlZoneLine != null)
            {
                if (alHlZoneLine.Count > 0)
                {
                    double hx1, hx2;
                    hx1 = 0;
                    // Each horizontal line spans x 0 to 150 at the stored y, so 40.5 draws from
                    // (0,40.5) to (150,40.5).
                    hx2 = 150;
                    for (int i = 0; i < alHlZoneLine.Count; i++)
                    {
                        
                        Color clr = Color.Black;
                        if (alHlZoneLineColor != null)
                        {
                            

                            // Colours apply only when both lists are the same length; otherwise
                            // every line stays black.
                            if (alHlZoneLineColor.Count == alHlZoneLine.Count)
                            {
                                string[] strC = alHlZoneLineColor[i].ToString().Split(new char[] { ',' });
                                // "255,0,0" gives opaque red, while a missing or non-numeric part
                                // throws.
                                clr = Color.FromArgb(int.Parse(strC[0]), int.Parse(strC[1]), int.Parse(strC[2]));
                            }
                        }
                        

                        Pen pn = new Pen(clr, 1);

                        PointF pf1 = new PointF((float)hx1, (float)(double)alHlZoneLine[i]);
                        PointF pf2 = new PointF((float)hx2, (float)(double)alHlZoneLine[i]);
                        g.DrawLine(pn, pf1, pf2);
                    }
                }
            }
            if (alVlZoneLine != null)
            {
                if (alVlZoneLine.Count > 0)
                {
                    double x1, x2;
                    x1 = 0;
                    // Vertical lines run from y 0 to 180 at the stored x and are drawn over the
                    // horizontal ones.
                    x2 = 180;
                    for (int i = 0; i < alVlZoneLine.Count; i++)
                    {
                        Color clr = Color.Black;
                        if (alVlZoneLineColor != null)
                        {
                            if (alVlZoneLineColor.Count == alVlZoneLine.Count)
                            {
                                string[] strC = alVlZoneLineColor[i].ToString().Split(new char[] { ',' });
                                clr = Color.FromArgb(int.Parse(strC[0]), int.Parse(strC[1]), int.Parse(strC[2]));
                            }
                        }
                        Pen pn = new Pen(clr, 1);

                        PointF pf1 = new PointF((float)(double)alVlZoneLine[i], (float)x1);
                        PointF pf2 = new PointF((float)(double)alVlZoneLine[i], (float)x2);
                        g.DrawLine(pn, pf1, pf2);
                    }
                }
            }
		}
	}
}
