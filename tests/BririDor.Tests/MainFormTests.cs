using System.Linq;
using System.Windows.Forms;
using BririDor.CMS;
using Xunit;

namespace BririDor.Tests
{
    public class MainFormTests
    {
        public MainFormTests() { TestDatabase.Fresh(); }

        [Fact]
        public void AToolboxChoiceSetsTheToolAndADragDrawsIt()
        {
            UiThread.Run(() =>
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    ((Button)form.toolBoxLeft.Controls.Find("buttonEllipse", true)[0]).PerformClick();
                    Assert.Equal(DrawArea.DrawToolType.Ellipse, form.drawArea.ActiveTool);
                    DrawingTests.Drag(form.drawArea, 50, 50, 150, 120);
                    Assert.IsType<DrawEllipse>(form.drawArea.TheLayers[0].Graphics[0]);

                    form.toolBoxLeft.shapeComboBox.SelectedItem = DrawArea.DrawToolType.Hexagon;
                    Assert.Equal(DrawArea.DrawToolType.Hexagon, form.drawArea.ActiveTool);
                }
            });
        }

        [Fact]
        public void AFormsMenuEntryOpensItsForm()
        {
            UiThread.Run(() =>
            {
                using (var form = new MainForm())
                {
                    form.Show();
                    var forms = (ToolStripMenuItem)form.MainMenuStrip.Items[3];
                    forms.DropDownItems[0].PerformClick();
                    var opened = Application.OpenForms.OfType<frmAddQuestion>().Single();
                    Assert.Same(form, opened.Owner);
                    opened.Close();
                }
            });
        }
    }
}
