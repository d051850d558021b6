/*
 * Collects the per-stroke results for one evaluated symbol and turns them into two user-facing
 * texts. GetSuggestion returns a premature-stoppage notice when CoreValidation was cleared.
 * Otherwise it concatenates the symbol-level messages, then each StrokeResult's messages and its
 * segments' messages, in list order. GetGeneralTab queries zone lines and zone names for SymbolID
 * through the zone services and adds fixed explanations, including loop and retrace sections only
 * when IsLoopFound or IsRetraceMismatch is set. Callers fill the public fields and lists before
 * calling either method, and SegmentResult accumulates the per-segment suggestion text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BririDor.EV;

namespace BririDor.EV
{
    #region "SymbolResult Class"

    public class SymbolResult
    {
        #region "Tab Messages"
        /// <summary>
        /// When non-empty, this is placed first among the normal-path suggestion texts, after a
        /// blank line.
        /// </summary>
        public string StrokeCountMessage = "";
        #endregion

        #region "Tab Comparison"
        /// <summary>
        /// List order sets the order in which stroke feedback appears in GetSuggestion; each
        /// stroke's messages and segment suggestions are emitted together before the next stroke.
        /// </summary>
        public List<StrokeResult> StrokeResultList = new List<StrokeResult>();

        /// <summary>
        /// Stroke List
        /// </summary>
        public List<Stroke> StrokeListEv = new List<Stroke>();

        /// <summary>
        /// Strokelist for standard
        /// </summary>
        public List<Stroke> StrokeListSm = new List<Stroke>();

        #endregion

        #region "Tab Statitics"
        /// <summary>
        /// controls whether we should evaluate the strokes or not. If it it, then
        /// it is concluded by comparing the two symbols
        /// </summary>
        public bool CoreValidation = true;

        /// <summary>
        /// controls whether the strokes in the ev is in sequnece with 
        /// the standard or not
        /// </summary>
        /// 
        public bool StrokeSequence = true;

        /// <summary>
        /// stroke ids which are incorrect
        /// </summary>
        public List<int> IncorrectStrokeIDList =
            new List<int>();

        /// <summary>
        /// Symbol id for standard
        /// </summary>
        public int SymbolID;

        /// <summary>
        /// Number of strokes
        /// </summary>
        public int StrokeCount;

        #endregion

        /// <summary>
        /// validate each line zone in the
        /// evaluation and its standard
        /// </summary>
        ZoneLineServices zls = new ZoneLineServices();


        /// <summary>
        /// validate the zone in the 
        /// evaluation and its standard
        /// </summary>
        ZoneLineNameServices zlns = new ZoneLineNameServices();

        /// <summary>
        /// validate the zone names
        /// </summary>
        ZoneNameServices zns = new ZoneNameServices();

        /// <summary>
        /// Symbol-level zone balance text, emitted after the stroke count message; an empty string
        /// skips it.
        /// </summary>
        public string zoneBalMsg = "";
        #region "Strokeintercept"
        /// <summary>
        /// Emitted after the zone balance text; empty means no intercept feedback.
        /// </summary>
        public string StrokeInterceptMsg = "";
        #endregion

        /// <summary>
        /// IsLoopMismatch only changes the premature-stoppage text; IsLoopFound and
        /// IsRetraceMismatch switch on the Loop and Retrace sections of GetGeneralTab.
        /// </summary>
        public bool IsLoopMismatch;
        public double TotalSegScore;
        public bool IsRetraceMismatch;
        public bool IsLoopFound;

        /// <summary>
        /// get suggestion from the symbol comparison
        /// </summary>
        /// <returns></returns>
        public string GetSuggestion(out bool IsFail)
        {
            string strMsg = "";

            // IsFail stays true on the normal path and is set false only when evaluation stopped
            // early, so the caller can tell a stoppage notice from ordinary feedback.
            IsFail = true;

            #region "Core Validation"

            // A cleared CoreValidation short-circuits everything else: no stroke or segment
            // feedback is produced, and this branch differs from the next only by the loop-missing
            // note added while the strokes are in sequence.
            if (CoreValidation == false && StrokeSequence)
            {
                string strMsgb = "";

                if (IsLoopMismatch == true)
                {
                    strMsgb = " Also we detected that loop(s) is missing in your writing. ";
                }
                if (StrokeCount > 1)
                {
                    strMsg = strMsg + "\nThe evaluation process has stopped prematurely. Normally this is due to a huge difference between your writing and the standard. Please check the standard and rewrite. \n";
                }
                else
                {
                    strMsg = strMsg + "\nThe evaluation process has stopped prematurely. Normally this is due to a huge difference between your writing and the standard. Please check the standard and rewrite.\n";
                }

                // When IsLoopMismatch is true this assignment replaces the earlier text, so the
                // returned note is this one.
                if (IsLoopMismatch == true)
                {
                    strMsgb = "\nwe detected that Loop(s) is missing in your writing.\n\n ";
                }

                IsFail = false;

                return strMsg + strMsgb;
            }

            // Out-of-sequence strokes with failed core validation get the stoppage notice alone,
            // without any loop note.
            if (CoreValidation == false && StrokeSequence == false)
            {
                if (StrokeCount > 1)
                {
                    strMsg = "\nThe evaluation process has stopped prematurely. Normally this is due to a huge difference between your writing and the standard. Please check the standard and rewrite.\n";
                }
                else
                {
                    strMsg = strMsg + "\nThe evaluation process has stopped prematurely. Normally this is due to a huge difference between your writing and the standard. Please check the standard and rewrite.\n";
                }

                IsFail = false;
                return strMsg;
            }
            #endregion

            bool isStrokeCheckEv = false;
            bool arePositionsOk = false;
            bool isGradientOk = false;
            bool isZoneOk = false;
            bool isInteceptExist = false;

            #region "Stroke Count and Message"

            // Symbol-level messages come first, each preceded by a blank line, in the order count,
            // zone balance, intercept.
            if (!StrokeCountMessage.Equals(""))
            {
                strMsg = strMsg + "\n\n" + StrokeCountMessage;
            }

            #endregion

            #region "Zone Bal message"
            if (zoneBalMsg.Length > 0)
            {
                strMsg = strMsg + "\n\n" + zoneBalMsg;
            }
            #endregion

            #region "Stroke Intercrept Message"
            if (StrokeInterceptMsg.Length > 0)
            {
                strMsg = strMsg + "\n\n" + StrokeInterceptMsg;
            }
            #endregion

            #region "Suggestion From Stroke"
            // StrokeResult.Message is not used here; its fields are read directly and concatenated
            // with no separator, so any line breaks must be part of the stored texts.
            foreach (StrokeResult strResult in StrokeResultList)
            {
                if (strResult.StrokeSegmentCountMismatchMessage != "")
                {
                    strMsg = strMsg + strResult.StrokeSegmentCountMismatchMessage;
                }

                if (strResult.WritingDerectionMsg != "")
                {
                    strMsg = strMsg + strResult.WritingDerectionMsg;
                }

                if ((!strResult.StrokeLength) && !isStrokeCheckEv)
                {
                    strMsg = strMsg + strResult.StrokeLengthMessage;
                }
                // A failure of either the end zone or the start position adds the
                // starting-position text once for the stroke.
                if ((!strResult.StartEndZone || !strResult.StrokeStartPosition))
                {
                    if (!arePositionsOk)
                        strMsg = strMsg + strResult.StrokeStartingPositionMessage;
                }
                if ((!strResult.IsStrokeStraightNotCheckFail) && !isGradientOk)
                {
                    strMsg = strMsg + strResult.StrokeStraightNotCheckFailMsg;
                }

                // Loop text is added whenever it is non-empty, regardless of the
                // MatchNumberOfLoops flag.
                if (strResult.StrokeLoopCountMsg != "")
                {
                    strMsg = strMsg + strResult.StrokeLoopCountMsg;
                }

                if (!strResult.StrokeDirection && !isZoneOk)
                {
                    strMsg = strMsg + strResult.StrokeDirectionMsg;
                }

                #region "Arc Area"

                // Slant and arc-area texts follow the direction text, then come the start, end and
                // overall zone balance texts.
                if (strResult.StrokeSlantMessage != "")
                {
                    strMsg = strMsg + strResult.StrokeSlantMessage;
                }

                if (strResult.StrokeArcAreaMismatchMessage != "")
                {
                    strMsg = strMsg + strResult.StrokeArcAreaMismatchMessage;
                }

                #endregion

                #region "Start End Zone"
                if (strResult.StrokeStartZoneBalMessage != "")
                {
                    strMsg = strMsg + strResult.StrokeStartZoneBalMessage;
                }

                if (strResult.StrokeEndZoneBalMessage != "")
                {
                    strMsg = strMsg + strResult.StrokeEndZoneBalMessage;
                }

                // This is the stroke's own zone text, separate from the symbol-level zoneBalMsg
                // emitted earlier.
                if (strResult.ZoneBalMsg != "")
                {
                    strMsg = strMsg + strResult.ZoneBalMsg;
                }
                #endregion

                if (strResult.StrokeLeftRightArcExistMessage != "" && !isInteceptExist)
                {
                    strMsg = strMsg + strResult.StrokeLeftRightArcExistMessage;
                }

                // Roundness and retrace texts close the stroke-level part before its segment
                // suggestions.
                if (strResult.RoundnessMsg != "")
                {
                    strMsg = strMsg + strResult.RoundnessMsg;
                }
                if (strResult.RetrasenMsg != "")
                {
                    strMsg = strMsg + strResult.RetrasenMsg;
                }

                // Reset for each stroke, so the header appears once for every stroke that has
                // segment text.
                string stroke_supgest = "";
                #region "Get Segements Suggestion"
                foreach (SegmentResult _segResult in strResult.SegmentResult)
                {
                    stroke_supgest += _segResult.Message;
                }
                // The header is added only when the joined segment text is longer than one
                // character; for segments with messages "x" and "" the total length is 1, so
                // neither header nor text is emitted.
                if (stroke_supgest.Length > 1)
                {
                    strMsg += "**A few more suggestions**\n\n";
                    strMsg += stroke_supgest;
                }
                #endregion
            }
            #endregion

            // When no message field is set the result is an empty string, with IsFail still true.
            return strMsg;

        }

        /// <summary>
        /// get general information about the current symbol
        /// </summary>
        /// <returns></returns>
        public string GetGeneralTab()
        {
            string StrMessage = "";

            #region "General Tab"

            #region "Horizontal Line & Zone"
            // get the horizontal lines from the database
            // for this symbol
            ZoneLine[] ZoneLines = 
                zls.GetAllZoneLine(SymbolID,
                ZoneLine.LineDirection.Horizontal);

            // get all the zone names
            ZoneName1[] ZoneNames = 
                zns.GetAllZoneName(SymbolID);


            // zone line name i.e. x height, baseline etc.
            ZoneLineName1 zoneLineName;

            // Zones are counted as lines minus one; with 4 horizontal lines the text reads "The 4
            // horizontal lines show 3 zones".
            StrMessage = StrMessage + "The " + ZoneLines.Length + " horizontal lines show " + (ZoneLines.Length - 1) + " zones";

            // loop through each zone names
            for (int i = 0; i < ZoneNames.Length; i++)
            {
                // Every name but the last is prefixed with ", " and the last with " and "; names
                // Upper, Mid, Lower give ", Upper, Mid and Lower".
                if (i == (ZoneNames.Length - 1))
                {
                    StrMessage = StrMessage + " and " + ZoneNames[i].ZoneName;
                }
                else
                {
                    StrMessage = StrMessage + ", " + ZoneNames[i].ZoneName;
                }
            }

            // With more than one line, the lookup key is "Horizontal Line-" plus the last line's
            // name; a null lookup leaves the sentence without the closing " zone." text.
            if (ZoneLines.Length > 1)
            {
                // line i.e. x height etc. for this zone
                zoneLineName =
                 zlns.GetZoneLineName(SymbolID, "Horizontal Line-" +
                ZoneLines[ZoneLines.Length - 1].ZoneLineName);

                if (zoneLineName != null)
                {
                    StrMessage = StrMessage + " zone.\n\nThe line between mid and lower zones is known as the "
                        + zoneLineName.ZoneLineName + ".";
                }
            }

            #endregion

            #region "Stroke,Segment,Loop and Retrace"


            // The stroke and segment explanations are always included; the loop and retrace
            // sections depend on flags set by the caller.
            StrMessage = StrMessage
                            + "\n\n--Stroke—"
                            + "\n\nA stroke starts when you have pen to paper and ends where you pick up the pen.";

            StrMessage = StrMessage
                        + "\n\n--Segment—"
                        + "\n\nEach stroke may have multiple segments. Each segment corresponds to a different segment ID. "
                        + "Hover your mouse or pen over the yellow dot which indicates the beginning of a segment and the segment"
                        + " ID.  See “Your Score” for more feedback for each segment.;  ";
            // IsLoopFound and IsRetraceMismatch must be set before this call; both default to
            // false.
            if (IsLoopFound)
            {
                StrMessage = StrMessage
                    + "\n\n--Loop—"
                    + "\n\nLoop is a special kind of segment where the segment will intercept itself and form a spherical space.  "
                    + "Where the segment intercepts itself, we call the part that was drawn first the \"incoming antenna\", and the part "
                    + "that was drawn last the \"outgoing antenna\".  "
                    + "We will use \"taller/shorter\" for the vertical side, and \"wider/narrower\" for the horizontal "
                    + "side when we are referring to the evaluation of the loop.";
            }
            if (IsRetraceMismatch)
            {
                StrMessage = StrMessage
                    + "\n\n--Retrace—"
                    + "\n\nRetrace is a special kind of segment where it overlapped another segment.  "
                    + "If the retrace was perfectly written, the two segments would take up the same space.  "
                    + "We will use \"longer/shorter\" when we are referring to the evaluation of the retrace.";
            }

            // The premature-stoppage explanation is always appended last.
            StrMessage = StrMessage
                + "\n\n--Premature Stoppage of Evaluation (PS)—"
                + "\n\nIf your writing is drastically different from the standard, our algorithm will not be able to continue the evaluation.  "
                + "Examples of when this might occur are when the strokes are out of sequence, when a big loop is written instead of "
                + "a retrace, or when the letter was written extremely big or small.  "
                + "If at any time we are unable to continue the evaluation while "
                + "you believe that a letter could have been evaluated, please send us a screenshot of this and we will continue to"
                + " improve the algorithm.";
            #endregion

            #endregion

            return StrMessage;
        }

    }


    #endregion

    #region "SegmentResult Class"

    /// <summary>
    /// Accumulates suggestion text for one segment; GetSuggestion joins all segment messages of a
    /// stroke.
    /// </summary>
    public class SegmentResult
    {
        public SegmentResult()
        { 
        
        }
        private string _message = "";
        public string Message
        {
            get
            {
                return _message;
            }
        }
        /// <summary>
        /// Appends msg to the existing text in call order with no separator; Message is read-only,
        /// so this is the only way the text changes.
        /// </summary>
        public void AddMsg(string msg)
        {
            if (_message.Length>0)
            {
                this._message += msg;
            } 
            else
            {
                this._message = msg;
            }
        }
    }
    #endregion


   
}
