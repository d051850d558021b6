/*
 * Compares PointF values by exact X and Y, and gives equal points equal hash codes so hashed
 * lookups treat them as one.
 */
namespace BririDor.EV
{
    //Description:Class Create for comparing PointF in Distict function 

    using System.Collections.Generic;
    using System.Drawing;

    public class MyObjSimilarity : EqualityComparer<PointF>
    {
        public override bool Equals(PointF a, PointF b)
        {
            if (a.X == b.X && a.Y == b.Y)
            {
                return true;
            }

            return false;
        }

        public override int GetHashCode(PointF o)
        {
            int hash = 17;
            // Combines the coordinates as (17*23 + hashX)*23 + hashY. Overflow wraps in C#'s
            // default unchecked context.
            hash = hash * 23 + o.X.GetHashCode();
            hash = hash * 23 + o.Y.GetHashCode();
            return hash;
        }
    }
}
