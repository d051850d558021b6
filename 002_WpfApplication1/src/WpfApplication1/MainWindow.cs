using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging; //<=== We need this namespace to use the image encoder
using System.Globalization;

namespace WpfApplication1
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void Grid_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (FontFamily en1 in Fonts.SystemFontFamilies)
            {
                comboBox1.Items.Add(en1.Source);
            }
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Canvas myCanvas = new Canvas();
            myCanvas.Width = 180;
            myCanvas.Height = 180;

            TextBlock textB = new TextBlock();
            textB.Foreground = new SolidColorBrush(Colors.Red);
            textB.Text = "g";
            textB.VerticalAlignment = VerticalAlignment.Bottom;
            textB.TextAlignment = TextAlignment.Center;
            textB.Background = new SolidColorBrush(Colors.Green);
            textB.FontSize = 110;
            // An empty combo box selection yields an empty family name passed to FontFamily.
            textB.FontFamily = new FontFamily(comboBox1.Text);

            myCanvas.Children.Add(textB);

            textB.Width = 180;
            textB.Height = 180;

            // Each click adds another canvas to the grid, so earlier renders stay in the window.
            gd.Children.Add(myCanvas);

            myCanvas.Background = Brushes.White;

            // Layout must run after the canvas joins the visual tree so the TextBlock gets its
            // size before rendering.
            myCanvas.UpdateLayout();

            // Initialize the Canvas, it has a special Measure/Arrange method
            Canvas c = myCanvas;
            // Measure and Arrange give the canvas an ActualWidth and ActualHeight of 180 each;
            // without them both stay 0 and the bitmap below cannot be created.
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
            using (FileStream fs = new FileStream("kam.jpg", FileMode.Create))
            {
                encoder.Save(fs);
            }
            // Clearing these locals releases nothing early; the objects are collected once
            // unreferenced either way.
            encoder = null;
            rtb = null;

            // The file is written to the working directory and replaced on each click.
            return;
        }

        /// <summary>
        /// Measures the candidate string laid out right to left in the TextBlock's typeface and
        /// size.
        /// </summary>
        private Size MeasureString(string candidate, TextBlock textBlock)
        {
            var formattedText = new FormattedText(
                candidate,
                System.Globalization.CultureInfo.CurrentUICulture,
                FlowDirection.RightToLeft,
                new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch),
                textBlock.FontSize,
                Brushes.Black);

            return new Size(formattedText.Width, formattedText.Height);
        }


        /// <summary>
        /// Drawn under the window content on every render pass; MaxTextWidth 300 wraps lines and
        /// MaxTextHeight 240 cuts off text past that height.
        /// </summary>
        protected override void OnRender(DrawingContext drawingContext)
        {
            string textString = "Lorem ipsum dolor sit amet, consectetur adipisicing elit, sed do eiusmod tempor";

            FormattedText text = new FormattedText(
                textString,
                CultureInfo.GetCultureInfo("en-us"),
                FlowDirection.LeftToRight,
                new Typeface("Verdana"),
                32,
                Brushes.Black);

            text.MaxTextWidth = 300;
            text.MaxTextHeight = 240;

            // Apply some formatting and styling to the text.

            // Set a larger font size for the first 5 characters.
            text.SetFontSize(48, 0, 5);

            // Use a bold font weight for 11 characters starting at character 6.
            text.SetFontWeight(FontWeights.Bold, 6, 11);

            // Use a linear gradient brush for the same 11 characters.
            text.SetForegroundBrush(
                new LinearGradientBrush(
                    Colors.Orange,
                    Colors.Teal,
                    90.0),
                6, 11);

            // Use an Italic font style for 28 characters starting at character 28.
            text.SetFontStyle(FontStyles.Italic, 28, 28);

            // Draw the formatted text string to the DrawingContext of the control.
            drawingContext.DrawText(text, new Point(10, 0));
        }
    }
}
