/*
 * Measures a word's drawn width by summing, for each character, its first glyph sample width
 * divided by Scale plus one, then adding three units per "&nbsp;" removed from the text.
 */
using System;

namespace MyFont
{
    public class TextBlockWord
    {
        private string _LetterList;
        public int MyFontID = 1;
        public int Scale = 4;
        public float WordLength;
        private SampleServices ss = new SampleServices();

        public string LetterList
        {
            get
            {
                return this._LetterList;
            }
            set
            {
                this._LetterList = value;
            }
        }

        /// <summary>
        /// Adds to WordLength instead of resetting it, and strips "&amp;nbsp;" from LetterList, so
        /// a second call adds the letters again but no blanks. Letters with no sample add nothing.
        /// Example: Scale 4, "ab" with widths 20 and 12, one "&amp;nbsp;": 6 + 4 + 3 = 13.
        /// </summary>
        public void CalWordLength()
        {
            int no_blank = CountStringOccurrences(this._LetterList, "&nbsp;");
            this._LetterList = this._LetterList.Replace("&nbsp;", "");
            for (int i = 0; i < this._LetterList.Length; i++)
            {
                string c = this._LetterList.Substring(i, 1);
                MyFont.LetterDef LetterID = BririDor.Convert1.ConvertFont.GetLetterID(c);
                Sample[] sp = ss.GetAllSample(MyFontID, LetterID);
                if (sp.Length > 0)
                {
                    WordLength = WordLength + (sp[0].Width / Scale) + 1;
                }
            }
            WordLength += no_blank * 3;
        }

        /// <summary>
        /// Counts non-overlapping matches; "aaaa" with "aa" gives 2.
        /// </summary>
        public static int CountStringOccurrences(string text, string pattern)
        {
            int count = 0;
            int i = 0;
            while ((i = text.IndexOf(pattern, i)) != -1)
            {
                i += pattern.Length;
                count++;
            }
            return count;
        }

    }
}
