using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BririDor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainOpensTheWhiteboardWindow()
        {
            UiThread.Run(() =>
            {
                MainForm shown = null;
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    shown = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                    if (shown == null) return;
                    timer.Stop();
                    shown.Close();
                };
                timer.Start();
                typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                Assert.NotNull(shown);
                Assert.Equal("BririDor", shown.Text);
            });
        }
    }
}
