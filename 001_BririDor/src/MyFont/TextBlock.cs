/*
 * Holds one run of text with its formatting (size level, bold, italic, underline, colour name),
 * its row and column position, and its layout measures. Each property reads and writes its backing
 * field directly, except BlockLength, which is derived from the text length and LetterLength.
 * LetterLength has to be assigned before BlockLength gives a useful value, and Text must not be
 * null when it is read. WordList only stores the block's TextBlockWord pieces; this class never
 * fills it.
 */
namespace MyFont
{
    public class TextBlock
    {
        /// <summary>
        /// Numbered from 1; a block built with the parameterless constructor keeps Normal.
        /// </summary>
        public enum FontSizes
        {
            H1 = 1,
            H2 = 2,
            Normal = 3
        }


        private string _Text;
        private FontSizes _FontSize = FontSizes.Normal;
        private bool _IsBold;
        private bool _IsItalic;
        private bool _IsUnderline;
        /// <summary>
        /// Default colour name; the full constructor replaces it with whatever string is passed,
        /// null included.
        /// </summary>
        private string _Color = "Black";
        private int _Row;
        private int _Column;
        /// <summary>
        /// Holds the result of the last BlockLength read or set; the getter overwrites it.
        /// </summary>
        private float _BlockLength;
        private float _BlockHeight;
        private float _LetterLength;
        private bool _IsNewLine;
        private TextBlockWord[] _WordList;
        public int Scale;

        public TextBlock.FontSizes TextSize
        {
            get
            {
                return this._FontSize;
            }
            set
            {
                this._FontSize = value;
            }
        }

        public string Text
        {
            get
            {
                return this._Text;
            }
            set
            {
                this._Text = value;
            }
        }

        public TextBlockWord[] WordList
        {
            get
            {
                return this._WordList;
            }
            set
            {
                this._WordList = value;
            }
        }

        public bool IsBold
        {
            get
            {
                return this._IsBold;
            }
            set
            {
                this._IsBold = value;
            }
        }

        public bool IsItalic
        {
            get
            {
                return this._IsItalic;
            }
            set
            {
                this._IsItalic = value;
            }
        }

        public bool IsUnderline
        {
            get
            {
                return this._IsUnderline;
            }
            set
            {
                this._IsUnderline = value;
            }
        }

        public string Color
        {
            get
            {
                return this._Color;
            }
            set
            {
                this._Color = value;
            }
        }

        public int Row
        {
            get
            {
                return this._Row;
            }
            set
            {
                this._Row = value;
            }
        }

        public int Column
        {
            get
            {
                return this._Column;
            }
            set
            {
                this._Column = value;
            }
        }

        public float BlockLength
        {
            get
            {
                // Recomputed on every read as character count times LetterLength, so a value
                // assigned through the setter is replaced at the next read. For Text "abc" and
                // LetterLength 2.5 this gives 7.5. Reading with a null Text throws.
                _BlockLength = _Text.Length * this._LetterLength;
                return _BlockLength;
            }
            set
            {
                _BlockLength = value;
            }
        }

        public float BlockHeight
        {
            get
            {
                return this._BlockHeight;
            }
            set
            {
                this._BlockHeight = value;
            }
        }

        public float LetterLength
        {
            get
            {
                return this._LetterLength;
            }
            set
            {
                this._LetterLength = value;
            }
        }

        public bool IsNewLine
        {
            get
            {
                return this._IsNewLine;
            }
            set
            {
                this._IsNewLine = value;
            }
        }

        /// <summary>
        /// Sets text, formatting and position only; LetterLength, BlockHeight, IsNewLine, WordList
        /// and Scale keep their defaults (zero, false or null) until assigned.
        /// </summary>
        public TextBlock(string Text, FontSizes TextSize, bool IsBold, bool IsItalic, bool IsUnderline, string Color, int Row, int Column)
        {
            this._Text = Text;
            this._FontSize = TextSize;
            this._IsBold = IsBold;
            this._IsItalic = IsItalic;
            this._IsUnderline = IsUnderline;
            this._Color = Color;
            this._Row = Row;
            this._Column = Column;
        }

        /// <summary>
        /// Leaves Text null, so Text must be set before BlockLength is read.
        /// </summary>
        public TextBlock()
        {
        }
    }
}
