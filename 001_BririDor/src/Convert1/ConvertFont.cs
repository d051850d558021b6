using System;
using LetterDef = MyFont.MyFont.LetterDef;

namespace BririDor.Convert1
{
    public static class ConvertFont
    {
        /// <summary>
        /// The glyph number of one character: letters by name, digits as _0.._9, space, '.' and
        /// '!'; anything else is None.
        /// </summary>
        public static LetterDef GetLetterID(string c)
        {
            string name = c == " " ? "Space" : c == "." ? "_dot" : c == "!" ? "_exclamation" : char.IsDigit(c, 0) ? "_" + c : c;
            return Enum.IsDefined(typeof(LetterDef), name) ? (LetterDef)Enum.Parse(typeof(LetterDef), name) : LetterDef.None;
        }
    }
}
