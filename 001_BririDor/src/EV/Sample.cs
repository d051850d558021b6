/*
 * Collects strokes into a public list, in the order they are added, with no validation.
 */
using System.Collections.Generic;

namespace BririDor.EV
{
    public class Sample
    {
        public List<Stroke> strokelist=new List<Stroke>();

        public void AddSampleStroke(Stroke s)
        {            
            strokelist.Add( s);
        }
    }
}
