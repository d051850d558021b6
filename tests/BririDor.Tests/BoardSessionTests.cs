using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BririDor.CMS;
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

        // The teacher invites the student chosen in the participant list; the student says yes.
        internal static void Session(Action<MainForm, MainForm> body)
        {
            UiThread.Run(() =>
            {
                MainForm teacher = Board("teacher"), student = Board("student");
                try
                {
                    Pump(() => Participants(teacher).Items.Count == 1);
                    Participants(teacher).SelectedIndex = 0;
                    OnNextDialog(box => Click(box, "Yes"));
                    AddUser(teacher).PerformClick();
                    Pump(() => teacher.drawArea.skypeManager.IsXMPPController);
                    body(teacher, student);
                }
                finally
                {
                    teacher.Close();
                    student.Close();
                }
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

        [Fact]
        public void RectangleAndPictureCrossToTheOtherBoard()
        {
            Session((teacher, student) =>
            {
                teacher.CommandRectangle();
                DrawingTests.Drag(teacher.drawArea, 50, 60, 150, 140);
                Pump(() => Page(student).Count == 1);
                var rectangle = Assert.IsType<DrawRectangle>(Page(student)[0]);
                Assert.Equal(((DrawRectangle)Page(teacher)[0]).Rectangle, rectangle.Rectangle);
                Assert.Equal(Page(teacher)[0].ID, rectangle.RemoteID);

                InsertPicture(teacher);
                Assert.Equal(Color.Red.ToArgb(), PictureOn(student).GetPixel(20, 15).ToArgb());
                Assert.Equal(((DrawImage)Page(teacher)[0]).Rectangle, ((DrawImage)Page(student)[0]).Rectangle);
            });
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
    }
}
