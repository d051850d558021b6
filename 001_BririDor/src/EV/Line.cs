/*
 * Holds a line segment as two mutable PointF endpoints. PointF is a struct, so SP and EP return
 * copies and must be reassigned whole.
 */
namespace BririDor.EV
{
    using System.Drawing;

    public class Line
    {
        private PointF _sp;
        private PointF _ep;

        public PointF SP
        {
            get { return _sp; }
            set { _sp = value; }
        }

        public PointF EP
        {
            get { return _ep; }
            set { _ep = value; }
        }

        public Line(PointF sp, PointF ep)
        {
            _sp = sp;
            _ep = ep;
        }
    }
}
