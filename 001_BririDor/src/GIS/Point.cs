using System;
using GIS;

namespace GIS
{
    /// <summary>
    /// Object to hold XY coordinates systems
    /// </summary>
    public class Point
    {
        /// <summary>
        /// Distance in X direction from origin (0,0) in pixels
        /// </summary>
        private double _x;

        /// <summary>
        /// Distance in Y direction from origin in pixels
        /// </summary>
        private double _y;

        /// <summary>
        /// Default Point constructor
        /// </summary>
        /// <param name="X">X coordinate from its corresponding polygon</param>
        /// <param name="Y">Y coordinate from its corresponding polygon</param>
        public Point(double X, double Y)
        {
            _x = X;
            _y = Y;
        }

        /// <summary>
        /// Determines two objects are equal
        /// </summary>
        /// <param name="obj">Object to compare to the current => this</param>
        /// <returns>true -- objects are equal | false -- objects are not equal</returns>
        public override bool Equals(object obj)
        {
            // A null or any other type is never equal.
            if (obj is Point)
            {
                var point = (Point)obj;
                // Exact double comparison, so values that differ only by rounding are not equal.
                return this._x == point._x && this._y == point._y;
            }
            return false;
        }

        /// <summary>
        /// Hash code consistent with Equals
        /// </summary>
        /// <returns>Hash of the X and Y coordinates</returns>
        public override int GetHashCode()
        {
            unchecked
            {
                return (_x.GetHashCode() * 397) ^ _y.GetHashCode();
            }
        }

        #region Accessors
        /// <summary>
        /// The setters make a point mutable, so its equality can change after it is stored.
        /// </summary>
        public double X
        {
            set { _x = value; }
            get { return _x; }
        }

        public double Y
        {
            set { _y = value; }
            get { return _y; }
        }
    }//end Point class
    #endregion
}
