using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using BririDor.EV;
using BririDor.NumberLogic;
using Xunit;
using Stroke = BririDor.EV.Stroke;

namespace BririDor.Tests
{
    /// <summary>The handwriting rules the recording, checking and evaluating jobs rest on.</summary>
    public class EvLogicTests
    {
        /// <summary>A polyline through the given x,y corners, ten steps per leg.</summary>
        internal static List<PointF> Path(params float[] xy)
        {
            var points = new List<PointF> { new PointF(xy[0], xy[1]) };
            for (int k = 2; k < xy.Length; k += 2)
                for (int i = 1; i <= 10; i++)
                    points.Add(new PointF(xy[k - 2] + (xy[k] - xy[k - 2]) * i / 10, xy[k - 1] + (xy[k + 1] - xy[k - 1]) * i / 10));
            return points;
        }

        internal static string Matrix(params List<PointF>[] strokes)
        {
            return string.Join("|", strokes.Select(s => string.Join(";", s.Select(p => (int)p.X + "," + (int)p.Y + ",4,1,10"))));
        }

        static int Symbol(string pixelMatrix)
        {
            TestDatabase.Fresh();
            int id = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "T", StandardID = 1, WindowsFontData = "Arial|T" });
            new StandardDataServices().InsertStandardData(new StandardData { StandardID = 1, SymbolID = id, PixelMatrix = pixelMatrix, SampleNo = 1 });
            return id;
        }

        [Fact]
        public void APointsZoneIsItsCellNamedByColumnAndRow()
        {
            var r = new RectangleF(0, 0, 100, 200);
            Assert.Equal("Zone_1_1", Utils.GetZone(new PointF(0, 0), r).ToString());
            Assert.Equal("Zone_4_2", Utils.GetZone(new PointF(99, 60), r).ToString());
            Assert.Equal("Zone_4_4", Utils.GetZone(new PointF(100, 200), r).ToString());
            Assert.Equal("Zone_1_4", Utils.GetZone(new PointF(-5, 250), r).ToString());
        }

        [Fact]
        public void NumberEvaluationMatchesStartAndEndZonesAgainstTheStoredSample()
        {
            string seven = Matrix(Path(10, 10, 90, 10, 20, 100));
            int id = Symbol(seven);
            var same = new EvalNumber();
            Assert.Contains("Well done", same.ValidateNumber(seven, id, 0));
            Assert.Equal(100, same.TotalScore);
            var backwards = new EvalNumber();
            string message = backwards.ValidateNumber(Matrix(Path(20, 100, 90, 10, 10, 10)), id, 0);
            Assert.Contains("Starting position", message);
            Assert.Contains("Ending position", message);
        }

        [Fact]
        public void WritingDirectionRunsFromFirstToLastPointOrWithTheFirstMoveOfALoop()
        {
            Assert.Equal(Utils.WrttingDirectionH.LeftToRight, Utils.CalculateStrokeDirectionH("10,10;40,50"));
            Assert.Equal(Utils.WrttingDirectionV.TopToBottom, Utils.CalculateStrokeDirectionV("10,10;40,50"));
            Assert.Equal(Utils.WrttingDirectionH.RightToLeft, Utils.CalculateStrokeDirectionH("40,50;10,10"));
            Assert.Equal(Utils.WrttingDirectionV.BottomToTop, Utils.CalculateStrokeDirectionV("40,50;10,10"));
            Assert.Equal(Utils.WrttingDirectionH.RightToLeft, Utils.CalculateStrokeDirectionH("20,10;10,10;10,20;20,10"));
            Assert.Equal(Utils.WrttingDirectionH.LeftToRight, Utils.CalculateStrokeDirectionH("52,14;51,98"));
            Assert.Equal(Utils.WrttingDirectionV.TopToBottom, Utils.CalculateStrokeDirectionV("20,10;10,10;10,20;20,10"));
        }

        static Segment Seg(List<PointF> points)
        {
            return new Segment(1, 0, Utils.WrttingDirectionH.LeftToRight, Utils.WrttingDirectionV.TopToBottom,
                Utils.DrawingZone.Zone_1_1, Utils.DrawingZone.Zone_1_1, points, "1-1", Color.Blue, 0, points.Count - 1);
        }

        [Fact]
        public void ASegmentIsAStrokeWhenStraightAndAnArcWhenItBowsOut()
        {
            Assert.Equal(Segment.SegmentType.Stroke, Seg(Path(50, 0, 52, 100)).Type1);
            Segment right = Seg(Path(50, 0, 90, 50, 50, 100));
            Assert.Equal(Segment.SegmentType.Arc, right.Type1);
            Assert.Equal(Utils.ArcType.Rightward, right.ArcType);
            Assert.True(right.AreaOfArc > 1000);
            Assert.Equal(Utils.ArcType.Rightward, Seg(Path(50, 100, 90, 50, 50, 0)).ArcType);
            Assert.Equal(Utils.ArcType.Leftward, Seg(Path(50, 0, 10, 50, 50, 100)).ArcType);
            Assert.Equal(Utils.ArcType.TwoArcs, Seg(Path(50, 0, 80, 25, 50, 50, 20, 75, 50, 100)).ArcType);
        }

        [Fact]
        public void AStrokeSplitsIntoSegmentsAtItsCorners()
        {
            List<Segment> v = Utils.GetSegmentsOfStroke(Path(10, 10, 30, 50, 50, 10), 2, null, 5, 3, Color.Red);
            Assert.Equal(new[] { "2-4", "2-5" }, v.Select(s => s.SegmentName));
            Assert.Equal(new[] { 5, 15 }, v.Select(s => s.StartIndex));
            Assert.Equal(new[] { 15, 25 }, v.Select(s => s.EndIndex));
            Assert.Equal(new PointF(30, 50), v[0].PointSet.Last());
            Assert.Equal(new PointF(30, 50), v[1].PointSet[0]);
            Assert.Single(Utils.GetSegmentsOfStroke(Path(10, 10, 20, 40, 35, 90), 1, null, 0, 0, Color.Blue));
        }

        [Fact]
        public void ALoopIsFoundWhereAStrokeCrossesItself()
        {
            List<PointF> stroke = Path(0, 100, 60, 40, 80, 10, 50, 0, 30, 20, 70, 80);
            var loops = new List<Loop>();
            var rest = new List<PointF>();
            StrokeManager.CheckLoop(stroke, loops, rest, null);
            Loop loop = Assert.Single(loops);
            Assert.Contains(new PointF(80, 10), loop.PointsSet);
            Assert.Equal(stroke[loop.StartIndex], loop.PointsSet[0]);
            Assert.Equal(stroke.Count, rest.Count + loop.PointsSet.Count);
            loops.Clear();
            StrokeManager.CheckLoop(Path(0, 0, 50, 50, 100, 0), loops, new List<PointF>(), null);
            Assert.Empty(loops);
        }

        static Stroke Analysed(string fontData, List<PointF> points, params string[] horizontalLines)
        {
            TestDatabase.Fresh();
            int id = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "l", StandardID = 1, WindowsFontData = fontData });
            ZoneLine[] lines = horizontalLines.Select(y => new ZoneLine { StartPoint = "0," + y }).ToArray();
            var speeds = points.Select(p => 0.0).ToList();
            return new Stroke(1, 0, Utils.WrttingDirectionH.LeftToRight, Utils.WrttingDirectionV.TopToBottom, Utils.DrawingZone.Zone_1_1,
                Utils.DrawingZone.Zone_1_1, points, lines, new ZoneLine[0], speeds, speeds, id);
        }

        [Fact]
        public void ALoopThatTakesItsLeadInAndLeadOutSpansTheirPoints()
        {
            Stroke l = Analysed("Vimala Alphabet|l", Path(0, 100, 60, 40, 80, 10, 50, 0, 30, 20, 70, 80, 100, 80, 120, 40));
            Segment loop = l.SegmentList.Single(s => s.Type1 == Segment.SegmentType.Loop);
            Assert.Equal(0, loop.StartIndex);
            Assert.Equal(loop.PointSet.Count - 1, loop.EndIndex);
            Assert.Equal(new PointF(100, 80), loop.PointSet.Last());
        }

        [Fact]
        public void AStrokeReachesTheZonesOfItsHighestAndLowestPoints()
        {
            Stroke low = Analysed("Arial|l", Path(10, 190, 50, 250), "0", "90", "180", "270");
            Assert.Equal("Horizontal Zone-3", low.MinYPosAt.ZoneName);
            Assert.Equal("Horizontal Zone-3", low.MaxYPosAt.ZoneName);
        }

        [Fact]
        public void ARunTooShortToBeALineLeavesNoPointsToTheNextLine()
        {
            string points;
            Assert.Equal(1, DrawWindowsFont.GetNumberOfHorizontalLines("0,0;1,0;5,5;6,6;7,6;8,6;9,6", out points));
            Assert.Equal(";6,6;7,6;8,6;9,6", points);
        }

        [Fact]
        public void CrossingStrokesAreReportedWithWhereTheyCross()
        {
            var strokes = new List<Stroke>
            {
                new Stroke { StrokeNumber = 1, PointSet = Path(0, 50, 100, 50) },
                new Stroke { StrokeNumber = 2, PointSet = Path(55, 5, 55, 105) },
                new Stroke { StrokeNumber = 3, PointSet = Path(0, 80, 100, 80) },
            };
            var crossings = new List<StrokeInterData>();
            new StrokeManager().CheckStrokeIntersection(strokes, crossings);
            Assert.Equal(new[] { "1-2", "2-3" }, crossings.Select(c => c.StrokeNumber1 + "-" + c.StrokeNumber2));
            Assert.Equal(new PointF(55, 50), crossings[0].InsecPoints2[0]);
            Assert.Equal(new PointF(55, 80), crossings[1].InsecPoints1.Single());
        }

        [Fact]
        public void APixelMatrixReadsBackAsPointsLengthsAndSpeeds()
        {
            string matrix = "10,20,4,0,0;13,24,4,5,10;;|;40,40,4,0,0|";
            Assert.Equal(new[] { new PointF(10, 20), new PointF(13, 24), new PointF(40, 40) }, Utils.GetPointListFromPixelMatrix(matrix));
            string first = matrix.Split('|')[0];
            Assert.Equal(2, Utils.GetPointListLength(first));
            Assert.Equal(5, Utils.CalculateLineWidth(first), 3);
            var vx = new List<double>();
            var vy = new List<double>();
            Utils.GetPointList(first, vx, vy);
            Assert.Equal(new[] { 0, 0.3 }, vx.Select(v => System.Math.Round(v, 3)));
            Assert.Equal(new[] { 0, 0.4 }, vy.Select(v => System.Math.Round(v, 3)));
            Assert.Equal(new PointF(13, 24), Utils.GetLastPoint(first));
        }

        [Fact]
        public void ArraysOfDifferentLengthsCompareByShape()
        {
            Assert.Equal(0, Utils.ArrayDistanceFunction(new float[] { 0, 1, 2, 3 }, new float[] { 0, 3 }), 3);
            Assert.Equal(6, Utils.ArrayDistanceFunction(new float[] { 0, 1, 2, 3 }, new float[] { 0, 1, 2, 3, 4, 5, 6 }), 3);
            Assert.Equal(3, Utils.ArrayDistanceFunction(new float[] { 1, -1, 1 }, new float[0]), 3);
        }

        [Fact]
        public void StrokesWrittenLikeTheSamplePassAndAReversedStrokeIsReported()
        {
            List<PointF> bar = Path(10, 10, 90, 10), stem = Path(50, 12, 50, 100);
            int id = Symbol(Matrix(bar, stem));
            var result = new SymbolResult();
            string crossings;
            Assert.True(new ECManager().ValidateStrokePass1(Matrix(bar, Path(52, 14, 51, 98)), id, result, out crossings));
            Assert.Equal(100, result.TotalSegScore);
            result = new SymbolResult();
            Assert.False(new ECManager().ValidateStrokePass1(Matrix(bar, Path(50, 100, 50, 12)), id, result, out crossings));
            Assert.Equal(new[] { 2 }, result.IncorrectStrokeIDList);
            Assert.Contains("Stroke 2 is written in another direction", result.GetSuggestion(out bool failed));
        }
    }
}
