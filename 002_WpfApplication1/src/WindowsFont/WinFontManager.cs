using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging; //<=== We need this namespace to use the image encoder
using System.IO;

namespace WindowsFont
{
    public class WinFontManager
    {
        public List<string> GetFontList()
        {
            List<string> fonts = new List<string>();

            foreach (FontFamily font in Fonts.SystemFontFamilies)
            {
                fonts.Add(font.Source);
            }
            return fonts;
        }

        /// <summary>
        /// Writes a 180 by 180 JPEG to filename, replacing any existing file; an outline is drawn
        /// when OutLineText is true.
        /// </summary>
        public void CreateImage(string charater, string fontType, string filename, bool OutLineText, int fontSize)
        {
            Canvas myCanvas = new Canvas();
            myCanvas.Width = 180;
            myCanvas.Height = 180;


            // The glyph is drawn through a background DrawingBrush, so it is stretched to fill the
            // 180 by 180 canvas rather than kept at its point size.
            if (OutLineText)
                myCanvas.Background = new DrawingBrush(DrawMyTextOutLine(charater, fontType, fontSize));
            else
                myCanvas.Background = new DrawingBrush(DrawMyText(charater, fontType, fontSize));

            // Initialize the Canvas, it has a special Measure/Arrange method
            Canvas c = myCanvas;
            // Without Measure and Arrange the canvas has no ActualWidth or ActualHeight, and a
            // zero-size RenderTargetBitmap cannot be created.
            c.Measure(new Size((int)c.Width, (int)c.Height));
            c.Arrange(new Rect(new Size((int)c.Width, (int)c.Height)));

            int h = (int)(c.ActualHeight);
            int w = (int)(c.ActualWidth);

            // Create the Bitmap where we will render the Canvas
            RenderTargetBitmap rtb = new RenderTargetBitmap(w, h, 96d, 96d, PixelFormats.Pbgra32);

            // Render the Canvas on the Bitmap
            rtb.Render(myCanvas);

            // Create the Encoder
            JpegBitmapEncoder encoder = new JpegBitmapEncoder();

            // Add the Bitmap to a BitmapFrame, that will be added to the Frames collection of the Encoder
            encoder.Frames.Add(BitmapFrame.Create(rtb));

            // Save the Bitmap
            using (FileStream fs = new FileStream(filename, FileMode.Create))
            {
                encoder.Save(fs);
            }

            encoder = null;
            rtb = null;


        }
        //Everything in this method is just simple drawing with DrawingContext class.
        private Drawing DrawMyText(string textString, string font, int size)
        {
            DrawingGroup group = new DrawingGroup(); //Container for Geometry class
            using (DrawingContext ctx = group.Open())
            {

                FormattedText text = new FormattedText(
                textString,
                CultureInfo.GetCultureInfo("en-us"),
                FlowDirection.LeftToRight,
                  new Typeface(font),
                size,
                Brushes.Black);

                // The 20 unit left offset plus 30 extra units on the right leave a margin around
                // the glyph; for text 60 wide the white box is 110 wide.
                Geometry textGeometry = text.BuildGeometry(new Point(20, 0));

                // This rectangle sets the drawing bounds that the brush scales, so its size
                // decides the glyph margins in the image.
                Rect rectIcon = new Rect(new Size(text.Width + 50, text.Height + 5));

                
                ctx.DrawRectangle(Brushes.White, null, rectIcon);
                // A thin 0.05 black pen adds hardly any width to the filled glyph.
                ctx.DrawGeometry(Brushes.Black, new Pen(Brushes.Black, .05), textGeometry);
                return group;
            }
        }

        private Drawing DrawMyTextOutLine(string textString, string font, int size)
        {
            DrawingGroup group = new DrawingGroup(); //Container for Geometry class
            using (DrawingContext ctx = group.Open())
            {

                FormattedText text = new FormattedText(
                textString,
                CultureInfo.GetCultureInfo("en-us"),
                FlowDirection.LeftToRight,
                  new Typeface(font),
                size,
                Brushes.Black);

                Geometry textGeometry = text.BuildGeometry(new Point(20, 0));

                Rect rectIcon = new Rect(new Size(text.Width+50, text.Height + 5));


                ctx.DrawRectangle(Brushes.White, null, rectIcon);
                // A white fill inside the glyph with a red 0.5 pen leaves only the outline
                // visible.
                ctx.DrawGeometry(Brushes.White, new Pen(Brushes.Red, .5), textGeometry);
                return group;
            }
        }

    }
}
