using System.Collections.Generic;
using System.Drawing;
using AForge;

namespace BririDor.EV
{
    /// <summary>
    /// Finds the blobs (8-connected groups of ink pixels, i.e. not near-white and not transparent)
    /// of a bitmap. For i from 1 to the count BlobCalculate returns, hulls[i] is blob i's convex
    /// hull, ordered so that ECManager's trapezoid sum gives a positive area, and area[i] its pixel
    /// count.
    /// </summary>
    public class BlobManager
    {
        public List<IntPoint>[] hulls = new List<IntPoint>[1];
        public int[] area = new int[1];

        public int BlobCalculate(Bitmap image)
        {
            int w = image.Width, h = image.Height;
            bool[,] ink = new bool[w, h];
            for (int x = 0; x < w; x++)
                for (int y = 0; y < h; y++)
                {
                    Color c = image.GetPixel(x, y);
                    ink[x, y] = c.A > 127 && c.R + c.G + c.B < 600;
                }
            List<List<IntPoint>> blobs = new List<List<IntPoint>>();
            for (int x = 0; x < w; x++)
                for (int y = 0; y < h; y++)
                {
                    if (!ink[x, y])
                        continue;
                    List<IntPoint> blob = new List<IntPoint>();
                    Stack<IntPoint> open = new Stack<IntPoint>();
                    open.Push(new IntPoint(x, y));
                    ink[x, y] = false;
                    while (open.Count > 0)
                    {
                        IntPoint p = open.Pop();
                        blob.Add(p);
                        for (int dx = -1; dx <= 1; dx++)
                            for (int dy = -1; dy <= 1; dy++)
                            {
                                int nx = p.X + dx, ny = p.Y + dy;
                                if (nx >= 0 && ny >= 0 && nx < w && ny < h && ink[nx, ny])
                                {
                                    ink[nx, ny] = false;
                                    open.Push(new IntPoint(nx, ny));
                                }
                            }
                    }
                    blobs.Add(blob);
                }
            hulls = new List<IntPoint>[blobs.Count + 1];
            area = new int[blobs.Count + 1];
            for (int i = 0; i < blobs.Count; i++)
            {
                area[i + 1] = blobs[i].Count;
                hulls[i + 1] = ConvexHull(blobs[i]);
            }
            return blobs.Count;
        }

        /// <summary>Monotone chain: lower then upper hull, reversed at the end.</summary>
        private static List<IntPoint> ConvexHull(List<IntPoint> points)
        {
            if (points.Count < 3)
                return points;
            points.Sort((a, b) => a.X != b.X ? a.X.CompareTo(b.X) : a.Y.CompareTo(b.Y));
            List<IntPoint> hull = new List<IntPoint>();
            for (int pass = 0; pass < 2; pass++)
            {
                int start = hull.Count;
                for (int k = 0; k < points.Count; k++)
                {
                    IntPoint p = points[pass == 0 ? k : points.Count - 1 - k];
                    while (hull.Count >= start + 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
                        hull.RemoveAt(hull.Count - 1);
                    hull.Add(p);
                }
                hull.RemoveAt(hull.Count - 1);
            }
            hull.Reverse();
            return hull;
        }

        private static long Cross(IntPoint o, IntPoint a, IntPoint b)
        {
            return (long)(a.X - o.X) * (b.Y - o.Y) - (long)(a.Y - o.Y) * (b.X - o.X);
        }
    }
}
