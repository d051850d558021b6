using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.EV;
using Xunit;

namespace BririDor.Tests
{
    // The writing pad, not the whiteboard's BririDor.DrawArea.
    using DrawArea = BririDor.EV.DrawArea;

    /// <summary>Recording samples of a symbol in frmEVMain ("Prepare Samples for the Standard") with the mouse.</summary>
    public class EvPadTests
    {
        readonly int standardId, symbolId;

        public EvPadTests()
        {
            TestDatabase.Fresh();
            int course = new CourseServices().InsertCourse(new Course { CourseName = "Letters", IsActiveAsTeacher = true, Level = 1 });
            standardId = new StandardServices().InsertStandard(new Standard { StandardName = "Lesson 1" });
            // Standard has no member for its course: the lesson joins the course through its row.
            var ut = new DatabaseUtils();
            DataTable dt = ut.GetDataTableForUpdate("Standard", "ID", standardId);
            dt.Rows[0]["CourseID"] = course;
            dt.Rows[0]["LessonType"] = 0;
            ut.Update(dt);
            symbolId = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "T", StandardID = standardId, CourseID = course, WindowsFontData = "Arial|T" });
        }

        static void Mouse(Control c, string handler, float x, float y)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0) });
        }

        /// <summary>Writes one stroke through the corners on the pad with mouse events.</summary>
        internal static void Write(DrawArea pad, params float[] corners)
        {
            var points = EvLogicTests.Path(corners);
            Mouse(pad, "OnMouseDown", points[0].X, points[0].Y);
            foreach (PointF p in points.Skip(1))
                Mouse(pad, "OnMouseMove", p.X, p.Y);
            Mouse(pad, "OnMouseUp", points.Last().X, points.Last().Y);
        }

        /// <summary>Writes a T whose bar starts at x and confirms it as a sample.</summary>
        static void SaveT(frmEVMain form, float x)
        {
            DrawArea pad = Private.Field<DrawArea>(form, "drawArea");
            Write(pad, x, 10, 90, 10);
            Write(pad, 50, 10, 50, 100);
            Private.Field<Button>(form, "btnConfirm").PerformClick();
        }

        static void CellClick(frmEVMain form, int column, int row)
        {
            typeof(frmEVMain).GetMethod("dataGridView1_CellClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { null, new DataGridViewCellEventArgs(column, row) });
        }

        static void OnForm(Action<frmEVMain> body)
        {
            UiThread.Run(() =>
            {
                var form = new frmEVMain(false);
                form.Show();
                Application.DoEvents();
                try { body(form); }
                finally { form.Close(); }
            });
        }

        static int Frames(byte[] animation)
        {
            using (Image gif = Image.FromStream(new MemoryStream(animation)))
                return gif.GetFrameCount(FrameDimension.Time);
        }

        StandardData[] Samples()
        {
            return new StandardDataServices().GetAllStandardData(standardId, symbolId);
        }

        [Fact]
        public void WrittenStrokesAreStoredAsASampleAndItsAnimationHasAFramePerCapture()
        {
            OnForm(form =>
            {
                DrawArea pad = Private.Field<DrawArea>(form, "drawArea");
                Write(pad, 10, 10, 90, 10);
                Write(pad, 50, 10, 50, 100);
                int frames = pad.imageList.Count;
                Private.Field<Button>(form, "btnConfirm").PerformClick();

                StandardData sd = Assert.Single(Samples());
                Assert.Equal(2, sd.StrokeCount);
                Assert.Equal(1, sd.SampleNo);
                Assert.StartsWith("10,10,4,0,", sd.PixelMatrix);
                Assert.Equal(2, sd.PixelMatrix.Split('|').Length);
                Assert.Empty(pad.GraphicsList);
                Symbol s = new SymbolServices().GetSymbol(symbolId);
                Assert.Equal(sd.PixelMatrix, s.PixelData);
                Assert.True(frames > 2);
                Assert.Equal(frames, Frames(s.AnimatedImage));
            });
        }

        [Fact]
        public void TheNextSymbolsAnimationHoldsOnlyItsOwnFrames()
        {
            var symbols = new SymbolServices();
            Symbol t = symbols.GetSymbol(symbolId);
            int l = symbols.InsertSymbol(new Symbol { SymbolName = "L", StandardID = standardId, CourseID = t.CourseID, WindowsFontData = "Arial|L" });
            OnForm(form =>
            {
                SaveT(form, 10);
                byte[] tFrames = symbols.GetSymbol(symbolId).AnimatedImage;
                SaveT(form, 20);
                SaveT(form, 30);
                Private.Field<Button>(form, "btnTrain").PerformClick();
                // L written with T's first strokes has as many frames as T's animation.
                SaveT(form, 10);
                Assert.Equal(Frames(symbols.GetSymbol(symbolId).AnimatedImage), Frames(symbols.GetSymbol(l).AnimatedImage));
                Assert.Equal(tFrames, symbols.GetSymbol(symbolId).AnimatedImage);
            });
        }

        [Fact]
        public void ALongStrokeWrittenWhileTheAnimationIsCapturedKeepsAllItsPoints()
        {
            OnForm(form =>
            {
                DrawArea pad = Private.Field<DrawArea>(form, "drawArea");
                Assert.True(pad.IsCaptureAnimation);
                Write(pad, 10, 10, 90, 10, 90, 90, 10, 90);
                Private.Field<Button>(form, "btnConfirm").PerformClick();
                Assert.Equal(31, Assert.Single(Samples()).PixelMatrix.Split(';').Length);
            });
        }

        [Fact]
        public void AStoredSampleIsDrawnBackFromTheList()
        {
            OnForm(form =>
            {
                SaveT(form, 10);
                CellClick(form, 3, 0);
                DrawArea pad = Private.Field<DrawArea>(form, "drawArea");
                Assert.Equal(2, pad.GraphicsList.Count);
                Assert.Equal(new PointF(10, 10), ((PointMatrixStroke)pad.GraphicsList[0]).pointArray[0]);
                Assert.True(pad.IsDisableDraw);
            });
        }

        [Fact]
        public void ACrossingChosenOnAStoredSampleIsKeptWithIt()
        {
            OnForm(form =>
            {
                DrawArea pad = Private.Field<DrawArea>(form, "drawArea");
                Write(pad, 10, 50, 90, 50);
                Write(pad, 50, 10, 50, 100);
                Private.Field<Button>(form, "btnConfirm").PerformClick();
                CellClick(form, 3, 0);
                Private.Field<Button>(form, "btnCheckStandard").PerformClick();
                DrawArea check = Private.Field<DrawArea>(form, "drawAreaCheckSeg");
                CirclIntercept crossing = check.IntereptCircleList.First();
                // A crossing mark answers clicks once it is painted.
                check.Refresh();
                // Answer the crossing question with its first choice.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.OfType<frmInterceptOption>().ToList())
                    {
                        timer.Stop();
                        open.AcceptButton.PerformClick();
                    }
                };
                timer.Start();
                Mouse(check, "OnMouseDown", crossing.CenterX, crossing.CenterY);
                Assert.Equal("|1,2," + (int)crossing.CenterX + "," + (int)crossing.CenterY + ",1", Assert.Single(Samples()).InterceptData);
            });
        }

        [Fact]
        public void ANumbersLineListOffersItsOwnZoneLines()
        {
            var symbols = new SymbolServices();
            string one = "60,50,4,0,0;75,35,4,21,100;75,140,4,105,100";
            int[] numbers = new[] { 1, 2 }.Select(n => symbols.InsertSymbol(new Symbol { SymbolName = n.ToString(), StandardID = standardId, MainType = Symbol.SymbolType.Number, AnimatedDelay = 200, PixelData = one })).ToArray();
            var ut = new DatabaseUtils();
            foreach (string y in new[] { "40", "140" })
            {
                DataTable dt = ut.GetDataTableForInsert("ZoneLine");
                new ZoneLine { SymbolID = numbers[0], StartPoint = "0," + y, Direction = ZoneLine.LineDirection.Horizontal, ImageType = ZoneLine.ImageType1.Number }.FillDataTableForInsert(dt);
                ut.Insert(dt, "ID");
            }
            OnForm(form =>
            {
                ComboBox symbol = Private.Field<ComboBox>(form, "cmbSymbol");
                ComboBox lines = Private.Field<ComboBox>(Private.Field<BririDor.SYBEZO.NumberTracing>(form, "nt"), "cmbSelectLine");
                symbol.SelectedValue = numbers[0];
                Assert.Equal(new[] { "Horizontal Line-1", "Horizontal Line-2" }, lines.Items.Cast<string>());
                symbol.SelectedValue = numbers[1];
                Assert.Empty(lines.Items);
            });
        }

        [Fact]
        public void DeletingTheFirstSampleRenumbersTheOthersAndMakesTheNextTheReference()
        {
            OnForm(form =>
            {
                SaveT(form, 10);
                SaveT(form, 20);
                SaveT(form, 30);
                // Answer the delete question with Yes.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        foreach (Button b in open.Controls.OfType<Button>().Where(b => b.Text == "Yes"))
                        {
                            timer.Stop();
                            b.PerformClick();
                        }
                };
                timer.Start();
                CellClick(form, 4, 0);
                StandardData[] left = Samples();
                Assert.Equal(new[] { 1, 2 }, left.Select(d => d.SampleNo));
                Assert.StartsWith("20,10,", left[0].PixelMatrix);
                Assert.Equal(left[0].PixelMatrix, new SymbolServices().GetSymbol(symbolId).PixelData);
            });
        }

        [Fact]
        public void ASampleReviewedFromTheLeftPadLeavesASymbolTheLessonWindowOpensWith()
        {
            UiThread.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    CmsFormsTests.MenuEntry(main, "Prepare Samples for the Standard").PerformClick();
                    frmEVMain form = Application.OpenForms.OfType<frmEVMain>().Single();
                    Write(Private.Field<DrawArea>(form, "drawArea1"), 10, 10, 90, 10);
                    Private.Field<Button>(form, "btnConfirm1").PerformClick();
                    Private.Field<Button>(form, "btnConfirm").PerformClick();
                    Assert.Single(Samples());
                    form.Close();
                    CmsFormsTests.MenuEntry(main, "Lessons and Evaluation (Teacher)").PerformClick();
                    Assert.Single(Application.OpenForms.OfType<frmEvaluate>()).Close();
                }
            });
        }
    }
}
