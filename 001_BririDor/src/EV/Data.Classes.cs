/*
 * Holds the markers drawn over strokes and segments on a GDI+ surface. CircleMark and
 * CirclIntercept are filled dots that remember where they were last drawn and hit-test points
 * against that spot. RectangleIntercept is a box, outlined or filled green, that tests points
 * against its rectangle. A dot is drawn, and its hit centre updated, only while its BackColor is
 * not the shared white brush. RectangleIntercept needs Init before CheckContains or Draw, since
 * its hit area and fill are built there.
 */
using System;
using System.Drawing ;

namespace BririDor.EV
{
    public class CircleMark
    {
        public float CenterX = 0;
        public float CenterY = 0;
        /// <summary>
        /// Diameter in pixels given to FillEllipse; Contains uses half of it, by integer division,
        /// as the hit radius.
        /// </summary>
        public int Radious = 7;
        public Segment SG = null;
        public Stroke STK = null;
        /// <summary>
        /// Centre saved at the last visible Draw or Draw1; Contains tests against this, so moving
        /// CenterX/CenterY changes nothing for hits until the dot is drawn again.
        /// </summary>
        public float CenterX1 = 0;
        public float CenterY2 = 0;
        public System.Drawing.Brush BackColor = System.Drawing.Brushes.White;
        public bool IsSTFirstPoint = false;
        public int ID = 0;
        public bool IsChanged = false;
        public bool IsSplit = false;
        /// <summary>
        /// Set by FindSplitPoint to the nearest point of SG and its index in SG.PointSet.
        /// </summary>
        public System.Drawing.PointF SplitPoint;
        public int SplitIndex = 0;
        public int StrokeNumber = 0;
        public bool IsSelectedToLine = false;
        public void Draw(System.Drawing.Graphics g)
        {
            // Compares brush references, so only the shared Brushes.White instance counts as
            // white; a separately created white SolidBrush still draws.
            if (this.BackColor != System.Drawing.Brushes.White)
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                this.CenterX1 = this.CenterX;
                this.CenterY2 = this.CenterY;
                // The box starts 5 px up and left of the centre, so with the default Radious 7 the
                // dot spans CenterX-5 to CenterX+2.
                g.FillEllipse(this.BackColor, CenterX - 5, CenterY - 5,
                   Radious, Radious);
            }
        }

        public void Draw1(System.Drawing.Graphics g)
        {
            if (this.BackColor != System.Drawing.Brushes.White)
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;


                this.CenterX1 = this.CenterX;
                this.CenterY2 = this.CenterY;
                // Unlike Draw, the centre is used as the box's top-left corner, so the dot lies
                // below and right of it.
                g.FillEllipse(this.BackColor, CenterX, CenterY,
                   Radious, Radious);

            }
        }

        public bool Contains(System.Drawing.PointF location)
        {

            System.Drawing.PointF Centerpoint = new System.Drawing.PointF(this.CenterX1, this.CenterY2);

            // Radious / 2 is integer division before widening: 7 gives 3, and a Radious of 1 gives
            // 0, which the next test rejects.
            double radiusX = this.Radious / 2;
            double radiusY = this.Radious / 2;
            // check for bogus ellipse
            if (radiusX <= 0.0 || radiusY <= 0.0)
            {
                return false;
            }

            /* This is a more general form of the circle equation
             *
             * X^2/a^2 + Y^2/b^2 <= 1
             */

            System.Drawing.PointF normalized = new System.Drawing.PointF(
                location.X - Centerpoint.X,
                location.Y - Centerpoint.Y);

            // With r = 3, a point 2 px right and 2 px down of the centre gives 4/9 + 4/9 ≈ 0.89
            // and hits; 3 px each way gives 2 and misses.
            return ((normalized.X * normalized.X)
                     / (radiusX * radiusX)) + ((normalized.Y * normalized.Y)
                                               / (radiusY * radiusY))
                <= 1.0;

        }

        /// <summary>
        /// Scans SG.PointSet once, keeping only strictly smaller distances, so on a tie the lower
        /// index wins. SG must be set and PointSet non-empty, since element 0 is read first.
        /// </summary>
        public void FindSplitPoint()
        {
           System.Drawing.PointF pt=new System.Drawing.PointF(CenterX, CenterY);
           double length = Utils.GetLengthbetweenTwoPoints(SG.PointSet[0], pt);
            int index=0;
                    for (int k = 1; k < SG.PointSet.Count; k++)
                    {
                        var t = Utils.GetLengthbetweenTwoPoints(SG.PointSet[k], pt);
                        if (t < length)
                        {
                            index = k;
                            length = t;
                        }
                    }

                    SplitPoint = SG.PointSet[index];
                    SplitIndex = index;
                    
       }

    }


    public class RectangleIntercept
    {
        public int Width = 10;
        public int Height = 10;
        public int LeftX = 0;
        public int LeftY = 0;
        public System.Drawing.Brush BackColor = System.Drawing.Brushes.White;
        public bool IsFill = false;
        private System.Drawing.Rectangle rec;

        public void Init()
        {
            // Freezes the current bounds; later field changes move the outline Draw makes but not
            // the fill or hit area until Init runs again.
            rec = new System.Drawing.Rectangle(this.LeftX, this.LeftY, this.Width, this.Height);
        }
        public bool CheckContains(System.Drawing.Point p)
        {
            // Right and bottom edges are exclusive: with LeftX 0 and Width 10, x 9 hits and x 10
            // misses.
            return rec.Contains(p);
        }

        public void Draw(System.Drawing.Graphics g)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            // The fill is green whatever BackColor holds, with a black outline over it in both
            // branches.
            if (this.IsFill)
            {

                g.FillRectangle(System.Drawing.Brushes.Green, this.rec);
                g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), this.LeftX, this.LeftY, Width, Height);
                
            }
            else
            {
                g.DrawRectangle(new System.Drawing.Pen(System.Drawing.Color.Black), this.LeftX, this.LeftY, Width, Height);
            }


        }

    }

    /// <summary>
    /// Same drawing and hit test as CircleMark.Draw, with a default Radious of 10 and thus a hit
    /// radius of 5.
    /// </summary>
    public class CirclIntercept
    {
        public float CenterX = 0;
        public float CenterY = 0;
        public int Radious = 10;
        public Segment SG = null;
        public Stroke STK = null;
        public float CenterX1 = 0;
        public float CenterY2 = 0;
        public System.Drawing.Brush BackColor = System.Drawing.Brushes.White;
        public bool IsSTFirstPoint = false;
        public int ID = 0;
        public bool IsChanged = false;
        public bool IsSplit = false;
        public System.Drawing.PointF SplitPoint;
        public int SplitIndex = 0;
        public int StrokeNumber = 0;
        public int StrokeNumber1 = 0;
        public int StrokeNumber2 = 0;

        public System.Drawing.PointF P1;
        public System.Drawing.PointF P2;



        public bool IsSelectedToLine = false;
        public int SliceNumber = 0;
        public double Angle = 0;
        public bool IsFill = false;
        public void Draw(System.Drawing.Graphics g)
        {
            if (this.BackColor != System.Drawing.Brushes.White)
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                this.CenterX1 = this.CenterX;
                this.CenterY2 = this.CenterY;
                // With Radious 10 the box spans CenterX-5 to CenterX+5, so here the dot is centred
                // on the point.
                g.FillEllipse(this.BackColor, CenterX - 5, CenterY - 5,
                   Radious, Radious);
                
            }
        }

        public bool Contains(System.Drawing.PointF location)
        {

            System.Drawing.PointF Centerpoint = new System.Drawing.PointF(this.CenterX1, this.CenterY2);

            double radiusX = this.Radious / 2;
            double radiusY = this.Radious / 2;
            // check for bogus ellipse
            if (radiusX <= 0.0 || radiusY <= 0.0)
            {
                return false;
            }

            /* This is a more general form of the circle equation
             *
             * X^2/a^2 + Y^2/b^2 <= 1
             */

            System.Drawing.PointF normalized = new System.Drawing.PointF(
                location.X - Centerpoint.X,
                location.Y - Centerpoint.Y);

            return ((normalized.X * normalized.X)
                     / (radiusX * radiusX)) + ((normalized.Y * normalized.Y)
                                               / (radiusY * radiusY))
                <= 1.0;
        }


    }
}
