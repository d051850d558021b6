namespace BririDor.EV
{
    /// <summary>
    /// A 2-D vector for LineSegment's intersection test: difference, sum, dot product (*),
    /// scaling and the cross product's z part.
    /// </summary>
    public class Vector
    {
        public double X;
        public double Y;

        public Vector()
        {
        }

        public Vector(double x, double y)
        {
            X = x;
            Y = y;
        }

        public static Vector operator -(Vector v, Vector w)
        {
            return new Vector(v.X - w.X, v.Y - w.Y);
        }

        public static Vector operator +(Vector v, Vector w)
        {
            return new Vector(v.X + w.X, v.Y + w.Y);
        }

        public static double operator *(Vector v, Vector w)
        {
            return v.X * w.X + v.Y * w.Y;
        }

        public static Vector operator *(double d, Vector v)
        {
            return new Vector(d * v.X, d * v.Y);
        }

        public double Cross(Vector v)
        {
            return X * v.Y - Y * v.X;
        }
    }
}
