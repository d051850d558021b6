using System;
using System.Collections.Generic;
using System.Drawing;

namespace BririDor.EV
{
    /// <summary>
    /// Loops and crossings of strokes, and the comparison of a learner's strokes (Eval) with the
    /// standard samples of the symbol.
    /// </summary>
    public class StrokeManager
    {
        public string[] FontTypePara;
        public int SymbolID;
        public List<Stroke> Eval = new List<Stroke>();
        private List<Sample> samples = new List<Sample>();

        /// <summary>A loop narrower or lower than this (in pixels) is taken for pen jitter.</summary>
        private const float MinLoopSize = 3;

        public void AddSample(Sample sample)
        {
            samples.Add(sample);
        }

        /// <summary>
        /// Finds the loops of a stroke: where a move crosses an earlier move of the stroke, the
        /// points between the two form a loop. Points in no loop go to noLoopPoints.
        /// </summary>
        public static void CheckLoop(List<PointF> points, List<Loop> loops, List<PointF> noLoopPoints, Symbol sym)
        {
            int free = 0;
            for (int j = 2; j < points.Count - 1; j++)
            {
                for (int i = free; i < j - 1; i++)
                {
                    Vector crossing;
                    if (!LineSegment.LineSegementsIntersect(ToVector(points[i]), ToVector(points[i + 1]), ToVector(points[j]), ToVector(points[j + 1]), out crossing))
                        continue;
                    List<PointF> loopPoints = points.GetRange(i + 1, j - i);
                    RectangleF r = Utils.GetBoundaryRectangle(loopPoints);
                    if (loopPoints.Count < 4 || r.Width < MinLoopSize || r.Height < MinLoopSize)
                        continue;
                    noLoopPoints.AddRange(points.GetRange(free, i + 1 - free));
                    loops.Add(new Loop(points[i + 1], points[j], r.Width, r.Height, loopPoints, i + 1, j));
                    free = j + 1;
                    j = free;
                    break;
                }
            }
            if (free < points.Count)
                noLoopPoints.AddRange(points.GetRange(free, points.Count - free));
        }

        /// <summary>
        /// Finds loops between start and end that need not close: wherever the writing has turned
        /// a full circle less fiducialAngle degrees, the points turned through form a loop.
        /// </summary>
        public static void MakeLoop(List<PointF> points, List<Loop> loops, int fiducialAngle, string[] fontTypePara, int start, int end)
        {
            double turned = 0;
            double? heading = null;
            int from = start;
            for (int k = start + 1; k <= end && k < points.Count; k++)
            {
                if (points[k] == points[k - 1])
                    continue;
                double angle = Angle(points[k - 1], points[k]);
                if (heading != null)
                    turned += (angle - heading.Value + 540) % 360 - 180;
                heading = angle;
                if (Math.Abs(turned) >= 360 - fiducialAngle)
                {
                    List<PointF> loopPoints = points.GetRange(from, k - from + 1);
                    RectangleF r = Utils.GetBoundaryRectangle(loopPoints);
                    loops.Add(new Loop(points[from], points[k], r.Width, r.Height, loopPoints, from, k));
                    from = k;
                    turned = 0;
                }
            }
        }

        private static double Angle(PointF a, PointF b)
        {
            return Math.Atan2(b.Y - a.Y, b.X - a.X) * 180 / Math.PI;
        }

        private static Vector ToVector(PointF p)
        {
            return new Vector(p.X, p.Y);
        }

        /// <summary>
        /// One entry per pair of strokes that cross, holding the crossing points (the same points
        /// lie on both strokes).
        /// </summary>
        public void CheckStrokeIntersection(List<Stroke> strokes, List<StrokeInterData> result)
        {
            for (int a = 0; a < strokes.Count; a++)
                for (int b = a + 1; b < strokes.Count; b++)
                {
                    List<PointF> crossings = new List<PointF>();
                    List<PointF> p = strokes[a].PointSet, q = strokes[b].PointSet;
                    for (int i = 0; i < p.Count - 1; i++)
                        for (int j = 0; j < q.Count - 1; j++)
                        {
                            Vector c;
                            if (LineSegment.LineSegementsIntersect(ToVector(p[i]), ToVector(p[i + 1]), ToVector(q[j]), ToVector(q[j + 1]), out c))
                                crossings.Add(new PointF((float)c.X, (float)c.Y));
                        }
                    if (crossings.Count > 0)
                        result.Add(new StrokeInterData(strokes[a].StrokeNumber, strokes[b].StrokeNumber, crossings, new List<PointF>(crossings)));
                }
        }

        /// <summary>
        /// Compares Eval with the sample of the same stroke count whose strokes start nearest, stroke
        /// by stroke: length (relative to the writing's height), start and end cell, direction,
        /// loops, segments, arcs, slant and zones; then the crossings. Fills result and returns
        /// whether every stroke passed length and position.
        /// </summary>
        public bool ValidateBasicFeatures(SymbolResult result)
        {
            result.SymbolID = SymbolID;
            result.StrokeListEv = Eval;
            result.StrokeCount = Eval.Count;
            Sample reference = null;
            double best = double.MaxValue;
            foreach (Sample s in samples)
            {
                if (s.strokelist.Count != Eval.Count)
                    continue;
                double d = 0;
                for (int i = 0; i < Eval.Count; i++)
                    d += Utils.GetLengthbetweenTwoPoints(Eval[i].PointSet[0], s.strokelist[i].PointSet[0]);
                if (d < best)
                {
                    best = d;
                    reference = s;
                }
            }
            if (reference == null)
            {
                result.CoreValidation = false;
                result.StrokeCountMessage = "The number of strokes is not correct.";
                foreach (Stroke s in Eval)
                    result.IncorrectStrokeIDList.Add(s.StrokeNumber);
                return false;
            }
            List<Stroke> standard = reference.strokelist;
            result.StrokeListSm = standard;
            // Out of sequence: a stroke starts nearer another standard stroke than its own.
            for (int i = 0; i < Eval.Count; i++)
                for (int k = 0; k < standard.Count; k++)
                    if (Utils.GetLengthbetweenTwoPoints(Eval[i].PointSet[0], standard[k].PointSet[0]) + 10
                        < Utils.GetLengthbetweenTwoPoints(Eval[i].PointSet[0], standard[i].PointSet[0]))
                    {
                        result.StrokeSequence = false;
                        result.CoreValidation = false;
                        result.IncorrectStrokeIDList.Add(Eval[i].StrokeNumber);
                        return false;
                    }
            float heightEv = Math.Max(Height(Eval), 1), heightSm = Math.Max(Height(standard), 1);
            int checks = 0, passed = 0;
            for (int i = 0; i < Eval.Count; i++)
            {
                Stroke ev = Eval[i], sm = standard[i];
                string name = "Stroke " + ev.StrokeNumber;
                double lengthEv = ev.Length / heightEv, lengthSm = sm.Length / heightSm;
                bool lengthOk = Math.Abs(lengthEv - lengthSm) <= 0.3 * lengthSm;
                StrokeResult sr = new StrokeResult(lengthOk, Near(ev.StartPointZone, sm.StartPointZone), true,
                    Near(ev.EndPointZone, sm.EndPointZone), ev.StrokeNumber);
                if (!lengthOk)
                    sr.StrokeLengthMessage = name + " is too " + (lengthEv > lengthSm ? "long" : "short") + ".\n";
                if (!sr.StrokeStartPosition || !sr.StartEndZone)
                    sr.StrokeStartingPositionMessage = name + " does not start or end in the right place.\n";
                sr.StrokeDirection = ev.WrttingDirectionH == sm.WrttingDirectionH && ev.WrttingDirectionV == sm.WrttingDirectionV;
                if (!sr.StrokeDirection)
                    sr.StrokeDirectionMsg = name + " is written in another direction than the standard.\n";
                sr.MatchNumberOfLoops = ev.LoopsCount == sm.LoopsCount;
                if (!sr.MatchNumberOfLoops)
                    sr.StrokeLoopCountMsg = name + " should have " + sm.LoopsCount + " loop(s), yours has " + ev.LoopsCount + ".\n";
                result.IsLoopMismatch |= ev.LoopsCount < sm.LoopsCount;
                result.IsLoopFound |= ev.LoopsCount > 0 || sm.LoopsCount > 0;
                bool segmentsOk = ev.SegmentList.Count == sm.SegmentList.Count;
                if (!segmentsOk)
                    sr.StrokeSegmentCountMismatchMessage = name + " should have " + sm.SegmentList.Count + " segment(s), yours has " + ev.SegmentList.Count + ".\n";
                sr.CheckArc = ev.ArcExists == sm.ArcExists && ev.ArcType == sm.ArcType;
                if (!sr.CheckArc)
                    sr.StrokeLeftRightArcExistMessage = name + (sm.ArcExists ? " should curve " + sm.ArcType + ".\n" : " should not curve.\n");
                bool slantOk = Math.Abs(ev.Slant - sm.Slant) <= 15;
                if (!slantOk)
                    sr.StrokeSlantMessage = name + " slants " + Math.Abs(ev.Slant - sm.Slant).ToString("N0") + " degrees away from the standard.\n";
                if (sm.StartAt != null && (ev.StartAt == null || ev.StartAt.ZoneName != sm.StartAt.ZoneName))
                    sr.StrokeStartZoneBalMessage = name + " should start in the " + sm.StartAt.ZoneName + ".\n";
                if (sm.EndAt != null && (ev.EndAt == null || ev.EndAt.ZoneName != sm.EndAt.ZoneName))
                    sr.StrokeEndZoneBalMessage = name + " should end in the " + sm.EndAt.ZoneName + ".\n";
                if (sm.MinYPosAt != null && sm.MaxYPosAt != null && (ev.MinYPosAt == null || ev.MaxYPosAt == null
                    || ev.MinYPosAt.ZoneName != sm.MinYPosAt.ZoneName || ev.MaxYPosAt.ZoneName != sm.MaxYPosAt.ZoneName))
                    sr.ZoneBalMsg = name + " should reach from the " + sm.MinYPosAt.ZoneName + " to the " + sm.MaxYPosAt.ZoneName + ".\n";
                for (int k = 0; k < Math.Min(ev.SegmentList.Count, sm.SegmentList.Count); k++)
                {
                    SegmentResult seg = new SegmentResult();
                    Segment a = ev.SegmentList[k], b = sm.SegmentList[k];
                    if (a.WrttingDirectionH != b.WrttingDirectionH || a.WrttingDirectionV != b.WrttingDirectionV)
                        seg.AddMsg("Segment " + a.SegmentName + " goes in another direction than the standard.\n");
                    if (a.Type1 != b.Type1)
                        seg.AddMsg("Segment " + a.SegmentName + " should be " + b.Type1 + ", yours is " + a.Type1 + ".\n");
                    sr.SegmentResult.Add(seg);
                }
                foreach (bool ok in new[] { lengthOk, sr.StrokeStartPosition, sr.StartEndZone, sr.StrokeDirection, sr.MatchNumberOfLoops, segmentsOk, sr.CheckArc, slantOk })
                {
                    checks++;
                    if (ok)
                        passed++;
                }
                if (!sr.Valudate())
                    result.IncorrectStrokeIDList.Add(ev.StrokeNumber);
                result.StrokeResultList.Add(sr);
            }
            result.TotalSegScore = 100.0 * passed / checks;
            List<StrokeInterData> crossingsEv = new List<StrokeInterData>(), crossingsSm = new List<StrokeInterData>();
            CheckStrokeIntersection(Eval, crossingsEv);
            CheckStrokeIntersection(standard, crossingsSm);
            if (crossingsEv.Count != crossingsSm.Count)
                result.StrokeInterceptMsg = "The standard has " + crossingsSm.Count + " stroke crossing(s), your writing has " + crossingsEv.Count + ".";
            return result.IncorrectStrokeIDList.Count == 0;
        }

        private static float Height(List<Stroke> strokes)
        {
            List<PointF> points = new List<PointF>();
            foreach (Stroke s in strokes)
                points.AddRange(s.PointSet);
            return Utils.GetBoundaryRectangle(points).Height;
        }

        /// <summary>Same or neighbouring grid cell.</summary>
        private static bool Near(Utils.DrawingZone a, Utils.DrawingZone b)
        {
            return Math.Abs((int)a % 4 - (int)b % 4) <= 1 && Math.Abs((int)a / 4 - (int)b / 4) <= 1;
        }
    }
}
