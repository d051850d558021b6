using System;

namespace BririDor.Equation
{
    #region Class EquationArgs EventArgs Used to EquationGenerated Event arguments
    /// <summary>
    /// Formula Generated Event arguments
    /// </summary>
    public class EquationArgs : EventArgs
    {
        private string _code;
        private string _fontName;
        /// <summary>
        /// Starts at 1, so an args object that never sets RowNumber reports the first line.
        /// </summary>
        private int _rowNumber = 1;
        private int _length=0;
        private bool _IsAsciiCovNeed;
        /// <summary>
        /// Defaults of 25 for the main font and 18 for sub- and superscripts apply until a caller
        /// sets them. No check keeps the script sizes below the main size, and none rejects zero or
        /// negative sizes.
        /// </summary>
        private int _fontSize = 25;
        private int _subsriptFontSize = 18;
        private int _superscriptFontSzie = 18;
        /// <summary>
        /// Width and Height stay 0 until set, so a consumer sees 0 for a formula whose size was
        /// never assigned.
        /// </summary>
        private int _width=0;
        private int _height=0;
        private FormulaObjectType _objectType;
        /// <summary>
        /// The three keyboard flags default to false. Shift and CapsLock only describe the input
        /// when IsFromKeyBoard is true, but nothing here enforces that link.
        /// </summary>
        private bool _isFromKeyBoard = false;
        private bool _isShiftPressed = false;
        private bool _isCapsLockPressed = false;
        private FormulaEditor.FormulaPositionStyle _style;
        /// <summary>
        /// Starts as an empty string rather than null, so ControlName can be read without a null
        /// check. Code and FontName have no default and stay null until assigned.
        /// </summary>
        private string _controlName = "";
        /// <summary>
        /// The position of the number; here to adjust the formula in the insert position.
        /// </summary>
        public FormulaEditor.FormulaPositionStyle Style
        {
            get { return _style;}
            set { _style = value; }
        }
        /// <summary>
        /// Control Name
        /// </summary>
        public string ControlName
        {
            get { return _controlName; }
            set { _controlName = value; }
        }
        /// <summary>
        /// Whether the shift key is pressed
        /// </summary>
        public bool IsShiftPressed
        {
            set { _isShiftPressed = value; }
            get { return _isShiftPressed; }
        }
        /// <summary>
        /// Whether CapsLock key is pressed
        /// </summary>
        public bool IsCapsLockPressed
        {
            set { _isCapsLockPressed = value; }
            get { return _isCapsLockPressed; }
        }
        /// <summary>
        /// Whether this input from the keyboard
        /// </summary>
        public bool IsFromKeyBoard
        {
            set { _isFromKeyBoard = value; }
            get { return _isFromKeyBoard; }
        }

        /// <summary>
        /// Expressions as a combination of mnemonics. 
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Font Name
        /// </summary>
        public string FontName
        {
            get { return _fontName; }
            set { _fontName = value; }
        }

        /// <summary>
        /// The number of lines the current
        /// </summary>
        public int RowNumber
        {
            get { return _rowNumber; }
            set { _rowNumber = value; }
        }

        /// <summary>
        /// Length of the current line
        /// </summary>
        public int Length
        {
            get { return _length; }
            set { _length = value; }
        }

        /// <summary>
        /// Whether it is necessary to use the conversion between Greek letters
        /// </summary>
        public bool IsAsciiCovNeed
        {
            get { return _IsAsciiCovNeed; }
            set { _IsAsciiCovNeed = value; }
        }

        public int FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        /// <summary>
        /// Font size under
        /// </summary>
        public int SubsriptFontSize
        {
            get { return _subsriptFontSize; }
            set { _subsriptFontSize = value; }
        }

        /// <summary>
        /// Superscript Font Size
        /// </summary>
        public int SuperscriptFontSzie
        {
            get { return _superscriptFontSzie; }
            set { _superscriptFontSzie = value; }
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }
        /// <summary>
        /// Unlike the other properties, this one is named in lower camel case. Callers must use the
        /// name exactly as it stands.
        /// </summary>
        public FormulaObjectType formulaObjectType
        {
            get { return _objectType; }

            set { _objectType = value; }
        }
    }

    #endregion Class EquationArgs Used to EquationGenerated Event EventArgs
}
