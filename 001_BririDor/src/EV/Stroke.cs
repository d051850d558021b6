/*
 * Turns one pen stroke's sampled points into measured features and a list of named segments. The
 * full constructor stores its inputs and then calls Init. Init builds horizontal and vertical zone
 * bands from pairs of neighbouring zone lines and correlates the X and Y velocity components. It
 * then finds which bands hold the stroke's start, end, highest and lowest points, splits the
 * points into loops and antennas, and measures straightness, slant and arc area. Segmentation
 * reads the symbol's font data to choose a preprocessing path. For each loop it adds segments for
 * the points before the loop, the points after it, and the loop itself, and letter codes decide
 * which antennas merge into the loop and which segments are coloured red. The parameterless
 * constructor skips Init, so the point and zone fields stay null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace BririDor.EV
{
    public class Stroke
    {
        /// <summary>
        /// The members are numbered explicitly from 1, so default(StrokeType), which is 0, matches
        /// neither of them.
        /// </summary>
        public enum StrokeType
        {
            Rightward =1,
            Leftward =2,
        }
        private int _StrokeNumber;
        /// <summary>
        /// Holds the constructor's width argument and is exposed as Length.
        /// </summary>
        private double _length;
        private Utils.WrttingDirectionH _WrttingDirectionH;
        private Utils.WrttingDirectionV _WrttingDirectionV;
        private Utils.DrawingZone _startPointZone;
        private Utils.DrawingZone _endPointZone;
        /// <summary>
        /// Holds the stroke points by reference. For some letter codes Segmentation swaps this for
        /// a suffix of the points, and later steps in Init then work on that shorter list.
        /// </summary>
        private List<PointF> _pointSet;
        private List<GridLine> _gridLineList;
        /// <summary>
        /// Each StartPoint is an "x,y" string. Init reads the Y part of horizontal lines and the X
        /// part of vertical lines, and n lines give n-1 bands.
        /// </summary>
        private ZoneLine[] _zoneLineListH;
        private ZoneLine[] _zoneLineListV;
        private List<Segment> _segmentList;
        /// <summary>
        /// Filled by StrokeManager.CheckLoop together with Loops.
        /// </summary>
        public List<PointF> NoLoopPoint = new List<PointF>();
        /// <summary>
        /// One entry for each pair of neighbouring horizontal zone lines, built in Init before any
        /// zone lookup reads it.
        /// </summary>
        public List<HoriZoneLimit> HoriZoneList = new List<HoriZoneLimit>();
        public List<VertiZoneLimit> VertiZoneList = new List<VertiZoneLimit>();
        /// <summary>
        /// Looks up a zone line's display name by symbol id and default name, such as "Horizontal
        /// Line-2". A null result keeps the band's line name unset.
        /// </summary>
        ZoneLineNameServices zlns = new ZoneLineNameServices();
        ZoneNameServices zns = new ZoneNameServices();
        private int _SymbolId;
        /// <summary>
        /// Stays 0 unless Init finds an arc whose type is not TwoArcs.
        /// </summary>
        public double AreaOfArc;
        public double StdEucDistance;
        public int LoopsCount;
        /// <summary>
        /// Set only when the stroke is nearly straight (max perpendicular distance below 10) and
        /// the angle from the first to the last point is at least 30 and below 150. Otherwise it
        /// stays 0.
        /// </summary>
        public double Slant;
        /// <summary>
        /// Result of Utils.CheckForStraightLine. Below 10 it triggers the slant check and above 8
        /// it triggers the arc check, so a value such as 9 runs both.
        /// </summary>
        public double StrokeMaxPerpendularDis;
        public bool ArcExists;
        public StrokeValiParms StrokeValidateParameters;
        /// <summary>
        /// StartAt and EndAt stay null when the point lies outside every band or exactly on a band
        /// limit, because CheckZoneHoriLimit uses strict comparisons.
        /// </summary>
        public HoriZoneLimit StartAt;
        public HoriZoneLimit EndAt;

        /// <summary>
        /// Unlike StartAt and EndAt, these use inclusive bounds, and the first matching band in
        /// list order is kept.
        /// </summary>
        public HoriZoneLimit MaxYPosAt;
        public HoriZoneLimit MinYPosAt;
        /// <summary>
        /// Pearson correlation of the X and Y velocity components from ComputeCoeff. It is -1 when
        /// the lists differ in length or are empty.
        /// </summary>
        public double CompareVelocity;

        public int StrokeNumber
        {
            get { return _StrokeNumber; }
            set { _StrokeNumber = value; }
        }
         

        public double Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public Utils.WrttingDirectionH WrttingDirectionH
        {
            get { return _WrttingDirectionH; }
            set { _WrttingDirectionH = value; }
        }
        public Utils.WrttingDirectionV WrttingDirectionV
        {
            get { return _WrttingDirectionV; }
            set { _WrttingDirectionV = value; }
        }

        public Utils.DrawingZone StartPointZone
        {
            get { return _startPointZone; }
            set { _startPointZone = value; }
        }

        public Utils.DrawingZone EndPointZone
        {
            get { return _endPointZone; }
            set { _endPointZone = value; }
        }

        public List<PointF> PointSet
        {
            get { return _pointSet; }
            set { _pointSet = value; }
        }

        public List<GridLine> GridLineList
        {
            get { return _gridLineList; }
            set { _gridLineList = value; }
        }

        public ZoneLine[] ZoneLineListH
        {
            get { return _zoneLineListH; }
            set { _zoneLineListH = value; }
        }
        public ZoneLine[] ZoneLineListV
        {
            get { return _zoneLineListV; }
            set { _zoneLineListV = value; }
        }

        public List<Segment> SegmentList
        {
            get { return _segmentList; }
            set { _segmentList = value; }
        }
        public Color StokeColor = Color.Blue;
        /// <summary>
        /// Filled by StrokeManager.CheckLoop during Segmentation. Each Loop's StartIndex and
        /// EndIndex mark its span in the point list.
        /// </summary>
        public List<Loop> Loops = new List<Loop>();
        public List<Loop> Loops1 = new List<Loop>();
        /// <summary>
        /// Stays Undefined unless the arc check in Init runs and sets it through its out parameter.
        /// </summary>
        public Utils.ArcType ArcType = Utils.ArcType.Undefined;
        public List<double> VelocityXComponents = new List<double>();
        public List<double> VelocityYComponents = new List<double>();
        public List<double> VelocityComponents = new List<double>();
        /// <summary>
        /// Leaves every derived value at its default, because Init runs only from the full
        /// constructor.
        /// </summary>
        public Stroke()
        {
        }


        /// <summary>
        /// Stores the lists by reference with no copying, then runs Init last, because Init reads
        /// the zone lines, the velocity lists, the symbol id and the point set. Some letter codes
        /// later call Clear on the stored point list, which also empties the list object the caller
        /// passed in.
        /// </summary>
        public Stroke(int number, double width, Utils.WrttingDirectionH wrttingDirectionH, Utils.WrttingDirectionV wrttingDirectionV,
            Utils.DrawingZone startPointZone, Utils.DrawingZone endPointZone, List<PointF> pointSet, ZoneLine[] zoneLineListH,
            ZoneLine[] zoneLineListV, List<double> velocityXComponents, List<double> velocityYComponents, int symbolId)
        {
            _StrokeNumber = number;
            _length = width;
            _WrttingDirectionH = wrttingDirectionH;
            _startPointZone = startPointZone;
            _endPointZone = endPointZone;
            _pointSet = pointSet;
            _zoneLineListH = zoneLineListH;
            _zoneLineListV = zoneLineListV;
            _WrttingDirectionV = wrttingDirectionV;
            _SymbolId = symbolId;
            VelocityXComponents = velocityXComponents;
            VelocityYComponents = velocityYComponents;
            
            Init();
        }
        /// <summary>
        /// Order matters here. The zone-band lists must exist before CheckZoneHoriLimit and
        /// CheckMaxYandMinYHoriZoneLimit search them. Those two checks run on the full point set
        /// before Segmentation may shorten it, while the straightness and arc checks after
        /// Segmentation see the shortened set.
        /// </summary>
        private void Init()
        {
            SymbolServices symsrc = new SymbolServices();
            // The symbol's WindowsFontData drives every letter-specific branch in Segmentation.
            BririDor.EV.Symbol sym = symsrc.GetSymbol(_SymbolId);
            // Starts at 1 so each band pairs line i-1 with line i. An array with fewer than two
            // lines yields no bands.
            for (int i = 1; i < ZoneLineListH.Length; i++)
            {
                HoriZoneLimit hzl = new HoriZoneLimit();

                // Takes the Y text of "x,y", parses it as a double and truncates it. For example,
                // lines at "0,40.7" and "0,90.2" make a band with UpperLimit 40 and LowerLimit 90.
                int upy = (int)double.Parse(ZoneLineListH[i - 1].StartPoint.Split(',')[1].ToString());
                int lpy = (int)double.Parse(ZoneLineListH[i].StartPoint.Split(',')[1].ToString());
                // The band names are 1-based. A stored name for this symbol replaces the default
                // when the lookup finds one.
                string zoneName = "Horizontal Zone-" + i;
                if (zns.GetZoneName(this._SymbolId, "Horizontal Zone-" + i) != null)
                {
                    zoneName = zns.GetZoneName(this._SymbolId, "Horizontal Zone-" + i).ZoneName;
                }
                // Band i sits between "Horizontal Line-i" on top and "Horizontal Line-(i+1)"
                // below, matching array indices i-1 and i.
                ZoneLineName1 zl1 = zlns.GetZoneLineName(_SymbolId, "Horizontal Line-" + i);
                ZoneLineName1 zl2 = zlns.GetZoneLineName(_SymbolId, "Horizontal Line-" + (i + 1));
                hzl.ZoneName = zoneName;
                hzl.UpperLimit = upy;
                hzl.LowerLimit = lpy;
                if (zl1 != null)
                {
                    hzl.ZoneTopLineName = zl1.ZoneLineName;
                }
                if (zl2 != null)
                {
                    hzl.ZoneBottomLineName = zl2.ZoneLineName;
                }
                HoriZoneList.Add(hzl);
            }

            // Both velocity lists are turned into arrays of equal length, or ComputeCoeff returns
            // -1.
            CompareVelocity = ComputeCoeff(VelocityXComponents.ToArray(), VelocityYComponents.ToArray());
            // Vertical bands are built the same way from the X part of each start point and carry
            // only a zone name, with no line names.
            for (int i = 1; i < ZoneLineListV.Length; i++)
            {
                VertiZoneLimit vzl = new VertiZoneLimit();

                int ldx = (int)double.Parse(ZoneLineListV[i - 1].StartPoint.Split(',')[0].ToString());
                int rdx = (int)double.Parse(ZoneLineListV[i].StartPoint.Split(',')[0].ToString());
                string zoneName = "Vertical Zone-" + i;
                if (zns.GetZoneName(this._SymbolId, "Vertical Zone-" + i) != null)
                {
                    zoneName = zns.GetZoneName(this._SymbolId, "Vertical Zone-" + i).ZoneName;
                }

                vzl.ZoneName = zoneName;
                vzl.LeftLimit = ldx;
                vzl.RightLimit = rdx;
                VertiZoneList.Add(vzl);
            }
            CheckZoneHoriLimit();
            CheckMaxYandMinYHoriZoneLimit();
            Segmentation(sym);
            StrokeMaxPerpendularDis = Utils.CheckForStraightLine(this._pointSet);
            // Nearly straight strokes get a slant. The guard against an empty point set keeps the
            // first- and last-point indexing valid.
            if (StrokeMaxPerpendularDis < 10)
            {
                if(this._pointSet.Count >= 1)
                {
                double slant = ECManager.GetAnagleToXaxis(this._pointSet[0], this._pointSet[this._pointSet.Count - 1]);
                if (slant >= 30 && slant < 150)
                {
                    this.Slant = slant;
                }
                }
            }
            if (StrokeMaxPerpendularDis > 8)
            {
                // The arc check reports the arc kind through ArcType, and the area is measured
                // only when the kind is a single arc rather than TwoArcs.
                ArcExists = Utils.CheckRightwardOrLeftWordArc1(this._pointSet, out this.ArcType);
                if (ArcExists == true && this.ArcType != Utils.ArcType.TwoArcs)
                {
                    this.AreaOfArc = ECManager.CalArea1(this._pointSet);
                }
            }
        }
            /// <summary>
        /// This procedure prepares the segment list of incoming or outgoing antennas and the loops in  the stroke
        /// </summary>
        /// <param name="sym"></param>
        private void Segmentation(BririDor.EV.Symbol sym)
        {
            _segmentList = new List<Segment>();
            // Field 0 holds the font name and field 1 the character code. Every branch below
            // indexes [1], so WindowsFontData needs at least one '|'.
            string[] FontTypePara = sym.WindowsFontData.Split('|');
            // Code "A" and code "H" on stroke 2 first cut leading segments off the stroke. All
            // other symbols search the whole point set for loops.
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "A")
            {
                PrePOSVimalaA(sym);
            }
            else if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "H" && this._StrokeNumber == 2)
            {
                PrePOSVimalaH(sym);
            }
            else
            {
                StrokeManager.CheckLoop(this._pointSet, this.Loops, this.NoLoopPoint, sym);
            }
            List<PointF> SPoints = new List<PointF>();
            int FiducialAngle = 5;
            // For code "f", when two loops were found, MakeLoop also scans the range from the
            // second loop's end to the last point index.
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "f" && this.Loops.Count == 2)
            {
                StrokeManager.MakeLoop(this._pointSet, this.Loops, FiducialAngle, FontTypePara, this.Loops[1].EndIndex, this._pointSet.Count - 1);
            }


            // For codes "U" and "t", LoopsCount is forced to 0, so the stroke is split into plain
            // segments even when Loops has entries.
            this.LoopsCount = this.Loops.Count;
            if (FontTypePara[0] == "Vimala Alphabet")
            {
                if (FontTypePara[1] == "U" || FontTypePara[1] == "t" )
                {
                    this.LoopsCount = 0;
                }
            }
            // With no loops, the whole current point set is split starting at index 0 with
            // numbering from 0. This replaces any segments the A or H preprocessing had already
            // stored.
            if (this.LoopsCount == 0)
            {
                this._segmentList = Utils.GetSegmentsOfStroke(this._pointSet, this._StrokeNumber, sym, 0, 0, Color.White);
                return;
            }
            // Marks where the next incoming antenna begins. SetOutLoginAtn moves it to the next
            // loop's StartIndex through its ref parameter.
            int startAt = 0;
            for (int j = 0; j < Loops.Count; j++)
            {
                Loop lp = Loops[j];
                int lpEndIndex = lp.EndIndex;
                // Collects the points between the previous loop's follow-on and this loop's start
                // as the candidate incoming antenna.
                for (int i = startAt; i < lp.StartIndex; i++)
                {
                    SPoints.Add(_pointSet[i]);
                }
                // Passed to SetIncommingAtn by value, so that call's reassignment leaves this list
                // empty. SetOutLoginAtn later fills it through ref.
                List<Segment> ts = new List<Segment>();

                // Incoming antennas become separate segments unless the code is A, H or h, J, l,
                // f, r, q or ©. For those codes SPoints is kept, so AddLoopToSegmentList can merge
                // it into the loop.
                if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "A"))
                {
                    if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "H".ToUpper()))
                    {
                        if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "J"))
                        {
                            if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "l"))
                            {
                                if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "f"))
                                {
                                    if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "r"))
                                    {

                                        if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "q"))
                                        {

                                            if (!(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "©"))
                                            {

                                                // Normally returns an empty list, which clears the
                                                // antenna. For codes Z, Y, P and j it returns one
                                                // sub-segment's points, which AddLoopToSegmentList
                                                // then prepends to the loop.
                                                SPoints = SetIncommingAtn(sym, FontTypePara, SPoints, startAt, lp, ts);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                Segment.SegmentType sgType = Segment.SegmentType.Loop;
                bool IsStrokeTobeEnd = false;
                // Except for codes "l" and "a", a short tail after the last loop is folded into
                // the loop rather than kept as an outgoing antenna. For example, 100 points with
                // the loop ending at index 90 leave 10, and 10 < 15.
                if (FontTypePara[0] == "Vimala Alphabet" && (FontTypePara[1] == "l" || FontTypePara[1] == "a"))
                { }
                else
                {
                    if ((j + 1) >= this.Loops.Count)
                    {
                        if (this._pointSet.Count - lpEndIndex < 15)
                        {
                            IsStrokeTobeEnd = true;
                        }
                    }
                }
                if (IsStrokeTobeEnd)
                {
                for (int i = lpEndIndex; i < this._pointSet.Count; i++)
                    {
                        lp.PointsSet.Add(this._pointSet[i]);
                    }
                }
                List<PointF> outpoints = new List<PointF>();
                // Taken before the outgoing antenna segments are appended. The loop segment is
                // therefore numbered count+1, yet it lands in the list after those antenna
                // segments.
                int count = this._segmentList.Count;
                // A loop with points takes number count+1, so the outgoing segments start their
                // numbering one higher to avoid reusing it.
                if (lp.PointsSet.Count > 0)
                {
                    outpoints = SetOutLoginAtn(sym, ref startAt, j, lpEndIndex, ref ts, IsStrokeTobeEnd, FontTypePara, this._segmentList.Count + 1);
                }
                else
                {
                    outpoints = SetOutLoginAtn(sym, ref startAt, j, lpEndIndex, ref ts, IsStrokeTobeEnd, FontTypePara, this._segmentList.Count);
                }
                // A loop with no points produces no loop segment. Its outgoing antenna may still
                // have been added.
                if (lp.PointsSet.Count > 0)
                {
                    // outpoints is non-empty only for codes L, h, l and r, where SetOutLoginAtn
                    // held back the first outgoing sub-segment so it can be appended to the loop.
                    AddLoopToSegmentList(FontTypePara, SPoints, count, lp, sgType, outpoints);
                }
            }



        }

        /// <summary>
        /// Splits the whole stroke into segments, then searches for loops only in the points from
        /// the first segment's EndIndex onward. The point set is replaced by that suffix only when
        /// a loop is found. The starting segments stay in the segment list.
        /// </summary>
        private void PrePOSVimalaH(BririDor.EV.Symbol sym)
        {
            this._segmentList = Utils.GetSegmentsOfStroke(this._pointSet, this._StrokeNumber, sym, 0, 0, Color.White);
            if (this._segmentList.Count >= 1)
            {
                List<PointF> ModipointSet = new List<PointF>();
                for (int i = this._segmentList[0].EndIndex; i < this._pointSet.Count; i++)
                {
                    ModipointSet.Add(this._pointSet[i]);
                }
                StrokeManager.CheckLoop(ModipointSet, this.Loops, this.NoLoopPoint, sym);
                if (Loops.Count > 0)
                {
                    // Clear runs on the list the stroke shared with its creator before the field
                    // is pointed at the suffix.
                    this._pointSet.Clear();
                    this._pointSet = ModipointSet;
                }
            }
        }
        /// <summary>
        /// Needs more than one segment. It then searches for loops only after the second segment's
        /// end and always replaces the point set with that suffix, whether or not loops were found.
        /// With fewer segments it searches the whole stroke.
        /// </summary>
        private void PrePOSVimalaA(BririDor.EV.Symbol sym)
        {
            this._segmentList = Utils.GetSegmentsOfStroke(this._pointSet, this._StrokeNumber, sym, 0, 0, Color.White);
            if (this._segmentList.Count > 1)
            {
                List<PointF> ModipointSet = new List<PointF>();
                for (int i = this._segmentList[1].EndIndex; i < this._pointSet.Count; i++)
                {
                    ModipointSet.Add(this._pointSet[i]);
                }
                StrokeManager.CheckLoop(ModipointSet, this.Loops, this.NoLoopPoint, sym);
                this._pointSet.Clear();
                this._pointSet = ModipointSet;
            }
            else
            {
                StrokeManager.CheckLoop(this._pointSet, this.Loops, this.NoLoopPoint, sym);
            }
        }
        /// <summary>
        /// Builds the outgoing antenna from lpEndIndex up to the next loop's start, or to the
        /// stroke end after the last loop. It does nothing when the tail was already folded into
        /// the loop. It returns the points held back for merging, which are empty except for codes
        /// L, h, l and r.
        /// </summary>
        private List<PointF> SetOutLoginAtn(Symbol sym, ref int startAt, int j, int lpEndIndex, ref List<Segment> ts, bool IsStrokeTobeEnd, string[] FontTypePara, int currentSegmentCount)
        {
            List<PointF> VPa = new List<PointF>();
            List<PointF> SubSegment = new List<PointF>();

            if (!IsStrokeTobeEnd)
            {
                if ((j + 1) < this.Loops.Count)
                {
                    Loop lp1 = Loops[j + 1];
                    // Moving startAt here lets the next iteration of Segmentation take its
                    // incoming antenna from the next loop's start.
                    startAt = lp1.StartIndex;
                    for (int i = lpEndIndex; i < lp1.StartIndex; i++)
                    {
                        VPa.Add(_pointSet[i]);
                    }
                }
                else
                {
                    for (int i = lpEndIndex; i < this._pointSet.Count; i++)
                    {
                        VPa.Add(_pointSet[i]);
                    }
                }
                if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "r")
                {
                    // lpEndIndex is passed as the index offset and currentSegmentCount as the
                    // numbering base, so the sub-segments carry whole-stroke indices and continue
                    // the numbering.
                    ts = Utils.GetSegmentsOfStroke(VPa, this._StrokeNumber, sym, lpEndIndex, currentSegmentCount, Color.Red);
                }
                else
                {
                    ts = Utils.GetSegmentsOfStroke(VPa, this._StrokeNumber, sym, lpEndIndex, currentSegmentCount, Color.Blue);
                }
                // Code "J" always takes the single-segment fallback below, even when sub-segments
                // were found.
                if (ts.Count > 0 && !(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "J"))
                {
                    for (int i = 0; i < ts.Count; i++)
                    {
                        Segment s1 = ts[i];
                        #region <<Added For Vimala>>
                        // Only the first sub-segment is typed Outgoing_Antenna. Later ones keep
                        // whatever type Utils gave them.
                        if (i == 0)
                        {
                            s1.Type1 = Segment.SegmentType.Outgoing_Antenna;
                        }
                        if (FontTypePara[0] == "Vimala Alphabet")
                        {
                            // For these codes the first sub-segment is not added but returned for
                            // merging into the loop. Later ones are renamed "stroke-(i+1)", and
                            // for "L" always "stroke-3", with L's second sub-segment coloured red.
                            if (FontTypePara[1] == "L" || FontTypePara[1] == "h" || FontTypePara[1] == "l" || FontTypePara[1] == "r")
                            {
                                if (i > 0)
                                {
                                    s1.SegmentName = _StrokeNumber + "-" + (i + 1);
                                    if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "L")
                                    {
                                        s1.SegmentName = _StrokeNumber + "-" + 3;
                                    }
                                    if (FontTypePara[1] == "L" && i == 1)
                                    {
                                        s1.SegmentColor = Color.Red;
                                    }
                                    this._segmentList.Add(s1);
                                }
                                else
                                {
                                    SubSegment = s1.PointSet;

                                }
                                continue;
                            }
                            #endregion
                        }
                        this._segmentList.Add(s1);
                    }
                }
                else
                {
                    // The fallback makes one Outgoing_Antenna segment only when more than three
                    // points remain. For example, lpEndIndex 40 with 12 points gives indices 40 to
                    // 51.
                    if (VPa.Count > 3)
                    {
                        double Length = Utils.GetLentghOfLine(VPa);
                        Utils.WrttingDirectionH wrDi = Utils.CalculateStrokeDirectionPointListH(VPa);
                        Utils.WrttingDirectionV wrDiV = Utils.CalculateStrokeDirectionPointListV(VPa);
                        System.Drawing.RectangleF bRect = Utils.GetBoundaryRectangle(VPa);
                        Utils.DrawingZone st1 = Utils.GetZone(VPa[0], bRect);
                        Utils.DrawingZone st2 = Utils.GetZone(VPa[VPa.Count - 1], bRect);
                        Segment ss = new Segment(currentSegmentCount + 1, Length, wrDi, wrDiV, st1, st2, VPa, this._StrokeNumber + "-" + (currentSegmentCount + 1), Segment.SegmentType.Outgoing_Antenna, lpEndIndex, (lpEndIndex + VPa.Count - 1));
                        #region <<Added For Vimala>>
                        if (FontTypePara[0] == "Vimala Alphabet")
                        {
                            if (FontTypePara[1] == "a" || FontTypePara[1] == "J")
                            {
                                ss.SegmentColor = Color.Red;
                            }
                        }
                        #endregion
                        this._segmentList.Add(ss);

                    }
                }
            }
            return SubSegment;
        }

        /// <summary>
        /// The direction and zone values are computed before any antenna merge, so they describe
        /// the loop's own points, while the stored PointsSet may also hold merged antenna points.
        /// Codes h, l and r merge both an incoming and an outgoing antenna.
        /// </summary>
        private void AddLoopToSegmentList(string[] FontTypePara, List<PointF> SegPoints, int count, Loop lp, Segment.SegmentType st, List<PointF> outpoints)
        {
            Utils.WrttingDirectionH wrDi = Utils.CalculateStrokeDirectionPointListH(lp.PointsSet);
            Utils.WrttingDirectionV wrDiV = Utils.CalculateStrokeDirectionPointListV(lp.PointsSet);
            System.Drawing.RectangleF bRect = Utils.GetBoundaryRectangle(lp.PointsSet);
            Utils.DrawingZone st1 = Utils.GetZone(lp.PointsSet[0], bRect);
            Utils.DrawingZone st2 = Utils.GetZone(lp.PointsSet[lp.PointsSet.Count - 1], bRect);
            #region <<Added For Vimala>>
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "A")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "J")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "f")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "Z")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "©")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet")
            {
                if (FontTypePara[1] == "L" || FontTypePara[1] == "h" || FontTypePara[1] == "l" || FontTypePara[1] == "r")
                {
                    ConbineWithOutgoingATN(outpoints, lp);
                }
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "Y")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "j")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "r")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "H" && this._StrokeNumber == 2)
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "P" && this._StrokeNumber == 2)
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "h")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "l")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "q")
            {
                ConbineWithIncommingATN(SegPoints, lp);
            }
            #endregion
            // Length comes from the loop's Width, and the name pairs the stroke number with
            // count+1.
            Segment ss = new Segment(count + 1, lp.Width, wrDi, wrDiV, st1, st2, lp.PointsSet, this._StrokeNumber + "-" + (count + 1),
                st, lp.StartIndex, lp.EndIndex);
            ss.Loop1 = lp;
            #region <<Added For Vimala>>
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "H" && this._StrokeNumber == 2)
            {
                ss.SegmentColor = Color.Red;
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "Z")
            {
                ss.SegmentColor = Color.Red;
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "Y")
            {
                ss.SegmentColor = Color.Red;
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "p" && this._StrokeNumber == 2)
            {
                ss.SegmentColor = Color.Red;
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "S")
            {
                ss.SegmentColor = Color.Red;
            }
            if (FontTypePara[0] == "Vimala Alphabet")
            {
                if (FontTypePara[1] == "h" || FontTypePara[1] == "g" || FontTypePara[1] == "l")
                {
                    ss.SegmentColor = Color.Red;
                }
            }
            // For f and J, count is the segment-list size before this loop's antennas were added.
            // At 0 the loop is blue and at 1 it is red. Code q also makes position 2 blue.
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "f")
            {
                if (count == 0)
                {
                    ss.SegmentColor = Color.Blue;
                }
                if (count == 1)
                {
                    ss.SegmentColor = Color.Red;
                }
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "J")
            {

                if (count == 0)
                {
                    ss.SegmentColor = Color.Blue;
                }
                if (count == 1)
                {
                    ss.SegmentColor = Color.Red;
                }
            }
            if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "q")
            {
                if (count == 0)
                {
                    ss.SegmentColor = Color.Blue;
                }
                if (count == 1)
                {
                    ss.SegmentColor = Color.Red;
                }
                if (count == 2)
                {
                    ss.SegmentColor = Color.Blue;
                }
            }
            #endregion

            this._segmentList.Add(ss);
        }
        /// <summary>
        /// Builds a new list with the antenna points first and the loop points after them. For
        /// example, StartIndex 20 with 5 antenna points becomes 15. The caller's antenna list is
        /// then cleared, so the same points are not merged again.
        /// </summary>
        private static void ConbineWithIncommingATN(List<PointF> SegPoints, Loop lp)
        {
            List<PointF> pts = new List<PointF>();
            foreach (PointF p in SegPoints)
            {
                pts.Add(p);
            }
            foreach (PointF p in lp.PointsSet)
            {
                pts.Add(p);
            }
            lp.StartIndex = lp.StartIndex - SegPoints.Count;
            lp.PointsSet.Clear();
            lp.PointsSet = pts;
            SegPoints.Clear();
        }
        /// <summary>
        /// Appends the held-back outgoing points after the loop points, then clears the caller's
        /// list.
        /// </summary>
        private static void ConbineWithOutgoingATN(List<PointF> SegPoints, Loop lp)
        {
            List<PointF> pts = new List<PointF>();
            foreach (PointF p in lp.PointsSet)
            {
                pts.Add(p);
            }
            foreach (PointF p in SegPoints)
            {
                pts.Add(p);
            }
            // Moves the loop end on by the number of points appended, so EndIndex stays aligned
            // with the last point of the merged PointsSet.
            lp.EndIndex = lp.EndIndex + SegPoints.Count;
            lp.PointsSet.Clear();
            lp.PointsSet = pts;
            SegPoints.Clear();
        }
        /// <summary>
        /// Splits the pre-loop points, offsetting indices by startAt and numbering from the current
        /// segment count. Sub-segments are added in order, and the last one is typed
        /// Incoming_Antenna.
        /// </summary>
        private List<PointF> SetIncommingAtn(Symbol sym, string[] FontTypePara, List<PointF> SegPoints, int startAt, Loop lp, List<Segment> ts)
        {
            List<PointF> VPa = new List<PointF>();
            ts = Utils.GetSegmentsOfStroke(SegPoints, this._StrokeNumber, sym, startAt, _segmentList.Count, Color.Blue);
            if (ts.Count > 0 && !(FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "p"))
            {
                for (int i = 0; i < ts.Count; i++)
                {
                    Segment s1 = ts[i];
                    #region <<Added For Vimala>>
                    // For Z and Y at the third sub-segment, and for P and j at the second, that
                    // sub-segment's points are returned at once. Any later sub-segments are
                    // dropped, and the returned points get merged into the loop.
                    if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "Z" && i == 2)
                    {
                        return s1.PointSet;
                    }
                    if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1].ToUpper() == "Y" && i == 2)
                    {
                        return s1.PointSet;
                    }
                    if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "P" && i == 1)
                    {
                        return s1.PointSet;
                    }
                    if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "j" && i == 1)
                    {
                        return s1.PointSet;
                    }

                    // Empty sub-segments are skipped. The Incoming_Antenna type is checked against
                    // the last position in ts, so an empty last entry leaves no segment with that
                    // type.
                    if (s1.PointSet.Count > 0)
                    {
                        if (i == (ts.Count - 1))
                        {
                            s1.Type1 = Segment.SegmentType.Incoming_Antenna;
                        }
                        this._segmentList.Add(s1);
                    }
                    #endregion
                }
            }
            else
            {

                // Used for code "p" or when splitting found nothing. It creates a single
                // Incoming_Antenna segment from startAt up to the loop's StartIndex, provided any
                // points were gathered.
                if (SegPoints.Count > 0)
                {
                    double Length = Utils.GetLentghOfLine(SegPoints);
                    Utils.WrttingDirectionH wrDi = Utils.CalculateStrokeDirectionPointListH(SegPoints);
                    Utils.WrttingDirectionV wrDiV = Utils.CalculateStrokeDirectionPointListV(SegPoints);
                    System.Drawing.RectangleF bRect = Utils.GetBoundaryRectangle(SegPoints);
                    Utils.DrawingZone st1 = Utils.GetZone(SegPoints[0], bRect);
                    Utils.DrawingZone st2 = Utils.GetZone(SegPoints[SegPoints.Count - 1], bRect);
                    Segment ss = new Segment(_segmentList.Count + 1, Length, wrDi, wrDiV, st1, st2, SegPoints,
                        this._StrokeNumber + "-" + (_segmentList.Count + 1), Segment.SegmentType.Incoming_Antenna, startAt, (lp.StartIndex));
                    #region <<Added For Vimala>>
                    if (FontTypePara[0] == "Vimala Alphabet" && FontTypePara[1] == "A")
                    {
                        ss.SegmentColor = Color.Red;
                    }
                    #endregion
                    this._segmentList.Add(ss);
                }
            }
            return VPa;
        }
        /// <summary>
        /// Draws only a dot, and only for strokes with fewer than four points, so it needs at least
        /// one point. For example, PenWidth 10 gives diameter 2 and a 16-pixel circle centred on
        /// the first point.
        /// </summary>
        public void Draw(Graphics g, int PenWidth)
        {
            #region High Quality 2x
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            #endregion
            int diameter = 1;
            if (PenWidth > 4)
                diameter = PenWidth / 4;
            if (this._pointSet.Count < 4)
            {
                g.FillEllipse(Brushes.Blue, _pointSet[0].X - 4 * diameter, _pointSet[0].Y - 4 * diameter, 8 * diameter, 8 * diameter);
            }

        }

        private void processBaseLines()
        {
        }

        /// <summary>
        /// Any band whose open interval contains the point sets StartAt or EndAt, so when bands
        /// overlap the later band in list order wins.
        /// </summary>
        public void CheckZoneHoriLimit()
        {
            if (this._pointSet.Count > 0)
            {
                PointF firstPt = this._pointSet[0];
                PointF lastPt = this._pointSet[this._pointSet.Count - 1];
                foreach (HoriZoneLimit hz in this.HoriZoneList)
                {
                    if (firstPt.Y > hz.UpperLimit && firstPt.Y < hz.LowerLimit)
                    {
                        StartAt = hz;
                    }
                    if (lastPt.Y > hz.UpperLimit && lastPt.Y < hz.LowerLimit)
                    {
                        EndAt = hz;
                        // Marks the end zone when the stroke end point lies closer to the base line than to the zone's upper line.
                        if (hz.ZoneBottomLineName == "baseline")
                        {
                            // Example: in a band from 40 to 90, an end point at Y 85 is 5 from the
                            // lower limit and 45 from the upper, so it is marked as close.
                            if (Math.Abs(hz.LowerLimit - lastPt.Y) < Math.Abs(lastPt.Y - hz.UpperLimit))
                            {
                                EndAt.IsCloseBaseLine = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Because of the null checks, the values are assigned once and the first band in list
        /// order wins. A Y lying exactly on a shared line goes to the earlier band, and a second
        /// call leaves earlier results unchanged.
        /// </summary>
        public void CheckMaxYandMinYHoriZoneLimit()
        {
            if (this._pointSet.Count > 0)
            {
                float maxY = 0;
                // maxY starts at 0, so all-negative Y values leave it at 0.
                float minY = float.MaxValue;
                foreach (PointF pt in this._pointSet)
                {
                    if (pt.Y > maxY)
                    {
                        maxY = pt.Y;
                    }
                    if (pt.Y < minY)
                    {
                        minY = pt.Y;
                    }
                }
                foreach (HoriZoneLimit hz in this.HoriZoneList)
                {
                    if (maxY >= hz.UpperLimit && maxY <= hz.LowerLimit && this.MaxYPosAt == null)
                    {
                        MaxYPosAt = hz;
                    }
                    if (minY >= hz.UpperLimit && minY <= hz.LowerLimit && this.MinYPosAt == null)
                    {
                        MinYPosAt = hz;
                    }
                }
            }

        }
        /// <summary>
        /// Pearson correlation coefficient, with -1 for empty or unequal inputs, which cannot be
        /// told apart from a perfect negative correlation. For example, x {1,2,3} and y {2,4,6}
        /// give the sum 4 and squared sums 2 and 8, so 4/√16 = 1.
        /// </summary>
        public double ComputeCoeff(double[] values1, double[] values2)
        {
            if (values1.Length != values2.Length)
                return -1;
            else if (values1.Length == 0 && values2.Length == 0)
                return -1;

            var avg1 = values1.Average();
            var avg2 = values2.Average();


            var sum1 = values1.Zip(values2, (x1, y1) => (x1 - avg1) * (y1 - avg2)).Sum();

            var sumSqr1 = values1.Sum(x => Math.Pow((x - avg1), 2.0));
            var sumSqr2 = values2.Sum(y => Math.Pow((y - avg2), 2.0));

            // If either series is constant, its squared sum is 0 and the division yields NaN (0/0)
            // rather than a number.
            var result = sum1 / Math.Sqrt(sumSqr1 * sumSqr2);

            return result;
        }
    }

}
