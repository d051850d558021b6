using System;
using System.Collections.Generic;
using System.Linq;

namespace BririDor.EV
{
    /// <summary>
    /// Extension to generaic List class to perform calculation in points included in a list
    /// </summary>
    public static class MyListExtensions
    {
        /// <summary>
        /// Overload for Mean function of list
        /// </summary>
        /// <param name="values">List of double values</param>
        /// <returns>Returns the mean value</returns>
        public static double Mean(this List<double> values)
        {
            // An empty list returns 0 instead of dividing by zero.
            return values.Count == 0 ? 0 : Mean(values, 0, values.Count);
        }
        /// <summary>
        /// Calculates the Mean of the list
        /// </summary>
        /// <param name="values">List of double values</param>
        /// <param name="start">Start index</param>
        /// <param name="end">Last index</param>
        /// <returns>Returns the mean value</returns>
        public static double Mean(this List<double> values, int start, int end)
        {
            double s = 0;
            for (int i = start; i < end; i++)
            {

                s += values[i];
            }
            // The end index is exclusive; if start equals end this is 0/0 and gives NaN.
            return s / (end - start);
        }
        /// <summary>
        /// Overload for Variance function of list
        /// </summary>
        /// <param name="values">List of double values</param>
        /// <returns>Returns the variance of the values in the list</returns>
        public static double Variance(this List<double> values)
        {
            // This overload has no empty check: for an empty list the mean is 0, but n is 0 and
            // the result is NaN.
            return Variance(values, values.Mean(), 0, values.Count);
        }
        /// <summary>
        /// Overload for Variance function of list
        /// </summary>
        /// <param name="values">List of double values</param>
        /// <param name="mean">Mean of the values in the list</param>
        /// <returns>Returns the variance of the values in the list</returns>
        public static double Variance(this List<double> values, double mean)
        {
            return Variance(values, mean, 0, values.Count);
        }
        /// <summary>
        /// Calculates the Variance of the list
        /// </summary>
        /// <param name="values">List of doubole values</param>
        /// <param name="mean">Mean of the double values</param>
        /// <param name="start">Start index</param>
        /// <param name="end">End index</param>
        /// <returns>Returns the variance of the values in the list</returns>
        public static double Variance(this List<double> values, double mean, int start, int end)
        {
            double s = 0;
            int i = 0;
            for (i = start; i < end; i++)
            {
                s += Math.Pow(values[i] - mean, 2);
            }
            // The range is end minus start, with end exclusive.
            int n = end - start;
            // A range starting at 0 is divided by n (population variance); any later start divides
            // by n - 1. Values 2 and 4 with mean 3 give s = 2 and a result of 1 from index 0.
            if (start > 0)
                n -= 1;
            return s / (n);
        }
        /// <summary>
        /// Overload for standard deviation of a list
        /// </summary>
        /// <param name="values">List of double values</param>
        /// <returns>Returns the standard deviation value</returns>
        public static double StandardDeviation(this List<double> values)
        {
            // An empty list returns 0; a ranged call with an empty range is not guarded.
            return values.Count == 0 ? 0 : StandardDeviation(values, 0, values.Count);
        }
        /// <summary>
        /// Calculates the standard deviation of the deviation of a list
        /// </summary>
        /// <param name="values">List of double values</param>
        /// <param name="start">Start index</param>
        /// <param name="end">End index</param>
        /// <returns>Returns the standard deviation value</returns>
        public static double StandardDeviation(this List<double> values, int start, int end)
        {
            double mean = values.Mean(start, end);
            double variance = values.Variance(mean, start, end);            
            return Math.Sqrt(variance);
        }
    }
}
