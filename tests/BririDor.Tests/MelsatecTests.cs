using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BririDor.MELSATEC;
using Xunit;

namespace BririDor.Tests
{
    public class MelsatecTests
    {
        static T Find<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        [Fact]
        public void CountingGameChecksTheSum()
        {
            UiThread.Run(() =>
            {
                var game = new ucCounting { Number1 = 7, Number2 = 5, SucessMsg = "right", FailMsg = "wrong" };
                var answer = Find<TextBox>(game, "txtTextBox1");
                var submit = Find<Button>(game, "btnSubmit");
                var msg = Find<Label>(game, "lblMsg");
                var check = Find<PictureBox>(game, "picCheckAnswer");

                answer.Text = "11";
                submit.PerformClick();
                Assert.Equal("wrong", msg.Text);
                Assert.Null(check.Image);

                answer.Text = "12";
                submit.PerformClick();
                Assert.Equal("right", msg.Text);
                Assert.NotNull(check.Image);
            });
        }
    
        [Fact]
        public void FractionActivityShadesTheClickedSlicesAndJudgesTheCount()
        {
            UiThread.Run(() =>
            {
                using (Form window = MainForm.FractionActivity(new Random(3)))
                {
                    var shape = (drawShape)window.Controls[0];
                    window.Show();
                    // The slices are laid out when the pie is painted.
                    shape.Refresh();
                    var click = typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
                    double slice = 2 * Math.PI / shape.Denominator;
                    // A point 70 pixels out in the middle of slice k of the 180-pixel pie at (10, 2).
                    Func<int, Point> inSlice = k => new Point((int)(100 + 70 * Math.Cos((k + 0.5) * slice)), (int)(92 + 70 * Math.Sin((k + 0.5) * slice)));
                    for (int k = 0; k < shape.Numerator; k++)
                        click.Invoke(shape, new object[] { new MouseEventArgs(MouseButtons.Left, 1, inSlice(k).X, inSlice(k).Y, 0) });
                    Assert.EndsWith("Welldone", window.Text);

                    using (var image = new Bitmap(shape.Width, shape.Height))
                    {
                        shape.DrawToBitmap(image, new Rectangle(Point.Empty, shape.Size));
                        for (int k = 0; k < shape.Denominator; k++)
                            Assert.Equal(k < shape.Numerator, image.GetPixel(inSlice(k).X, inSlice(k).Y).ToArgb() == Color.Blue.ToArgb());
                    }

                    click.Invoke(shape, new object[] { new MouseEventArgs(MouseButtons.Left, 1, inSlice(0).X, inSlice(0).Y, 0) });
                    Assert.EndsWith("Try again.", window.Text);
                }
                // The bars, like the pie, paint nothing before a fraction is set.
                using (var bars = new drawShape { ShapeIndex = 1 })
                using (var image = new Bitmap(bars.Width, bars.Height))
                    bars.DrawToBitmap(image, new Rectangle(Point.Empty, bars.Size));
            });
        }
    }
}
