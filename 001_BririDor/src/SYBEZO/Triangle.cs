/*
 * Holds three PointF corners and an order number as public mutable fields.
 */
using System.Drawing;

namespace BririDor.SYBEZO
{
   internal  class Triangle
    {
       public PointF Point1;
       public  PointF Point2;
       public PointF Point3;
       public int OrderNo;
    }
}
