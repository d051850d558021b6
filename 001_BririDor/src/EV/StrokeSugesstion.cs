/*
 * Edits the segment layout of pen strokes in response to circle marks. A changed mark moves its
 * segment's start index to the stroke point nearest the mark's centre. A split mark cuts its
 * segment's points in two at the mark's split index. Splitting builds two new segments from the
 * halves, recomputing length, horizontal and vertical writing direction, bounding box and start
 * and end zones through Utils, then rebuilds the stroke's segment list in order and renumbers
 * every later segment up by one. The list-based MakeSplit works from flags on the marks and
 * reports which stroke and index it split, and the number-based overload can take those values to
 * make the same cut. HitTest is separate and checks a point against a drawn polyline.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using BririDor.EV;
using System.Collections;
using System.Security.Cryptography;


namespace BririDor.EV
{
    public class StrokeSugesstion
    {
        private ArrayList pointArray = new ArrayList();
        /// <summary>
        /// Holds the list passed to SetPoints; the same list object is kept, so writes through this
        /// field are seen by the caller.
        /// </summary>
        List<Segment> DrawList = new List<Segment>();

        /// <summary>
        /// For each mark flagged IsChanged, recomputes its segment's start index and writes that
        /// segment over every entry of the given stroke's SegmentList with the same Number. The
        /// IsChanged flag is not cleared here, so a later call repeats the work for the same marks.
        /// </summary>
        public void MakeAdjusments(List<CircleMark> MarkCircleList, Stroke StrokeList)
        {
            for (int i = 0; i < MarkCircleList.Count; i++)
            {
                CircleMark CM = MarkCircleList[i];
                if (CM.IsChanged == true)
                {
                    List<Segment> SegmentList = StrokeList.SegmentList;
                    Segment segment = CM.SG;
                    Stroke stk = CM.STK;

                    // The nearest point is searched on the mark's own stroke STK, while the
                    // replacement below goes into the segments of the StrokeList argument.
                    segment = UpdateSegmentStartIndex(stk, CM);

                    // Matching is by Number rather than position, so every entry sharing that
                    // Number receives the same segment.
                    for (int j = 0; j < SegmentList.Count; j++)
                    {
                        if (SegmentList[j].Number == segment.Number)
                        {
                            SegmentList[j] = segment;
                        }
                    }
                }
            }
            ArrayList pointArray2 = new ArrayList();
            for (int i = 1; i < StrokeList.SegmentList.Count - 1; i++)
            {
                Segment SG = StrokeList.SegmentList[i];
                Segment SGN = StrokeList.SegmentList[i];
                Segment SG2 = StrokeList.SegmentList[i + 1];
                int dd = SGN.StartIndex - SG.StartIndex;
            }

        }

        /// <summary>
        /// Scans every point of the stroke for the one closest to the mark's centre and stores that
        /// point's index as the segment's StartIndex. Only a strictly smaller distance replaces the
        /// current best, so ties keep the earliest index: distances 5, 2, 2 give index 1. The
        /// stroke needs at least one point, since point 0 seeds the minimum.
        /// </summary>
        public Segment UpdateSegmentStartIndex(Stroke st, CircleMark cm)
        {
            Segment segment = cm.SG;
            PointF point = new PointF(cm.CenterX, cm.CenterY);
            double DMin = Utils.GetLengthbetweenTwoPoints(st.PointSet[0], point);
            int indexStart = 0;
            for (int o = 1; o < st.PointSet.Count; o++)
            {
                double d = Utils.GetLengthbetweenTwoPoints(st.PointSet[o], point);
                if (d < DMin)
                {
                    DMin = d;
                    indexStart = o;
                }
            }
            segment.StartIndex = indexStart;

            return segment;
        }


        public void SetPoints(List<CircleMark> MarkCircleList, List<Segment> drawList)
        {
            DrawList = drawList;
            // Walks the marks in consecutive pairs, so n marks give n - 1 pairs and fewer than two
            // marks do nothing.
            for (int i = 0; i < MarkCircleList.Count - 1; i++)
            {
                CircleMark CM = MarkCircleList[i];
                CircleMark CMN = MarkCircleList[i + 1];
                PointF cmPoint = new PointF(CM.CenterX, CM.CenterY);
                PointF cmPointN = new PointF(CMN.CenterX, CMN.CenterY);
                Segment segment = CM.SG;
                Segment segmentN = CMN.SG;

                Segment segment1 = new Segment();
                Segment segment2 = new Segment();

                if (segment.Number == segmentN.Number)
                {
                    int number = segment.Number;
                    segmentN = DrawList[number++];
                }

                for (int j = 0; j < DrawList.Count; j++)
                {
                    Segment seg = DrawList[j];
                    if (seg.Number == segment1.Number)
                    {
                        DrawList[j] = segment1;
                    }
                    if (seg.Number == segment2.Number)
                    {
                        DrawList[j] = segment2;
                    }
                }
            }
        }
        
        /// <summary>
        /// Builds a polyline through the given points and reports whether pt falls on its outline
        /// as drawn with a pen 4 units wide, so a point within about half that width of the line
        /// counts as a hit. The path is disposed by the using block once the test returns.
        /// </summary>
        public bool HitTest(PointF pt, PointF[] _pointSet)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddLines(_pointSet.ToArray<PointF>());
                Pen p = new Pen(Color.Black, 4);

                return gp.IsOutlineVisible(pt, p);
            }
        }

        /// <summary>
        /// Handles only the first mark flagged IsSplit whose split leaves a non-empty second half,
        /// then returns true with the stroke number and split index in the out parameters. With no
        /// such mark it returns false and both outs stay 0. The stroke is found by the number
        /// before the dash in the segment's name, and the chosen mark ends up pointing at the
        /// second new segment with its flag cleared.
        /// </summary>
        public bool MakeSplit(List<CircleMark> MarkCircleList, List<Stroke> StrokeList, out int StrokeNumber,
            out int SplitIndex)
        {
            StrokeNumber = 0;
            SplitIndex = 0;
            foreach (CircleMark CM in MarkCircleList)
            {
                if (CM.IsSplit == true)
                {
                    Segment segment = CM.SG;
                    // SegmentName has the form stroke-segment, so 2-3 gives stroke 2; a first part
                    // that is not an integer makes int.Parse throw.
                    string[] Sn = segment.SegmentName.Split('-');
                    int SNo = int.Parse(Sn[0]);
                    List<PointF> seg01 = new List<PointF>();
                    List<PointF> seg02 = new List<PointF>();

                    // Points 0 through SplitIndex inclusive form the first half and the rest form
                    // the second, so 10 points split at index 3 give halves of 4 and 6 points.
                    for (int i = 0; i <= CM.SplitIndex; i++)
                    {
                        seg01.Add(segment.PointSet[i]);
                    }

                    for (int j = CM.SplitIndex + 1; j < segment.PointSet.Count; j++)
                    {
                        seg02.Add(segment.PointSet[j]);
                    }

                    // A split at or after the last point leaves nothing for the second segment, so
                    // this mark is cleared and the loop tries the next mark.
                    if (seg02.Count == 0)
                    {
                        CM.IsSplit = false;
                        continue;
                    }

                    double Length = 0;
                    Segment seg1 = new Segment();
                    Segment seg2 = new Segment();
                    if (seg01.Count > 0)
                    {
                        Length = Utils.GetLentghOfLine(seg01);
                        Utils.WrttingDirectionH wd1 = Utils.CalculateStrokeDirectionPointListH(seg01);
                        Utils.WrttingDirectionV wd2 = Utils.CalculateStrokeDirectionPointListV(seg01);

                        RectangleF rectangle = Utils.GetBoundaryRectangle(seg01);
                        Utils.DrawingZone StartAtDrawZone = Utils.GetZone(seg01[0], rectangle);
                        Utils.DrawingZone EndAtDrawZone = Utils.GetZone(seg01[seg01.Count - 1], rectangle);

                        // The first half keeps the original Number and covers stroke indices
                        // StartIndex to StartIndex + SplitIndex; with StartIndex 10 and SplitIndex
                        // 5 that is 10 to 15.
                        seg1 = new Segment(segment.Number, Length, wd1, wd2, StartAtDrawZone, EndAtDrawZone,
                            seg01, CM.StrokeNumber.ToString() + "-" + segment.Number.ToString(), segment.SegmentColor
                            , segment.StartIndex, segment.StartIndex + CM.SplitIndex);
                    }
                    if (seg02.Count > 0)
                    {
                        Length = Utils.GetLentghOfLine(seg02);
                        Utils.WrttingDirectionH wd1 = Utils.CalculateStrokeDirectionPointListH(seg02);
                        Utils.WrttingDirectionV wd2 = Utils.CalculateStrokeDirectionPointListV(seg02);

                        RectangleF rectangle = Utils.GetBoundaryRectangle(seg02);
                        Utils.DrawingZone StartAtDrawZone = Utils.GetZone(seg02[0], rectangle);
                        Utils.DrawingZone EndAtDrawZone = Utils.GetZone(seg02[seg02.Count - 1], rectangle);

                        // The second half takes Number + 1 and runs from one past the first half's
                        // end to the original EndIndex, 16 onward in the example above, so the two
                        // halves cover the original range without overlap.
                        seg2 = new Segment(segment.Number + 1, Length, wd1, wd2, StartAtDrawZone, EndAtDrawZone,
                            seg02, CM.StrokeNumber.ToString() + "-" + (segment.Number + 1).ToString(), segment.SegmentColor,
                            seg1.EndIndex + 1, segment.EndIndex);
                    }

                    Stroke str = new Stroke();
                    int stNum = 0;
                    for (int m = 0; m < StrokeList.Count; m++)
                    {
                        if (StrokeList[m].StrokeNumber == SNo)
                        {
                            stNum = m;
                            str = StrokeList[m];
                            break;
                        }
                    }

                    // Rebuilds the list in three parts: segments before the split one, the two
                    // halves, then the later segments renumbered. This relies on segments sitting
                    // in Number order starting at 1, so the segment numbered n is at position n -
                    // 1.
                    List<Segment> SegmentList = new List<Segment>();
                    // Process other segments: Part 01
                    for (int i = 0; i < segment.Number - 1; i++)
                    {
                        Segment seg = str.SegmentList[i];
                        if (seg.Number < segment.Number)
                        {
                            SegmentList.Add(seg);
                        }
                    }

                    // Add New Segments to List
                    SegmentList.Add(seg1);
                    SegmentList.Add(seg2);

                    //Process Remaining Segments Part 04
                    int NewNo = segment.Number + 2;
                    // Positions Number to Count - 1 hold the segments after the split one, and
                    // each moves up one number with its name rebuilt to match. For five segments
                    // split at 3, old 1 and 2 are kept, the halves become 3 and 4, and old 4 and 5
                    // become 5 and 6.
                    for (int i = segment.Number + 1; i <= str.SegmentList.Count; i++)
                    {
                        Segment seg = str.SegmentList[i - 1];
                        seg.Number = NewNo;
                        seg.SegmentName = str.StrokeNumber + "-" + NewNo;
                        SegmentList.Add(seg);
                        NewNo++;
                    }

                    //finally add SegmentList to Stroke
                    str.SegmentList = SegmentList;

                    StrokeList[stNum] = str;

                    // The mark now refers to the second half, and its flag is cleared so the next
                    // call moves on to another mark.
                    CM.SG = seg2;
                    CM.IsSplit = false;
                    StrokeNumber = SNo;
                    SplitIndex = CM.SplitIndex;
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Performs the same split as the mark-driven overload but from an explicit stroke number,
        /// segment number and split index, so it can take the values that overload returns. The
        /// rebuilt segment list replaces the stroke's old one in StrokeList.
        /// </summary>
        public void MakeSplit(List<Stroke> StrokeList, int StrokeNumber, int SegmentNumber, int SplitIndex)
        {

            Stroke str = new Stroke();
            Segment segment = new Segment();

            foreach (Stroke sn in StrokeList)
            {
                if (sn.StrokeNumber == StrokeNumber)
                {
                    str = sn;
                    break;
                }
            }

            // The segment to split is matched by Number here, while the rebuild below takes
            // earlier and later segments by list position.
            foreach (Segment sg in str.SegmentList)
            {
                if (sg.Number == SegmentNumber)
                {
                    segment = sg;
                    break;
                }
            }

            List<PointF> seg01 = new List<PointF>();
            List<PointF> seg02 = new List<PointF>();

            for (int i = 0; i <= SplitIndex; i++)
            {
                seg01.Add(segment.PointSet[i]);
            }

            for (int j = SplitIndex + 1; j < segment.PointSet.Count; j++)
            {
                seg02.Add(segment.PointSet[j]);
            }

            double Length = 0;
            Segment seg1 = new Segment();
            Segment seg2 = new Segment();
            if (seg01.Count > 0)
            {
                Length = Utils.GetLentghOfLine(seg01);
                Utils.WrttingDirectionH wd1 = Utils.CalculateStrokeDirectionPointListH(seg01);
                Utils.WrttingDirectionV wd2 = Utils.CalculateStrokeDirectionPointListV(seg01);

                RectangleF rectangle = Utils.GetBoundaryRectangle(seg01);
                Utils.DrawingZone StartAtDrawZone = Utils.GetZone(seg01[0], rectangle);
                Utils.DrawingZone EndAtDrawZone = Utils.GetZone(seg01[seg01.Count - 1], rectangle);

                seg1 = new Segment(segment.Number, Length, wd1, wd2, StartAtDrawZone, EndAtDrawZone,
                    seg01, StrokeNumber.ToString() + "-" + segment.Number.ToString(), segment.SegmentColor
                    , segment.StartIndex, segment.StartIndex + SplitIndex);
            }
            // There is no empty-second-half check in this overload, so SplitIndex must be below
            // the last point index for seg2 to be built from real points.
            if (seg02.Count > 0)
            {
                Length = Utils.GetLentghOfLine(seg02);
                Utils.WrttingDirectionH wd1 = Utils.CalculateStrokeDirectionPointListH(seg02);
                Utils.WrttingDirectionV wd2 = Utils.CalculateStrokeDirectionPointListV(seg02);

                RectangleF rectangle = Utils.GetBoundaryRectangle(seg02);
                Utils.DrawingZone StartAtDrawZone = Utils.GetZone(seg02[0], rectangle);
                Utils.DrawingZone EndAtDrawZone = Utils.GetZone(seg02[seg02.Count - 1], rectangle);

                seg2 = new Segment(segment.Number + 1, Length, wd1, wd2, StartAtDrawZone, EndAtDrawZone,
                    seg02, StrokeNumber.ToString() + "-" + (segment.Number + 1).ToString(), segment.SegmentColor,
                    seg1.EndIndex + 1, segment.EndIndex);
            }

            // The stroke is looked up again by number to find its position in StrokeList for the
            // final write-back.
            Stroke str1 = new Stroke();
            int stNum = 0;
            for (int m = 0; m < StrokeList.Count; m++)
            {
                if (StrokeList[m].StrokeNumber == StrokeNumber)
                {
                    stNum = m;
                    str1 = StrokeList[m];
                    break;
                }
            }

            List<Segment> SegmentList = new List<Segment>();
            // Process other segments: Part 01
            for (int i = 0; i < segment.Number - 1; i++)
            {
                Segment seg = str1.SegmentList[i];
                if (seg.Number < segment.Number)
                {
                    SegmentList.Add(seg);
                }
            }

            // Add New Segments to List
            SegmentList.Add(seg1);
            SegmentList.Add(seg2);

            //Process Remaining Segments Part 04
            int NewNo = segment.Number + 2;
            for (int i = segment.Number + 1; i <= str1.SegmentList.Count; i++)
            {
                Segment seg = str1.SegmentList[i - 1];
                seg.Number = NewNo;
                seg.SegmentName = str1.StrokeNumber + "-" + NewNo;
                SegmentList.Add(seg);
                NewNo++;
            }

            //finally add SegmentList to Stroke
            str1.SegmentList = SegmentList;
            StrokeList[stNum] = str1;
        }


     }
}
