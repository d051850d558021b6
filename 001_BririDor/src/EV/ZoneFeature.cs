namespace BririDor.EV
{
    /// <summary>
    /// Pen statistics of one zone of a sample: distance and speed values and pen widths of the
    /// points falling in it. The minima start large so the first point sets them.
    /// </summary>
    public class ZoneFeature
    {
        public int ZoneNo;
        public int Count;
        public double TotalDistance;
        public double Time;
        public double MaxVelocity;
        public double MinVelocity = double.MaxValue;
        public double TotalWidth;
        public double AvgWidth;
        public double MaxWidth;
        public double MinWidth = double.MaxValue;
    }
}
