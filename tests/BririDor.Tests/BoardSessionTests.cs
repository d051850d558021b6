using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.EV;
using BririDor.XMPPLogic;
using Xunit;

namespace BririDor.Tests
{
    /// <summary>Two whiteboards in one process, logged in as teacher and student through the program's log-in.</summary>
    public class BoardSessionTests : IClassFixture<ProsodyServer>, IClassFixture<FtpServer>
    {
        readonly FtpServer _ftp;
        readonly string _picture = Path.Combine(Path.GetTempPath(), "bririDorBoardPicture.png");

        public BoardSessionTests(FtpServer ftp)
        {
            _ftp = ftp;
            TestDatabase.Fresh();
            using (var red = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                red.Save(_picture, ImageFormat.Png);
            }
        }

        internal static void Pump(Func<bool> condition)
        {
            for (int i = 0; i < 400 && !condition(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(condition());
        }

        // Acts on the next modal window (log-in dialog, message box, file dialog) once it shows.
        internal static void OnNextDialog(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }

        internal static void Click(Form dialog, string text)
        {
            dialog.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();
        }

        static Button AddUser(MainForm board)
        {
            return (Button)board.toolBoxRight.Controls.Find("buttonAddSkypeUser", true)[0];
        }

        internal static ListBox Participants(MainForm board)
        {
            return board.toolBoxRight.imageListBox1;
        }

        internal static GraphicsList Page(MainForm board)
        {
            return board.drawArea.TheLayers[0].Graphics;
        }

        static MainForm Board(string user)
        {
            var board = new MainForm();
            board.Show();
            OnNextDialog(dialog =>
            {
                TextBox[] boxes = dialog.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = boxes[1].Text = user;
                Click(dialog, "Log in");
            });
            AddUser(board).PerformClick();
            Pump(() => board.drawArea.skypeWrapper.IsRosterLoaded);
            return board;
        }

        // Teacher and student logged in, each seeing the other in the participant list.
        static void Online(Action<MainForm, MainForm> body)
        {
            UiThread.Run(() =>
            {
                MainForm teacher = Board("teacher"), student = Board("student");
                try
                {
                    Pump(() => Participants(teacher).Items.Count == 1 && Participants(student).Items.Count == 1);
                    body(teacher, student);
                }
                finally
                {
                    teacher.Close();
                    student.Close();
                }
            });
        }

        // The teacher invites the student chosen in the participant list (after drawing first, if
        // given); the student says yes.
        internal static void Session(Action<MainForm, MainForm> body, Action<MainForm> first = null)
        {
            Online((teacher, student) =>
            {
                first?.Invoke(teacher);
                Participants(teacher).SelectedIndex = 0;
                OnNextDialog(box => Click(box, "Yes"));
                AddUser(teacher).PerformClick();
                Pump(() => teacher.drawArea.skypeManager.IsXMPPController);
                body(teacher, student);
            });
        }

        void InsertPicture(MainForm board)
        {
            board.CommandImage();
            OnNextDialog(dialog =>
            {
                dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = _picture;
                Click(dialog, "Open");
            });
            DrawingTests.Drag(board.drawArea, 200, 200, 260, 250);
        }

        static Bitmap PictureOn(MainForm board)
        {
            DrawImage image = null;
            Pump(() => (image = Page(board)[0] as DrawImage) != null && image.TheImage != null);
            return image.TheImage;
        }

        [Fact]
        public void ParticipantListShowsWhoIsOnline()
        {
            UiThread.Run(() =>
            {
                MainForm teacher = Board("teacher"), student = Board("student");
                try
                {
                    Pump(() => Participants(teacher).Items.Count == 1 && Participants(student).Items.Count == 1);
                    Assert.Equal("student/student", Participants(teacher).Items[0].ToString());
                    student.Close();
                    Pump(() => Participants(teacher).Items.Count == 0);
                }
                finally
                {
                    teacher.Close();
                }
            });
        }

        static void Say(MainForm board, string text)
        {
            Participants(board).SelectedIndex = 0;
            board.toolBoxRight.textBoxMessage.Text = text;
            ((Button)board.toolBoxRight.Controls.Find("buttonSendMessage", true)[0]).PerformClick();
        }

        [Fact]
        public void AMessageGoesToTheChosenParticipantAndTheAnswerComesBack()
        {
            Online((teacher, student) =>
            {
                Say(teacher, "Page 12, please");
                Pump(() => student.toolBoxRight.textBoxMessages.Text.Contains("teacher@localhost: Page 12, please"));
                Say(student, "Done");
                Pump(() => teacher.toolBoxRight.textBoxMessages.Text.Contains("student@localhost: Done"));
                InstMessage[] kept = new InstMessageServices().GetAllInstMessage();
                Assert.Equal(4, kept.Length);
                // The student's copy of the teacher's message was read when the student answered.
                Assert.Equal(new[] { "student@localhost: Done" }, kept.Where(m => !m.IsRead).Select(m => m.From + ": " + m.Message));
            });
        }

        [Fact]
        public void PagesAndUndoCrossToTheOtherBoard()
        {
            Session((teacher, student) =>
            {
                ((Button)teacher.toolBoxRight.Controls.Find("buttonAddLayer", true)[0]).PerformClick();
                teacher.CommandRectangle();
                DrawingTests.Drag(teacher.drawArea, 50, 60, 150, 140);
                Pump(() => student.drawArea.TheLayers.Count == 2 && student.drawArea.TheLayers[1].Graphics.Count == 1);
                Assert.Equal(0, Page(student).Count);

                Private.Field<ToolStripMenuItem>(teacher, "undoMenuItem").PerformClick();
                Pump(() => student.drawArea.TheLayers[1].Graphics.Count == 0);
                teacher.toolBoxRight.imageLBLayes.SelectedIndex = 0;
                Pump(() => student.drawArea.TheLayers.ActiveLayerIndex == 0);
            });
        }

        static void PickColor(Control swatch, Color color, EventHandler click)
        {
            swatch.BackColor = color;
            OnNextDialog(dialog => Click(dialog, "OK"));
            click(swatch, EventArgs.Empty);
        }

        // A black stroke and a blue, width 7, yellow-filled rectangle drawn before the student
        // joins, and a rectangle drawn after with no setting changed, cross with the look they
        // have on the teacher's board; so does a picture.
        [Fact]
        public void RectangleAndPictureCrossToTheOtherBoard()
        {
            Session((teacher, student) =>
            {
                teacher.CommandRectangle();
                DrawingTests.Drag(teacher.drawArea, 50, 60, 150, 140);
                Pump(() => Page(student).Count == 3);
                var rectangle = Assert.IsType<DrawRectangle>(Page(student)[0]);
                Assert.Equal(((DrawRectangle)Page(teacher)[0]).Rectangle, rectangle.Rectangle);
                Assert.Equal(Page(teacher)[0].ID, rectangle.RemoteID);
                Func<MainForm, int, string> look = (board, i) => Page(board)[i].Color.ToArgb() + ";" + Page(board)[i].PenWidth + ";" + Page(board)[i].FillColor.ToArgb() + ";" + Page(board)[i].Filled;
                Assert.Equal(Enumerable.Range(0, 3).Select(i => look(teacher, i)), Enumerable.Range(0, 3).Select(i => look(student, i)));
                Assert.Equal(Color.Blue.ToArgb() + ";7;" + Color.Yellow.ToArgb() + ";True", look(student, 0));

                InsertPicture(teacher);
                Assert.Equal(Color.Red.ToArgb(), PictureOn(student).GetPixel(20, 15).ToArgb());
                Assert.Equal(((DrawImage)Page(teacher)[0]).Rectangle, ((DrawImage)Page(student)[0]).Rectangle);
            }, teacher =>
            {
                teacher.CommandPolygon();
                DrawingTests.Drag(teacher.drawArea, 100, 20, 160, 90);
                PickColor(teacher.toolBoxLeft.ddlCBLineColor, Color.Blue, teacher.ddlCBLineColor_Click);
                PickColor(teacher.toolBoxLeft.ddlCBFillColor, Color.Yellow, teacher.ddlCBFillColor_Click);
                teacher.toolBoxLeft.cbxFill.Checked = true;
                teacher.toolBoxLeft.trackBarLine.Value = 7;
                teacher.trackBarLine_Scroll(teacher.toolBoxLeft.trackBarLine, EventArgs.Empty);
                teacher.CommandRectangle();
                DrawingTests.Drag(teacher.drawArea, 20, 20, 80, 70);
            });
        }

        [Fact]
        public void AFormulaWrittenAndTheViewPannedAndTurnedCrossToTheOtherBoard()
        {
            Session((teacher, student) =>
            {
                teacher.toolBoxLeft.shapeComboBox.SelectedItem = DrawArea.DrawToolType.Equation;
                DrawingTests.Drag(teacher.drawArea, 217, 20, 217, 20);
                Pump(() => student.drawArea.Controls.OfType<FormulaEditor.UCFormulaEditor>().Any());
                foreach (char c in "x+12")
                    DrawingTests.Press(teacher, new KeyPressEventArgs(c));
                DrawingTests.Press(teacher, new KeyEventArgs(Keys.Back));
                ((Button)teacher.drawArea.Controls.OfType<FormulaEditor.UCFormulaEditor>().Single().Controls.Find("btnWrite", false)[0]).PerformClick();
                // The student typing in the chat box keeps the keys when the teacher's write arrives.
                student.toolBoxRight.textBoxMessage.Focus();
                Pump(() => Page(student).Count == 1);
                Assert.Equal("x+1", string.Concat(((DrawEquation)Page(student)[0]).FormulaObjectList.Select(o => o.Text)));
                Assert.Empty(student.drawArea.Controls.OfType<FormulaEditor.UCFormulaEditor>());
                Assert.True(student.toolBoxRight.textBoxMessage.Focused);

                Private.Field<ToolStripMenuItem>(teacher, "panMenuItem").PerformClick();
                Private.Field<ToolStripMenuItem>(teacher, "rotateMenuItem").PerformClick();
                Pump(() => student.drawArea.Panning && student.drawArea.Rotation == 90);
            });
        }

        // Two curves drawn before the invitation and two after it, the Bezier button pressed before
        // each.
        [Fact]
        public void BezierCurvesStaySeparateOnBothBoards()
        {
            Action<MainForm, int> curves = (teacher, x) =>
            {
                foreach (int left in new[] { x, x + 100 })
                {
                    teacher.CommandBezier();
                    DrawingTests.Drag(teacher.drawArea, left, 20, left + 10, 60);
                    DrawingTests.Drag(teacher.drawArea, left + 40, 30, left + 40, 30);
                }
            };
            Session((teacher, student) =>
            {
                curves(teacher, 300);
                Func<MainForm, string> look = board => string.Join(" ", Enumerable.Range(0, Page(board).Count).Select(i => Page(board)[i]).OfType<DrawBezier>().Select(b => b.pointArray.Count + "@" + ((Point)b.pointArray[0]).X));
                Pump(() => look(student).Split(' ').Length == 4);
                Assert.Equal("3@400 3@300 3@100 3@0", look(teacher));
                Assert.Equal(look(teacher), look(student));
                Assert.False(student.drawArea.Capture);
            }, teacher => curves(teacher, 0));
        }

        [Fact]
        public void PictureCrossesByFtp()
        {
            var services = new ImageTransferParamsServices();
            ImageTransferParams ftp = services.GetImageTransferParams(2);
            ftp.IsFTP = true;
            ftp.FTPServer = _ftp.Address;
            ftp.UserName = "teacher";
            ftp.Password = "secret";
            services.UpdateImageTransferParams(ftp);

            Session((teacher, student) =>
            {
                InsertPicture(teacher);
                Assert.Equal(Color.Red.ToArgb(), PictureOn(student).GetPixel(20, 15).ToArgb());
            });
            Assert.True(File.Exists(Path.Combine(_ftp.Folder, "bririDorBoardPicture.png")));
            foreach (string downloaded in Directory.GetFiles(".", "*bririDorBoardPicture.png"))
                File.Delete(downloaded);
        }

        // The student's phone asks the teacher's program for its lessons, one answer at a time.
        [Fact]
        public void MobileCopybookClientGetsCoursesLessonsSymbolsAndZoneLines()
        {
            int course = new CourseServices().InsertCourse(new Course { CourseName = "Letters", IsActiveAsTeacher = true });
            var ut = new DatabaseUtils();
            DataTable lessons = ut.GetDataTableForInsert("Standard");
            DataRow row = lessons.Rows.Add();
            row["CourseID"] = course;
            row["StandardName"] = "Lesson a";
            int lesson = ut.Insert(lessons, "ID");
            int symbol = new SymbolServices().InsertSymbol(new Symbol { SymbolName = "a", StandardID = lesson });
            DataTable lines = ut.GetDataTableForInsert("ZoneLine");
            new ZoneLine { SymbolID = symbol, StartPoint = "0,60", EndPoint = "150,60", Direction = ZoneLine.LineDirection.Horizontal }.FillDataTableForInsert(lines);
            ut.Insert(lines, "ID");

            UiThread.Run(() =>
            {
                MainForm teacher = Board("teacher");
                var phone = new XMPPCommunication("student@localhost", "student", new XMPPManager(), "@localhost", false, "phone");
                try
                {
                    string reply = null;
                    Func<string, EventHandler<XMPPCommunication.StringEventArgs>> answer = what => (s, e) => reply = what + " " + e.Message;
                    phone.Copybook_CourseSend += answer("courses");
                    phone.Copybook_LessonSend += answer("lessons");
                    phone.Copybook_SymbolSend += answer("symbols");
                    phone.Copybook_SendZooneLine += answer("zone lines");
                    Func<string, string> ask = request =>
                    {
                        reply = null;
                        phone.SendMessage(new agsXMPP.Jid("teacher@localhost/teacher"), "COPY_BOOK_MOBILE:" + request);
                        Pump(() => reply != null);
                        return reply;
                    };
                    Pump(() => phone.IsLoginSuccess);
                    Assert.Equal("courses " + course + ",Letters", ask("COURSE"));
                    Assert.Equal("lessons " + lesson + ",Lesson a", ask("LESSON|" + course));
                    Assert.Equal("symbols " + symbol + ",a", ask("SYMBOL|" + lesson));
                    Assert.Equal("zone lines 0,60;150,60", ask("ZONELINES|" + symbol));
                }
                finally
                {
                    phone.CloseMe();
                    teacher.Close();
                }
            });
        }
    }
}
