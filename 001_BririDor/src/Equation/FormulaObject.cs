/*
 * Serializable record for one text element of an equation layout. It holds the element's grid row
 * and column, its logical and drawn geometry, its text and font, and a set of flags, and every
 * member is a plain get/set with no checks.
 */
namespace BririDor.Equation
{
    using System;
    using System.Drawing;

    [Serializable]
    public class FormulaObject
    { 
        /// <summary>
        /// The class is marked Serializable, so all private fields take part in field-based
        /// serialization, and renaming or retyping one changes the serialized shape.
        /// </summary>
        private int _Row;
        private int _Col;
        /// <summary>
        /// Location and DrawLocation are independent Point structs. The getters return copies, so
        /// callers must assign a whole new Point rather than set X or Y through the property.
        /// </summary>
        private Point _Location;
        private string _Text;
        private Font _Font;
        private string _Name;
        private int _MaxCharLength;
        /// <summary>
        /// Width and Height are separate from DrawWidth, and nothing keeps them in step.
        /// </summary>
        private int _Width;
        private int _Height;
        /// <summary>
        /// SuperscriptName starts empty while Text and Name start null, so reading Text or Name
        /// before assignment gives null.
        /// </summary>
        private string _SuperscriptName = "";
        /// <summary>
        /// The subscript, superscript, super-sub, normal and deleted flags are independent bools
        /// that start false. Nothing stops several of them being true at once.
        /// </summary>
        private bool _IsSubscript;
        private bool _IsSuperscript;
        private bool _IsDeleted;
        private bool _IsSuperSub;
        private bool _IsNormal;
        private int _index;
        private Point _DrawLocation;
        private int _DrawWidth;

        public int DrawWidth
        {
            get { return _DrawWidth; }
            set { _DrawWidth = value; }
        }

        public Point DrawLocation
        {
            get { return _DrawLocation; }
            set { _DrawLocation = value; }
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }

        public string SuperscriptName
        {
            get { return _SuperscriptName; }
            set { _SuperscriptName = value; }
        }

        public bool IsSubscript
        {
            get { return _IsSubscript; }
            set { _IsSubscript = value; }
        }

        public bool IsNormal
        {
            get { return _IsNormal; }
            set { _IsNormal = value; }
        }

        public bool IsSuperSub
        {
            get { return _IsSuperSub; }
            set { _IsSuperSub = value; }
        }

        public bool IsSuperscript
        {
            get { return _IsSuperscript; }
            set { _IsSuperscript = value; }
        }

        public int Row
        {
            get { return _Row; }
            set { _Row = value; }
        }

        public int Col
        {
            get { return _Col; }
            set { _Col = value; }
        }

        public Point Location
        {
            get { return _Location; }
            set { _Location = value; }
        }

        public string Text
        {
            get { return _Text; }
            set { _Text = value; }
        }

        public Font Font
        {
            get { return _Font; }
            set { _Font = value; }
        }

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public int MaxCharLength
        {
            get { return _MaxCharLength; }
            set { _MaxCharLength = value; }
        }

        public int Width
        {
            get { return _Width; }
            set { _Width = value; }
        }

        public int Height
        {
            get { return _Height; }
            set { _Height = value; }
        }

        public bool IsDeleted
        {
            get { return _IsDeleted; }
            set { _IsDeleted = value; }
        }
    }
}
