// Stands in for the AForge.NET core library (AForge.dll): only IntPoint, the integer point the
// project's blob hulls are made of.
namespace AForge
{
    public struct IntPoint
    {
        public int X;
        public int Y;

        public IntPoint(int x, int y)
        {
            X = x;
            Y = y;
        }
    }
}
