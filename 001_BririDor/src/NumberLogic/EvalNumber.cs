/*
 * Scores a handwritten number sample against stored standard samples for a symbol and returns
 * feedback text. ValidateNumber parses the sample and loads the symbol's standards. Only when some
 * standard has the same stroke count does it run the stroke length and angle comparison and then
 * the per-stroke offset comparison. GetMessage then subtracts penalties from TotalScore and builds
 * the message, and the results stay readable in the public fields. ValidateNumber resets the flags
 * and the score but not standardList, the minimum fields or the accumulated counts, so each call
 * on one instance adds to what earlier calls left.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using BririDor;
using BririDor.EV;

namespace BririDor.NumberLogic {
    public class EvalNumber{
        #region Local Variables 
        private Sample evalSample; // A sample which provide eval
        /// <summary>
        /// Filled by ValidateNumber and only ever appended to, so standards loaded by earlier calls
        /// are still compared in later ones.
        /// </summary>
        private List<Sample> standardList = new List<Sample>();
        /// <summary>
        /// 100000 serves as a "nothing compared yet" value: any real distance below it replaces it.
        /// If no standard has a matching stroke count, MinDistanceToStd and MinAngChangesToStd stay
        /// at 100000.
        /// </summary>
        public float MinDistanceToStd = 100000;
        public float MinAngChangesToStd = 100000;
        public float MinDistanceToLeftOffSet = 100000;
        public float MinDistanceToRightOffSet = 100000;
        public float MinDistanceToTopOffSet = 100000;
        public float MinDistanceToBottomOffSet = 100000;
        public float MinDistanceDisFromCenter = 100000;

        private SymbolServices sms = new SymbolServices();
        private StandardDataServices stdDataSrv = new StandardDataServices();
        /// <summary>
        /// Starts at 100. One GetMessage call removes at most 30 points. With a stroke count
        /// mismatch that is 20 + 5 + 5, since the start and end flags stay false. With a match it
        /// is 5 + 5 + 5 + 15. So one validation leaves a score between 70 and 100.
        /// </summary>
        public float TotalScore = 100;
        public bool IsMatchStCount = false;
        public bool IsSampleStartPosMatch = false;
        public bool IsSampleEndPosMatch = false;
        /// <summary>
        /// These four arrays are created with one entry per sample stroke in
        /// EvalutaeOffSetDistance. They stay null unless the stroke counts matched.
        /// </summary>
        public float[] MinCenterListDiference;
        public float[] OffSetLenghthDiference;
        public bool[] StrokeStPositionMath;
        public bool[] StrokeEndPositionMath;
        /// <summary>
        /// Running totals across strokes. The first and third are the closest-standard distances,
        /// and the Eval ones are the sample's own raw sums. GetMessage uses each pair as a ratio.
        /// </summary>
        public float MinCenterDistanceCount;
        public float MinCenterDistanceCountEval;
        public float MinOffsetDistanceCount;
        public float MinOffsetDistanceCountEval;
        public float SlantDifference;
        #endregion

        public string ValidateNumber(string pixelSetSample, int symbolID, int StandardDataID) {
            //reset the values
            IsMatchStCount = false;
            IsSampleStartPosMatch = false;
            IsSampleEndPosMatch = false;
            TotalScore = 100;

            // The sample is split on '|' in the same way as each standard's PixelMatrix below, so
            // both are parsed by Sample from the same format.
            string[] sample = pixelSetSample.Split('|');
            this.evalSample = new Sample(  sample);

            Symbol symbol = sms.GetSymbol(symbolID);

            // Build Standard List
            foreach (StandardData sd in stdDataSrv.GetAllStandardData(symbol.StandardID, symbol.SymbolID,StandardDataID)) {
                string[] myArray = sd.PixelMatrix.Split('|');
                Sample s = new Sample(  myArray);
                standardList.Add(s);
            }
            // check the Stroke count
            IsMatchStCount = CheckStrokeCount();
 

            // When no standard matches the stroke count, neither comparison runs, and the start
            // and end flags stay false for GetMessage.
            if (IsMatchStCount) {
                EvaluateStrokeLengthAng();
                EvalutaeOffSetDistance();
            }
            return GetMessage();
        }

        #region logic of Number Evaluation
        /// <summary>
        /// Returns true at the first standard with the same stroke count as the sample. An empty
        /// standard list gives false.
        /// </summary>
        private bool CheckStrokeCount() {
            foreach (Sample s in standardList) {
                if (s.NoOfStrokes == evalSample.NoOfStrokes) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only standards with the sample's stroke count are compared. The smallest stroke length
        /// distance and the smallest angle change distance are kept separately, so the two minima
        /// can come from different standards.
        /// </summary>
        private void EvaluateStrokeLengthAng() {
            foreach (Sample s in standardList) {
                if (s.NoOfStrokes == evalSample.NoOfStrokes) {
                    // check Stroke Length array
                    float distance = Utils.ArrayDistanceFunction(s.StrokeLenght, evalSample.StrokeLenght);
                    float distance2 = Utils.ArrayDistanceFunction(s.AngleChgCount, evalSample.AngleChgCount);
                    if (distance < MinDistanceToStd) {
                        MinDistanceToStd = distance;
                    }
                    if (distance2 < MinAngChangesToStd) {
                        MinAngChangesToStd = distance2;
                    }

                    //Start position check
                    string[] ssample = evalSample.StartAtDrawZone.ToString().Split('_');
                    string[] sstandard = s.StartAtDrawZone.ToString().Split('_');
                    if (ssample.Length == 3 & sstandard.Length == 3) {
                        int col = Math.Abs(int.Parse(ssample[1]) - int.Parse(sstandard[1]));
                        int row = Math.Abs(int.Parse(ssample[2]) - int.Parse(sstandard[2]));
                        if (col < 3 && row < 3) {
                            // Set by any one qualifying standard and never cleared inside the
                            // loop.
                            IsSampleStartPosMatch = true;
                        }
                    }
                    //End position check
                    string[] esample = evalSample.EndAtDrawZone.ToString().Split('_');
                    string[] estandard = s.EndAtDrawZone.ToString().Split('_');
                    if (esample.Length == 3 & estandard.Length == 3) {
                        int col = Math.Abs(int.Parse(esample[1]) - int.Parse(estandard[1]));
                        int row = Math.Abs(int.Parse(esample[2]) - int.Parse(estandard[2]));
                        if (col < 3 && row < 3) {
                            IsSampleEndPosMatch = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Walks the sample's strokes by index and compares each with the stroke at the same index
        /// in every standard that has one, whatever that standard's stroke count. For each stroke
        /// it keeps the smallest distance per offset list and from center across the standards,
        /// stores their sums, and restores the sentinels before the next stroke. A second pass then
        /// totals the sample's own raw values, which GetMessage uses as denominators.
        /// </summary>
        private void EvalutaeOffSetDistance() {
            float distance = 0;
            OffSetLenghthDiference = new float[this.evalSample.NoOfStrokes];
            MinCenterListDiference = new float[evalSample.NoOfStrokes];
            StrokeStPositionMath = new bool[evalSample.NoOfStrokes];
            StrokeEndPositionMath = new bool[evalSample.NoOfStrokes];

            for (int scount = 0; scount < this.evalSample.NoOfStrokes; scount++) {
                Stroke eStroke = this.evalSample.StrokeList[scount];
                bool isSt = false;
                bool isEnd = false;
                foreach (Sample s in standardList) {
                    // Standards with fewer strokes are skipped for this index. If none has the
                    // stroke, its entries keep the sentinels: 400000 for the offset sum and 100000
                    // for the center distance.
                    if (scount >= s.NoOfStrokes) {
                        continue;
                    }
                    Stroke sStroke = s.StrokeList[scount];

                    //eval left offset
                    distance = Utils.ArrayDistanceFunction(eStroke.LeftOffSet.ToArray(), sStroke.LeftOffSet.ToArray());
                    if (distance < MinDistanceToLeftOffSet) {
                        MinDistanceToLeftOffSet = distance;
                    }
                    //eval right offset
                    distance = Utils.ArrayDistanceFunction(eStroke.RightOffSet.ToArray(), sStroke.RightOffSet.ToArray());
                    if (distance < MinDistanceToRightOffSet) {
                        MinDistanceToRightOffSet = distance;
                    }
                    //eval top offset
                    distance = Utils.ArrayDistanceFunction(eStroke.TopOffSet.ToArray(), sStroke.TopOffSet.ToArray());
                    if (distance < MinDistanceToTopOffSet) {
                        MinDistanceToTopOffSet = distance;
                    }
                    //eval bottom offset
                    distance = Utils.ArrayDistanceFunction(eStroke.DownOffSet.ToArray(), sStroke.DownOffSet.ToArray());
                    if (distance < MinDistanceToBottomOffSet) {
                        MinDistanceToBottomOffSet = distance;
                    }
                    // diatance from center
                    distance = Utils.ArrayDistanceFunction(eStroke.DisFromCenter.ToArray(), sStroke.DisFromCenter.ToArray());
                    if (distance < MinDistanceDisFromCenter) {
                        MinDistanceDisFromCenter = distance;
                    }

                    // Requires exact zone equality per stroke, unlike the tolerance of 2 columns
                    // and rows in EvaluateStrokeLengthAng.
                    if (eStroke.StartAtDrawZone == sStroke.StartAtDrawZone) {
                        isSt = true;
                    }
                    if (eStroke.EndAtDrawZone == sStroke.EndAtDrawZone) {
                       isEnd = true;
                    }
                }
                // Adds the four offset minima, each of which may come from a different standard.
                OffSetLenghthDiference[scount] = MinDistanceToLeftOffSet + MinDistanceToRightOffSet + MinDistanceToTopOffSet + MinDistanceToBottomOffSet;
                MinCenterListDiference[scount] = MinDistanceDisFromCenter;
                StrokeStPositionMath[scount] = isSt;
                StrokeEndPositionMath[scount] = isEnd;

                // Resets the minima so the next stroke does not inherit this stroke's values.
                // After the method ends, the five offset fields therefore hold 100000, not the
                // last stroke's results.
                intValus();
            }

            // Totals the sample's own values per stroke: actual sums DisFromCenter, and actual2
            // sums all four offset lists.
            for (int scount = 0; scount < this.evalSample.NoOfStrokes; scount++) {
                float actual = 0;
                foreach (var item in evalSample.StrokeList[scount].DisFromCenter) {
                    float dis = (float)item;
                    actual = actual + dis;
                }
                float actual2 = 0;

                foreach (var item in evalSample.StrokeList[scount].LeftOffSet) {
                    float dis = (float)item;
                    actual2 = actual2 + dis;
                }
                foreach (var item in evalSample.StrokeList[scount].RightOffSet) {
                    float dis = (float)item;
                    actual2 = actual2 + dis;
                }
                foreach (var item in evalSample.StrokeList[scount].DownOffSet) {
                    float dis = (float)item;
                    actual2 = actual2 + dis;
                }
                foreach (var item in evalSample.StrokeList[scount].TopOffSet) {
                    float dis = (float)item;
                    actual2 = actual2 + dis;
                }

            
                // With two strokes whose center minima are 3 and 5 and whose raw center sums are
                // 20 and 30, the totals become 8 and 50, so GetMessage computes diff2 = 16.
                MinCenterDistanceCount =MinCenterDistanceCount + MinCenterListDiference[scount];
                MinCenterDistanceCountEval= MinCenterDistanceCountEval+ actual;

                MinOffsetDistanceCount =MinOffsetDistanceCount+OffSetLenghthDiference[scount];
                MinOffsetDistanceCountEval=MinOffsetDistanceCountEval+actual2;

            }
        }

        /// <summary>
        /// Restores the offset and center minima to the 100000 sentinel used as the starting point
        /// for each comparison.
        /// </summary>
        private void intValus() {
            // Assign first stroke Eval distances as minimum distances
            MinDistanceToLeftOffSet = 100000;
            MinDistanceToRightOffSet = 100000;
            MinDistanceToTopOffSet = 100000;
            MinDistanceToBottomOffSet = 100000;
            MinDistanceDisFromCenter = 100000;
        }
        #endregion
        #region get Message
        /// <summary>
        /// Each failed check subtracts from TotalScore and appends one line of advice. The method
        /// is public and subtracts on every call, so the score matches one validation only if
        /// GetMessage runs once per ValidateNumber.
        /// </summary>
        public string GetMessage() {
            String str = "\n";

            if (!IsMatchStCount) {
                TotalScore = TotalScore - 20;
                str = str + "No of strokes are not correct.\n\n";
            }
            if (!IsSampleStartPosMatch) {
                TotalScore = TotalScore - 5;
                str = str + "Starting position is need to more accurate.(whole length of the writing needs to improve)\n\n";
            }
            if (!IsSampleEndPosMatch) {
                TotalScore = TotalScore - 5;
                str = str + "Ending position is need to more accurate.(whole length of the writing needs to improve)\n\n";
            }

            // Angle change distance as a percentage of the sample's total angle count. For
            // example, 6 out of 10 gives 60, which is over 50 and costs 5 points. The division is
            // done in float, so a zero count gives infinity or NaN instead of throwing.
            float diff = MinAngChangesToStd / evalSample.TotalAngCount * 100;

            if (diff > 50 &&IsMatchStCount) {
                TotalScore = TotalScore - 5;
                str = str + "Smoothness (low rate of changing writing angle up/down and left/right) needs to improve.\n\n";
            }


            // Ratios of closest-standard distance to the sample's own totals. For example, 40
            // against 100 gives 40, which is over 30. When the stroke counts did not match, both
            // totals are 0 and the result is NaN, which fails every comparison.
            float diff2 = MinCenterDistanceCount / MinCenterDistanceCountEval *100;
            float diff3 = MinOffsetDistanceCount / MinOffsetDistanceCountEval *100;


            // The 15-point penalty needs both ratios above 30 and a matching stroke count.
            if (diff3 > 30 && IsMatchStCount &&diff2>30) {
                TotalScore = TotalScore - 15;
                str = str + "Overall writing of the number needs to improve.\n";
            }
            // str is still only "\n" when no check added text, and only then is the praise line
            // added.
            if (str.Equals("\n")) {
                str += "Well done , Your writing is very good.\n";
            }
            
            return str;
        }
        #endregion
    }
}
