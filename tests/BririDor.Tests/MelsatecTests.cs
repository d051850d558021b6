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
    }
}
