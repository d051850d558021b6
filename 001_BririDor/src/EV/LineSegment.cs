using System.Drawing;

namespace BririDor.EV
{
    /// <summary>
    /// Segment intersection by cross products: each segment is a start point plus a direction
    /// vector, p + t*r for t in 0..1.
    /// </summary>
    public class LineSegment
    {
        /// <remarks>
        /// found at http://www.topcoder.com/tc?module=Static&d1=tutorials&d2=geometry2
        /// and http://www.codeproject.com/KB/graphics/vector2d.aspx?msg=2927672
        /// </remarks>
        /// <param name="p">1st segment p</param>
        /// <param name="p2">1st segment p'</param>
        /// <param name="q">2nd segment q</param>
        /// <param name="q2">2nd segment q'</param>
        /// <param name="intersection">Point of intersection. Valid only if there's an actual intersection, otherwise
        /// the value returned is undefined and should not be relied upon. Be sure to check the returned boolean value.</param>
        /// <param name="considerOverlapAsIntersect">Flag indicating whether or not to just consider line overlaps as
        /// a form of "intersection".</param>
        /// <returns>Whether or not the two line segments intersect.</returns>
        public static bool LineSegementsIntersect(Vector p, Vector p2, Vector q, Vector q2, out Vector intersection,
            bool considerOverlapAsIntersect = false)
        {

            // An out parameter must be set on every return path, including the early false
            // returns.
            intersection = new Vector();

            var r = p2 - p;
            var s = q2 - q;
            // A zero rxs means parallel or collinear directions. Both of those cases return before
            // the divisions by rxs below.
            var rxs = r.Cross(s);
            // Zero together with a zero rxs means q lies on the line through p, so the segments
            // are collinear.
            var qpxr = (q - p).Cross(r);

            // If r x s = 0 and (q - p) x r = 0, then the two lines are collinear.
            if (rxs.IsZero() && qpxr.IsZero())
            {
                // 1. If either  0 ≤ (q - p) * r ≤ r * r or 0 ≤ (p - q) * s ≤ * s
                // then the two lines are overlapping,
                if (considerOverlapAsIntersect)
                    if ((0 <= (q - p) * r && (q - p) * r <= r * r) || (0 <= (p - q) * s && (p - q) * s <= s * s))
                        return true;

                // 2. If neither 0 ≤ (q - p) * r = r * r nor 0 ≤ (p - q) * s ≤ s * s
                // then the two lines are collinear but disjoint.
                // No need to implement this expression, as it follows from the expression above.
                return false;
            }

            // 3. If r x s = 0 and (q - p) x r != 0, then the two lines are parallel and non-intersecting.
            if (rxs.IsZero() && !qpxr.IsZero())
                return false;

            // t = (q - p) x s / (r x s)
            var t = (q - p).Cross(s) / rxs;

            // u = (q - p) x r / (r x s)

            var u = (q - p).Cross(r) / rxs;

            // 4. If r x s != 0 and 0 ≤ t ≤ 1 and 0 ≤ u ≤ 1
            // the two line segments meet at the point p + t r = q + u s.
            if (!rxs.IsZero() && (0 <= t && t <= 1) && (0 <= u && u <= 1))
            {
                // We can calculate the intersection point using either t or u.
                intersection = p + t * r;

                // An intersection was found.
                return true;
            }

            // 5. Otherwise, the two line segments are not parallel but do not intersect.
            return false;
        }
    }
}
