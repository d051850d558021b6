/*
 * Turns one stroke string into a point list and, once Init gives it the bounding rectangle of the
 * whole sample, derives scaled features. These are length, start and end zones, per-point offsets
 * from each side of the rectangle, per-point distance from its centre, and horizontal and vertical
 * direction-change counts. All distance features are multiplied by a factor of 100 divided by the
 * rectangle's area. The constructor alone leaves these features unset, so Init must run before
 * they are read.
 */
using BririDor.EV;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace BririDor.NumberLogic
{
    public class Stroke
    {
        public List<PointF> pointSet = new List<PointF>();

        PointF startPoint;
        PointF endPoint;
        public float length;

        public Utils.DrawingZone StartAtDrawZone;
        public Utils.DrawingZone EndAtDrawZone;

        RectangleF NumberBoundaryRect;

        public List<float> LeftOffSet;
        public List<float> RightOffSet;
        public List<float> TopOffSet;
        public List<float> DownOffSet;

        public List<float> DisFromCenter;

        //Angle Change
        public int HoriAngChanges;
        public int VertiAngChanges;
        public float factor;

        public ArrayList WritingDirChangesH;
        public ArrayList WritingDirChangesV;

        public ArrayList AngleList;

        public Stroke(string _pointSet)
        {
            List<double> _pressure = new List<double>(); //Assume no Pressure
            List<double> _speed = new List<double>(); //Assume no Speed

            pointSet = Utils.GetPointList(_pointSet, _pressure, _speed);
            // An empty point list leaves startPoint and endPoint at (0,0), and SetZones then
            // leaves both zones unset.
            if (pointSet.Count > 0)
            {
                startPoint = pointSet[0];
                endPoint = pointSet[pointSet.Count - 1];
            }


        }

        public void Init(RectangleF _NumberBoundaryRect)
        {

            NumberBoundaryRect = _NumberBoundaryRect;
            // Scales by area, not by width: a 50 by 20 rectangle gives 100 / 1000 = 0.1. A zero
            // width or height makes this float division give infinity rather than throw.
            factor = 100 / (NumberBoundaryRect.Width * NumberBoundaryRect.Height);
            SetParams();

        }

        /// <summary>
        /// Every step reads factor and NumberBoundaryRect, so this runs only after Init has set
        /// them.
        /// </summary>
        void SetParams()
        {
            length = (float)Utils.CalculateLineLengh(pointSet) * factor;
            SetZones();

            SetOffset();

            SetCenterDistance();
            SetAngleChgCount();



        }

        void SetZones()
        {
            if (pointSet.Count > 0)
            {
                StartAtDrawZone = Utils.GetZone(startPoint, NumberBoundaryRect);
                EndAtDrawZone = Utils.GetZone(endPoint, NumberBoundaryRect);
            }
        }

        void SetOffset()
        {
            LeftOffSet = new List<float>();
            RightOffSet = new List<float>();
            TopOffSet = new List<float>();
            DownOffSet = new List<float>();
            for (int i = 0; i < pointSet.Count; i++)
            {
                PointF p = pointSet[i];
                float Left = NumberBoundaryRect.X;
                float Right = NumberBoundaryRect.X + NumberBoundaryRect.Width;
                float Top = NumberBoundaryRect.Y;
                float Down = NumberBoundaryRect.Y + NumberBoundaryRect.Height;
                // Each list gets one entry per point. With X 10, width 50 and factor 0.1, a point
                // at X 20 gives a left offset of 1 and a right offset of 4.
                LeftOffSet.Add((p.X - Left) * factor);
                RightOffSet.Add((Right - p.X) * factor);
                TopOffSet.Add((p.Y - Top) * factor);
                DownOffSet.Add((Down - p.Y) * factor);
            }
        }

        void SetCenterDistance()
        {
            DisFromCenter = new List<float>();
            PointF center;
            float cX = NumberBoundaryRect.X + NumberBoundaryRect.Width / 2;
            float cY = NumberBoundaryRect.Y + NumberBoundaryRect.Height / 2; ;
            center = new PointF(cX, cY);
            for (int i = 0; i < pointSet.Count; i++)
            {
                PointF p = pointSet[i];
                DisFromCenter.Add(Utils.GetDistanceBetweenPoints(center, p) * factor);
            }
        }

        void SetAngleChgCount()
        {
            // The counts are the numbers of entries Utils returns for each axis.
            Utils.CheckXYDirection(pointSet, out WritingDirChangesH, out WritingDirChangesV, out AngleList);
            HoriAngChanges = WritingDirChangesH.Count;
            VertiAngChanges = WritingDirChangesV.Count;
        }
    }
}
