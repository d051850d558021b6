/*
 * Holds the outcome of checking one written stroke against its standard: a set of pass/fail flags
 * that start as true (pass) and are cleared by the checking code, plus message strings that start
 * empty. Valudate folds three of those flags into one verdict. Message turns the failed flags and
 * their stored texts into newline-separated feedback. SymbolResult keeps one instance per stroke
 * and reads the public message fields directly when it builds its suggestion text.
 */
using System;
using System.Collections.Generic;

using BririDor.EV;
namespace BririDor.EV
{
    #region "StrokeResult Class"
    public class StrokeResult
    {
        #region "private variable"
        /// <summary>
        /// Every check flag starts true, so a check that is never run counts as passed.
        /// </summary>
        private bool _StrokeLength = true;
        private bool _StrokeStartPosition = true;
        private bool _StrokeGradient = true;
        private bool _StartEndZone = true;
        private bool _CheckArc = true;
        private bool _StrokeSequence = true;
        private bool _IsStrokeStraightNotCheckFail = true;
        /// <summary>
        /// StrokeNumber is set only by the five-argument constructor or its setter; StrokeCount
        /// stays 0 until assigned, which keeps the out-of-sequence line out of Message.
        /// </summary>
        private int _StrokeNumber;
        private int _StrokeCount;
        private bool _LoopMatch = true;
        private bool _LoopWidthHeightRatio = true;
        private string _strokeSequenceMsg = "";
        private string _strokeLoopCountMsg = "";
        private string _strokeCountMsg = "";
        private bool _MatchNumberOfLoops = true;
        private bool _StrokeDirection = true;
        private string _strokeDirectionMsg = "";        
        private string _checkArcMsg = "";
        private string _strokeStraightNotCheckFailMsg = "";


        #endregion

        /// <summary>
        /// These public message fields are read by SymbolResult.GetSuggestion, and an empty string
        /// means nothing to report; of them, only StrokeLeftRightArcExistMessage is also used by
        /// Message.
        /// </summary>
        public string StrokeLeftRightArcExistMessage = "";
        public string StrokeLengthMessage = "";
        public string StrokeStartingPositionMessage = "";
        public string StrokeArcAreaMismatchMessage = "";
        public string StrokeSegmentCountMismatchMessage = "";
        public string StrokeSlantMessage = "";
        public string StrokeStartZoneBalMessage = "";
        public string StrokeEndZoneBalMessage = "";
        public string ZoneBalMsg = "";
        public string RoundnessMsg = "";
        public string WritingDerectionMsg = "";
        public string RetrasenMsg = "";
        public string DotMsg = "";

        /// <summary>
        /// Results for each segment of this stroke
        /// </summary>
        public List<SegmentResult> SegmentResult = new List<SegmentResult>();
        

        /// <summary>
        /// For each stroke, 1 result only
        /// </summary>
        public string StrokeStraightNotCheckFailMsg 
        {
            get { return _strokeStraightNotCheckFailMsg; }
            set { _strokeStraightNotCheckFailMsg = value; }
        }

        public string StrokeLoopCountMsg
        {
            get { return _strokeLoopCountMsg; }
            set { _strokeLoopCountMsg = value; }
        }

        public string CheckArcMsg
        {
            get { return _checkArcMsg; }
            set { _checkArcMsg = value; }
        }
        

        public string StrokeDirectionMsg
        {
            get { return _strokeDirectionMsg; }
            set { _strokeDirectionMsg = value; }
        }

        public string StrokeSequenceMsg
        {
            get { return _strokeSequenceMsg; }
            set { _strokeSequenceMsg = value; }
        }

        public string StrokeCountMsg 
        {
            get { return _strokeCountMsg; }
            set { _strokeCountMsg = value; }
        }

        public int StrokeCount
        {
            get { return _StrokeCount; }
            set { _StrokeCount = value; }

        }

        public bool StrokeSequence 
        {
            get { return _StrokeSequence; }
            set { _StrokeSequence = value; }
        }

        public bool IsStrokeStraightNotCheckFail
        {
            get { return _IsStrokeStraightNotCheckFail; }
            set { _IsStrokeStraightNotCheckFail = value; }
        }
        public bool StrokeDirection
        {
            get { return _StrokeDirection; }
            set { _StrokeDirection = value; }
        }
        public bool CheckArc
        {
            get { return _CheckArc; }
            set { _CheckArc = value; }
        }
        public bool MatchNumberOfLoops
        {
            get { return _MatchNumberOfLoops; }
            set { _MatchNumberOfLoops = value; }
        }
        public bool StrokeLength
        {
            get { return _StrokeLength; }
            set { _StrokeLength = value; }
        }
        public bool StrokeStartPosition
        {
            get { return _StrokeStartPosition; }
            set { _StrokeStartPosition = value; }
        }
        public bool StrokeGradient
        {
            get { return _StrokeGradient; }
            set { _StrokeGradient = value; }
        }

        public bool StartEndZone
        {
            get { return _StartEndZone; }
            set { _StartEndZone = value; }
        }

        public int StrokeNumber
        {
            get { return _StrokeNumber; }
            set { _StrokeNumber = value; }
        }

        public bool LoopMatch
        {
            get { return _LoopMatch; }
            set { _LoopMatch = value; }
        }

        public bool LoopWidthHeightRatio
        {
            get { return _LoopWidthHeightRatio; }
            set { _LoopWidthHeightRatio = value; }
        }

        /// <summary>
        /// Result for stroke
        /// </summary>
        /// <param name="StrokeLength"></param>
        /// <param name="StartPosition"></param>
        /// <param name="StrokeGradient"></param>
        /// <param name="StartEndZone"></param>
        /// <param name="StrokeNumber"></param>
        public StrokeResult(bool StrokeLength,bool StartPosition, bool StrokeGradient, bool StartEndZone, int StrokeNumber)
        {
            // Flags not passed here (sequence, arc, direction, loops, straightness) keep their
            // default of true.
            _StrokeLength = StrokeLength;
            _StrokeStartPosition = StartPosition;
            _StrokeGradient = StrokeGradient;
            _StartEndZone = StartEndZone;
            _StrokeNumber = StrokeNumber;

        }

        public StrokeResult()
        {

        }

        /// <summary>
        /// Specifiy whether valid or not
        /// </summary>
        /// <returns></returns>
        public bool Valudate()
        {
            // Only length, start/end zone and start position decide validity; the gradient,
            // sequence, arc, direction and loop flags don't affect the result.
            return (_StrokeLength && _StartEndZone && _StrokeStartPosition);
        }

        /// <summary>
        /// Get error message
        /// </summary>
        /// <returns></returns>
        public string Message()
        {
            // Text is accumulated in check order: count, sequence, length, position, straightness,
            // loops, direction, arc.
            string _Msg = "";
           
           
            // A stroke-count message overrides all other feedback: it is returned alone, so when
            // the stroke count is wrong no per-check text is reported.
            if (!StrokeCountMsg.Equals(""))
            {
                _Msg = _Msg + StrokeCountMsg + "\n";
                return _Msg;
            }

            if (!_StrokeSequence)
            {
                // The sequence line is written only when more than one stroke is known; with
                // StrokeCount 3 it reads "Stroke 1- 3 is out of sequence".
                if (_StrokeCount > 1)
                {
                    _Msg = _Msg + "Stroke 1- " + _StrokeCount + " is out of sequence\n";
                }
            }

            if (!_StrokeLength || !_StartEndZone || !_StrokeStartPosition)
            {
                if (!_StrokeLength)
                {
                    _Msg += "Stroke length seems not perfect\n";
                }

                // A failed end zone and a failed start position share one line, so both failing
                // still produce a single "start position" message.
                if (!_StartEndZone || !_StrokeStartPosition)
                {
                    _Msg += "Stroke start position seems not correct\n";
                }

            }

            if (!_IsStrokeStraightNotCheckFail)
            {
                // These branches append the stored text plus a newline without checking that the
                // text is non-empty, so a failed flag with an empty message still adds a blank
                // line.
                _Msg = _Msg + StrokeStraightNotCheckFailMsg + "\n";
            }


            if (!_MatchNumberOfLoops)
            {
                _Msg = _Msg + StrokeLoopCountMsg + "\n";
            }

            if (!StrokeDirection)
            {
                _Msg = _Msg + _strokeDirectionMsg + "\n";
            }

            // Unlike the checks above, the arc message has no matching flag and is included
            // whenever it is non-empty.
            if (StrokeLeftRightArcExistMessage != "")
            {
                _Msg = _Msg + StrokeLeftRightArcExistMessage + "\n";
            }     

            // Returns an empty string when every check passed and no arc message was set.
            return _Msg;
        }
    }
    #endregion
}
