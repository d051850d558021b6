using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.EV;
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
    
        [Fact]
        public void TrainLessonNetworksTrainsEachStoredLessonsSymbols()
        {
            int course = new CourseServices().InsertCourse(new Course { CourseName = "Letters", Level = 1 });
            int standard = new StandardServices().InsertStandard(new Standard { StandardName = "Lesson 1" });
            var ut = new DatabaseUtils();
            DataTable dt = ut.GetDataTableForUpdate("Standard", "ID", standard);
            dt.Rows[0]["CourseID"] = course;
            ut.Update(dt);
            int symbol = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "L", StandardID = standard, CourseID = course, WindowsFontData = "Arial|L" });
            int n = 1;
            foreach (var corners in new[] { new float[] { 20, 10, 20, 100, 80, 100 }, new float[] { 22, 12, 21, 98, 84, 101 }, new float[] { 18, 8, 20, 103, 77, 99 } })
                new StandardDataServices().InsertStandardData(new StandardData { StandardID = standard, SymbolID = symbol, PixelMatrix = EvLogicTests.Matrix(EvLogicTests.Path(corners)), SampleNo = n++ });

            string workingDirectory = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "BririDor.Tests", Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                UiThread.Run(() =>
                {
                    using (var form = new MainForm())
                    {
                        CmsFormsTests.MenuEntry(form, "Train Lesson Networks").PerformClick();
                    }
                });
            }
            finally
            {
                Environment.CurrentDirectory = workingDirectory;
            }
            Symbol s = new SymbolServices().GetSymbol(symbol);
            Assert.True(s.IsPositionTrained && s.IsPercentageTrained);
            Assert.NotNull(s.WrittenAngleData);
        }
    }
}
