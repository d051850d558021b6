// Stands in for AForge.Imaging (AForge.NET image processing library): only Image.Clone, which
// copies a bitmap into a given pixel format.
using System.Drawing;
using System.Drawing.Imaging;

namespace AForge.Imaging
{
    public static class Image
    {
        public static Bitmap Clone(Bitmap source, PixelFormat format)
        {
            Bitmap copy = new Bitmap(source.Width, source.Height, format);
            using (Graphics g = Graphics.FromImage(copy))
            {
                g.DrawImage(source, new Rectangle(0, 0, source.Width, source.Height));
            }
            return copy;
        }
    }
}
