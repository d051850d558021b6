/*
 * Treats a double as zero when its magnitude is below 1e-10.
 */
using System;

namespace BririDor.EV
{
    public static class Extensions
    {
        private const double Epsilon = 1e-10;
        public static bool IsZero(this double d)
        {
            return Math.Abs(d) < Epsilon;
        }
    }
}
