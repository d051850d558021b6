/*
 * Builds one handwritten sample from a set of stroke strings and summarises it. Each string
 * becomes a Stroke, one bounding rectangle is computed over all strokes, and every stroke is
 * initialised against that shared rectangle so their measures share one scale. It then records
 * each stroke's length and direction-change count, the total of those counts, the start zone of
 * the first stroke and the end zone of the last.
 */
using BririDor.EV;
using System.Collections.Generic;
using System.Drawing;

namespace BririDor.NumberLogic
{
    public class Sample
    {
        public List<Stroke> StrokeList;
        public RectangleF boundaryRect;

        public int NoOfStrokes;

        public float[] StrokeLenght;
        public float[] AngleChgCount;

        public Utils.DrawingZone StartAtDrawZone;
        public Utils.DrawingZone EndAtDrawZone;

        public float TotalAngCount;

        public Sample(string[] _strokeList)
        {
            StrokeList = new List<Stroke>();
            foreach (string st in _strokeList)
            {
                StrokeList.Add(new Stroke(st));
            }

            // The shared rectangle must exist before Init, since each stroke scales its length,
            // offsets and distances by it.
            boundaryRect = Utils.GetBoundaryRectangle(StrokeList);
            foreach (Stroke s in StrokeList)
            {
                s.Init(boundaryRect);
            }
            NoOfStrokes = StrokeList.Count;
            SetParameters();
        }                 

        void MakeStrokeLeghthAngList()
        {
            StrokeLenght = new float[StrokeList.Count];
            AngleChgCount = new float[StrokeList.Count];
            for (int i = 0; i < StrokeList.Count; i++)
            {
                StrokeLenght[i] = StrokeList[i].length;
                AngleChgCount[i] = StrokeList[i].HoriAngChanges + StrokeList[i].VertiAngChanges;
                // TotalAngCount only grows from its default of 0, and SetParameters runs once from
                // the constructor, so it equals the sum of AngleChgCount.
                TotalAngCount = TotalAngCount + AngleChgCount[i];
            }
        }

        void SetStartEndZones()
        {
            // With no strokes, both zones keep their default enum value.
            if (StrokeList.Count > 0)
            {
                Stroke startStroke = StrokeList[0];
                Stroke endStroke = StrokeList[StrokeList.Count - 1];
                StartAtDrawZone = startStroke.StartAtDrawZone;
                EndAtDrawZone = endStroke.EndAtDrawZone;
            }
        }

        void SetParameters()
        {
            MakeStrokeLeghthAngList();
            SetStartEndZones();
        }
    }
}
