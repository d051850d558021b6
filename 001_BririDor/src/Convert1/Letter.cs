/*
 * Holds one character's image, colour, position and size; Draw paints LetterImge with its top-left
 * corner at PosX, PoxY on the given Graphics.
 */
using System.Drawing;

namespace BririDor.Convert1
{
    public class Letter
    {
        public float PosX;
        public float PoxY;
        public Image LetterImge;
        public string Character;
        public Color ColorOfLetter;
        public PointF StartPoint;
        public PointF EndPoint;
        public float Width;
        public float Height;

        public void Draw(System.Drawing.Graphics g)
        {
            g.DrawImage(LetterImge, new PointF(PosX,PoxY ));
        }
    }

}
