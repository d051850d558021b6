using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.EV;
using BririDor.SYBEZO;
using Xunit;
using static BririDor.Tests.EvPadTests;
using static BririDor.Tests.Private;

namespace BririDor.Tests
{
    using DrawArea = BririDor.EV.DrawArea;

    /// <summary>The learner's lesson window (frmEvaluate): evaluated writing, practice pads, lesson images.</summary>
    public class EvaluateTests : IDisposable
    {
        readonly string workingDirectory = Environment.CurrentDirectory, dir;
        readonly int course, lesson1, lesson2, symbolId, symbolM;

        public EvaluateTests()
        {
            TestDatabase.Fresh();
            dir = Path.Combine(Path.GetTempPath(), "BririDor.Tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Training writes its .nn files in the working directory.
            Environment.CurrentDirectory = dir;
            course = new CourseServices().InsertCourse(new Course { CourseName = "Letters", IsActiveAsTeacher = true, Level = 1 });
            lesson1 = Lesson("Lesson 1", 1, course);
            lesson2 = Lesson("Lesson 2", 2, course);
            symbolId = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "L", StandardID = lesson1, CourseID = course, WindowsFontData = "Arial|L" });
            symbolM = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "M", StandardID = lesson2, CourseID = course, WindowsFontData = "Arial|M" });
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = workingDirectory;
        }

        static int Lesson(string name, int order, int course)
        {
            int id = new StandardServices().InsertStandard(new Standard { StandardName = name });
            // Standard has no member for its course: the lesson joins the course through its row.
            var ut = new DatabaseUtils();
            DataTable dt = ut.GetDataTableForUpdate("Standard", "ID", id);
            dt.Rows[0]["CourseID"] = course;
            dt.Rows[0]["LessonType"] = 0;
            dt.Rows[0]["OrderNo"] = order;
            ut.Update(dt);
            return id;
        }

        /// <summary>Stores three written samples of one L-shaped stroke for the symbol.</summary>
        static void Samples(int lesson, int symbol)
        {
            int n = 1;
            foreach (string s in new[] { EvLogicTests.Matrix(EvLogicTests.Path(20, 10, 20, 100, 80, 100)), EvLogicTests.Matrix(EvLogicTests.Path(22, 12, 21, 98, 84, 101)), EvLogicTests.Matrix(EvLogicTests.Path(18, 8, 20, 103, 77, 99)) })
                new StandardDataServices().InsertStandardData(new StandardData { StandardID = lesson, SymbolID = symbol, PixelMatrix = s, SampleNo = n++ });
        }

        /// <summary>Stores the samples and trains the lesson's position, shape and angle networks on them.</summary>
        static void TrainedSamples(int lesson, int symbol)
        {
            Samples(lesson, symbol);
            string failed;
            new TrainNetworkAForge().TrainNetPosition(lesson, out failed);
            new TrainNetworkAForge().TrainNetPercentage(lesson, out failed);
            new ECManager().TrainNetWritingAngle(lesson, out failed);
        }

        /// <summary>Runs body on the lesson window the last of the Forms menu entries opens.</summary>
        static void FromMenu(Action<frmEvaluate> body, params string[] entries)
        {
            UiThread.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    foreach (string entry in entries)
                        CmsFormsTests.MenuEntry(main, entry).PerformClick();
                    frmEvaluate form = Application.OpenForms.OfType<frmEvaluate>().Single();
                    try { body(form); }
                    finally { form.Close(); }
                }
            });
        }

        /// <summary>
        /// Answers the dialogs the form opens while body runs: a file dialog gets the file name and
        /// its accept button, a question Yes, a message OK; every dialog seen is handed to seen first.
        /// </summary>
        static void Answering(string fileName, Action<Form> seen, Action body)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    seen(open);
                    var buttons = Controls(open).OfType<Button>().ToDictionary(b => b.Text.Replace("&", ""));
                    if (buttons.ContainsKey("Save") || buttons.ContainsKey("Open"))
                    {
                        Controls(open).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = fileName;
                        buttons[buttons.ContainsKey("Save") ? "Save" : "Open"].PerformClick();
                    }
                    else
                        buttons[buttons.ContainsKey("Yes") ? "Yes" : "OK"].PerformClick();
                }
            };
            timer.Start();
            try { body(); }
            finally { timer.Stop(); }
        }

        static IEnumerable<Control> Controls(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                    yield return grandChild;
            }
        }

        static void OnForm(bool isStudent, Action<frmEvaluate> body)
        {
            UiThread.Run(() =>
            {
                var form = new frmEvaluate(isStudent);
                form.Show();
                Application.DoEvents();
                try { body(form); }
                finally { form.Close(); }
            });
        }

        static void Select(frmEvaluate form, string tab)
        {
            Field<TabControl>(form, "tabControl1").SelectedTab = Field<TabPage>(form, tab);
            Application.DoEvents();
        }

        [Fact]
        public void AWrittenSymbolIsScoredByTheTrainedNetworksAndTheStrokeChecks()
        {
            TrainedSamples(lesson1, symbolId);

            var shown = new List<string>();
            OnForm(true, form =>
            {
                Select(form, "tabPage3");
                DrawArea pad = Field<DrawArea>(form, "drawArea");
                foreach (float[] writing in new[] { new float[] { 21, 11, 20, 99, 82, 100 }, new float[] { 10, 60, 120, 62 } })
                {
                    Field<Button>(form, "btnUndo").PerformClick();
                    Write(pad, writing);
                    Answering(null, d => shown.Add(string.Join("/", Controls(d).OfType<Label>().Select(l => l.Text))), () => Field<Button>(form, "btnConfirm").PerformClick());
                    Symbol sym = new SymbolServices().GetSymbol(symbolId);
                    // The score again from the same writing, straight from the networks and the stroke check.
                    double total = (new TrainNetworkAForge().ComputePercentage(sym.DrawSample, symbolId) + new TrainNetworkAForge().ComputePosition(sym.DrawSample, symbolId)
                        + new ECManager().ComputeWritingAngle(sym.DrawSample, symbolId)) / 3 * 100;
                    string msg;
                    var sr = new SymbolResult();
                    new ECManager().ValidateStrokePass1(sym.DrawSample, symbolId, sr, out msg);
                    total = (Math.Min(total, 100) + sr.TotalSegScore) / 2;
                    Assert.StartsWith("Your overall score is " + total.ToString("N0") + "%", shown.Last());
                    Assert.Contains("Position: " + (new TrainNetworkAForge().ComputePosition(sym.DrawSample, symbolId) * 100).ToString("N0") + "%", shown.Last());
                    Assert.StartsWith("Your overall score is " + total.ToString("N0") + "%", sym.Feedback);
                }
            });
            Assert.Equal(2, shown.Count);
            Assert.NotEqual(shown[0], shown[1]);
        }

        [Fact]
        public void AfterAScoreTheLessonChosenWithTheMouseIsTheOneScored()
        {
            Samples(lesson1, symbolId);
            Samples(lesson2, symbolM);
            FromMenu(form =>
            {
                Select(form, "tabPage3");
                ComboBox lessons = Field<ComboBox>(form, "cmbStandard");
                foreach (int lesson in new[] { lesson1, lesson2 })
                {
                    // A pick with the mouse selects the combo, then the item; the second comes after
                    // the first score's dialog.
                    lessons.Select();
                    lessons.SelectedValue = lesson;
                    Write(Field<DrawArea>(form, "drawArea"), 21, 11, 20, 99, 82, 100);
                    Answering(null, d => { }, () => Field<Button>(form, "btnConfirm").PerformClick());
                }
            }, "Train Lesson Networks", "Lessons and Evaluation (Learner)");
            Assert.NotEmpty(new SymbolServices().GetSymbol(symbolM).Feedback);
        }

        [Fact]
        public void AFontMadeSymbolIsScoredFromTheWritingOnThePad()
        {
            TrainedSamples(lesson1, symbolId);
            var symbols = new SymbolServices();
            Symbol sym = symbols.GetSymbol(symbolId);
            sym.IsCreatedImageFromFont = true;
            symbols.UpdateSymbol(sym);
            OnForm(true, form =>
            {
                Select(form, "tabPage3");
                DrawArea pad = Field<DrawArea>(form, "drawArea1");
                foreach (float[] writing in new[] { new float[] { 21, 11, 20, 99, 82, 100 }, new float[] { 25, 15, 24, 95, 70, 96 } })
                {
                    Write(pad, writing);
                    string matrix = Utils.PreparePointMatrix(pad);
                    Answering(null, d => { }, () => Field<Button>(form, "button2").PerformClick());
                    Assert.Equal(matrix, symbols.GetSymbol(symbolId).DrawSample);
                }
            });
        }

        [Fact]
        public void TheSlideArrowsKeepToTheSlidesOfTheChosenLesson()
        {
            var slides = new StandardPPTServices();
            using (var b = new Bitmap(8, 6))
            using (var png = new MemoryStream())
            {
                b.Save(png, ImageFormat.Png);
                for (int i = 0; i < 3; i++)
                    slides.InsertStandardPPT(new StandardPPT { StandardID = lesson1, ImagePPT = png.ToArray(), Type = StandardPPT.ContentType.Lesson });
            }
            OnForm(false, form =>
            {
                ComboBox lessons = Field<ComboBox>(form, "cmbLessonTab1");
                Button next = Field<Button>(form, "btnMoveNext"), prev = Field<Button>(form, "btnMovePrev");
                foreach (string leave in new[] { "lesson", "delete" })
                {
                    lessons.Focus();
                    lessons.SelectedValue = lesson1;
                    next.PerformClick();
                    next.PerformClick();
                    Assert.Equal("Page 3 of 3 Pages", Field<Label>(form, "lblPPTNo").Text);
                    // Leaving the slides for a lesson without any, or deleting them, leaves nothing to go back to.
                    if (leave == "lesson")
                    {
                        lessons.Focus();
                        lessons.SelectedValue = lesson2;
                    }
                    else
                        Answering(null, d => { }, () => Field<Button>(form, "btnDeletePPT").PerformClick());
                    prev.PerformClick();
                    Assert.Equal("", Field<Label>(form, "lblPPTNo").Text);
                }
                Assert.Empty(slides.GetAllStandardPPT(lesson1, StandardPPT.ContentType.Lesson));
            });
        }

        [Fact]
        public void TheNumbersTabEvaluatesTheNumberItShowsFirst()
        {
            int numbers = new CourseServices().InsertCourse(new Course { CourseName = "Numbers", IsActiveAsTeacher = true, Level = 2 });
            int lesson = Lesson("Numbers 1", 1, numbers);
            string one = EvLogicTests.Matrix(EvLogicTests.Path(40, 50, 75, 20, 75, 160));
            int number = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "1", StandardID = lesson, CourseID = numbers, MainType = Symbol.SymbolType.Number, DrawSample = "TN", AnimatedDelay = 200, PixelData = one });
            new StandardDataServices().InsertStandardData(new StandardData { StandardID = lesson, SymbolID = number, PixelMatrix = one, SampleNo = 1 });
            FromMenu(form =>
            {
                Field<ComboBox>(form, "cmbCourseTab1").SelectedValue = numbers;
                Select(form, "panelNumber");
                Write(Field<NumberTracing>(form, "ntp").drawArea1, 42, 52, 76, 22, 74, 158);
                Field<Button>(form, "btnEvalNumber").PerformClick();
                Assert.Contains("Your overall score is", Field<RichTextBox>(form, "txtScoreNummber").Text);
            }, "Lessons and Evaluation (Learner)");
        }

        [Fact]
        public void APracticePadWrittenWithCaptureOnIsSavedAsAnAnimatedGif()
        {
            OnForm(true, form =>
            {
                Select(form, "tabPage2");
                DrawArea pad = Field<DrawArea[,]>(form, "drawAreaList")[0, 0];
                CheckBox capture = Field<CheckBox>(form, "chkCapturePracImage");
                capture.Checked = true;
                Write(pad, 20, 10, 20, 100, 80, 100);
                Write(pad, 30, 50, 90, 50);
                int frames = pad.imageList.Count;
                Answering(Path.Combine(dir, "practice.gif"), d => { }, () => Field<Button>(form, "btnPracSaveImg").PerformClick());
                using (Image gif = Image.FromFile(Path.Combine(dir, "practice1-1.gif")))
                    Assert.Equal(frames, gif.GetFrameCount(FrameDimension.Time));
                Assert.True(frames >= 2);
                Assert.False(File.Exists(Path.Combine(dir, "practice1-2.gif")));
                // Saving turns capture off: the next writing is not recorded.
                Assert.False(capture.Checked);
                Write(pad, 30, 70, 90, 70);
                Assert.Empty(pad.imageList);
            });
        }

        [Fact]
        public void ATabSwitchCarriesTheLessonTabsChoiceToTheTabOpened()
        {
            TrainedSamples(lesson1, symbolId);
            int empty = new CourseServices().InsertCourse(new Course { CourseName = "Empty", IsActiveAsTeacher = true, Level = 1 });
            OnForm(false, form =>
            {
                Select(form, "tabPage3");
                Select(form, "tabPage1");
                // Key Notes, the lesson itself, names no symbol of the practice tab; the writing tab keeps its own.
                ComboBox symbols = Field<ComboBox>(form, "cmbSymbolTab1");
                symbols.Focus();
                symbols.SelectedValue = -1;
                Select(form, "tabPage2");
                Assert.Null(Field<ComboBox>(form, "cmbSymbolTab2").SelectedValue);
                Assert.Equal(symbolId, Field<ComboBox>(form, "cmbSymbol").SelectedValue);
                // A course without lessons opens the writing tab with no lesson.
                Select(form, "tabPage1");
                Field<ComboBox>(form, "cmbCourseTab1").SelectedValue = empty;
                Select(form, "tabPage3");
                Assert.Null(Field<ComboBox>(form, "cmbStandard").SelectedValue);
            });
        }

        [Fact]
        public void TheTeacherSetsAndDeletesTheImageOfTheChosenLesson()
        {
            string picture = Path.Combine(dir, "lesson.png");
            using (var b = new Bitmap(40, 30))
                b.Save(picture, ImageFormat.Png);
            OnForm(false, form =>
            {
                // The second lesson is chosen in the lesson tab; the practice tab stays on the first.
                ComboBox lessons = Field<ComboBox>(form, "cmbLessonTab1");
                lessons.Focus();
                lessons.SelectedValue = lesson2;
                Answering(picture, d => { }, () => Field<Button>(form, "btnSetImage").PerformClick());
                Assert.Equal(File.ReadAllBytes(picture), new StandardServices().GetStandard(lesson2).LessonImage);
                Assert.Equal(new Size(40, 30), Field<PictureBox>(form, "picImageTab1").Image.Size);
                Answering(null, d => { }, () => Field<Button>(form, "btnDeleteImage").PerformClick());
                Assert.Null(new StandardServices().GetStandard(lesson2).LessonImage);
                Assert.Null(Field<PictureBox>(form, "picImageTab1").Image);
            });
        }
    }
}
