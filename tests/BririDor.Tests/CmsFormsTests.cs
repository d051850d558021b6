using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.XMPPLogic;
using JabberChatModule;
using Xunit;

namespace BririDor.Tests
{
    /// <summary>The CMS forms as the program opens them, on a fresh database.</summary>
    public class CmsFormsTests
    {
        public CmsFormsTests() { TestDatabase.Fresh(); }

        /// <summary>Clicks the cell content as a user would: the grid raises CellContentClick.</summary>
        static void Click(DataGridView grid, int column, int row)
        {
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
        }

        [Fact]
        public void ChoosingParticipantClassBookAndPagePutsThatPageOnTheBoard()
        {
            string dir = Path.GetDirectoryName(TestDatabase.Fresh());
            Directory.CreateDirectory(dir);
            string pdf = Path.Combine(dir, "algebra.pdf");
            // Two one-inch pages: blue, then red.
            Process.Start("gs", "-q -dBATCH -dNOPAUSE -sDEVICE=pdfwrite -o \"" + pdf + "\" -c \"<</PageSize [72 72]>> setpagedevice "
                + "0 0 1 setrgbcolor 0 0 72 72 rectfill showpage 1 0 0 setrgbcolor 0 0 72 72 rectfill showpage\"").WaitForExit();

            int ann = new ParticipantServices().InsertParticipant(new Participant { Handle = "ann@localhost", DisplayName = "Ann" });
            new ParticipantServices().InsertParticipant(new Participant { Handle = "bob@localhost", DisplayName = "Bob" });
            int cls = new ClassServices().InsertClass(new Class { ClassName = "Algebra 1", ClassDate = new DateTime(2024, 3, 5) });
            new ClassParticipantServices().InsertClassParticipant(new ClassParticipant { ClassID = cls, ParticipantID = ann });
            int book = new eBookServices().InserteBook(new eBook { eBookName = "Algebra", File = pdf });
            var ut = new DatabaseUtils();
            DataTable dt = ut.GetDataTableForInsert("ClassBook");
            new ClassBook { ClassID = cls, BookID = book }.FillDataTableForInsert(dt);
            int classBook = ut.Insert(dt, "ID");
            new ClassBookPageServices().InsertClassBookPage(new ClassBookPage { ClassBookID = classBook, PageID = 2 });

            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dir;
            try
            {
                UiThread.Run(() =>
                {
                    using (var main = new MainForm())
                    {
                        main.Show();
                        Bitmap chosen = null;
                        WhenShown<frmConductClasses>(f =>
                        {
                            Click(Private.Field<DataGridView>(f, "gridViewActiveSession"), 2, 0);
                            Click(Private.Field<DataGridView>(f, "gridViewClasses"), 3, 0);
                            Click(Private.Field<DataGridView>(f, "gridClassBooks"), 2, 0);
                            Assert.Equal("2", Private.Field<DataGridView>(f, "gridPages").Rows[0].Cells[1].Value.ToString());
                            Click(Private.Field<DataGridView>(f, "gridPages"), 2, 0);
                            Assert.Equal("Algebra2.bmp", f.ImageFileName);
                            chosen = f.OutBitMap;
                        });
                        MenuEntry(main, "Conduct Classes").PerformClick();

                        Assert.Equal(new Size(300, 300), chosen.Size);
                        Assert.Equal(Color.FromArgb(255, 0, 0), chosen.GetPixel(150, 150));
                        using (var saved = new Bitmap(Path.Combine(dir, "Algebra2.bmp")))
                            Assert.Equal(Color.FromArgb(255, 0, 0), saved.GetPixel(150, 150));
                        DrawImage page = Assert.IsType<DrawImage>(main.drawArea.TheLayers[0].Graphics[0]);
                        Assert.Same(chosen, page.TheImage);
                    }
                });
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        [Fact]
        public void ParticipantsAreFilteredByGroupSortedAndOnlineOnesMarked()
        {
            int evening = new GroupServices().InsertGroup(new Group { GroupName = "Evening" });
            var ps = new ParticipantServices();
            ps.InsertParticipant(new Participant { Handle = "cy@localhost", DisplayName = "Cy", RealName = "Zed", GroupId = evening });
            ps.InsertParticipant(new Participant { Handle = "ann@localhost", DisplayName = "Ann", RealName = "Yan", GroupId = evening });
            ps.InsertParticipant(new Participant { Handle = "bob@localhost", DisplayName = "Bob", RealName = "Abe" });
            UiThread.Run(() =>
            {
                using (var f = new frmConductClasses(new List<Contact> { new Contact { Name = "Ann" } }))
                {
                    f.Show();
                    var grid = Private.Field<DataGridView>(f, "gridViewActiveSession");
                    Func<string[]> names = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
                    Assert.Equal(new[] { "Cy", "Ann", "Bob" }, names());

                    Private.Field<ComboBox>(f, "cmbGroup").SelectedValue = evening;
                    Assert.Equal(new[] { "Cy", "Ann" }, names());
                    Private.Field<ComboBox>(f, "cmbSortBy").SelectedIndex = 2;
                    Assert.Equal(new[] { "Ann", "Cy" }, names());

                    Private.Field<ComboBox>(f, "cmbGroup").SelectedIndex = 0;
                    Private.Field<ComboBox>(f, "cmbSortBy").SelectedIndex = 1;
                    Assert.Equal(new[] { "Ann", "Bob", "Cy" }, names());
                    // Reading the shown value formats the cells as painting does.
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].FormattedValue).ToList();
                    Assert.Equal(Color.CadetBlue, grid.Rows[0].Cells[0].Style.BackColor);
                    Assert.NotEqual(Color.CadetBlue, grid.Rows[1].Cells[0].Style.BackColor);
                }
            });
        }
    
        internal static ToolStripItem MenuEntry(MainForm main, string text)
        {
            return ((ToolStripMenuItem)main.MainMenuStrip.Items[3]).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == text);
        }

        /// <summary>Runs act on the next form of type T once it is shown (modally).</summary>
        static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(d => d.Visible && d.GetType() == typeof(T));
                if (dialog == null) return;
                timer.Stop();
                act(dialog);
            };
            timer.Start();
        }

        static void Save(Form dialog, string box, string text)
        {
            if (box != null) Private.Field<TextBox>(dialog, box).Text = text;
            Private.Field<Button>(dialog, "btnSave").PerformClick();
        }

        [Fact]
        public void ContactsFromTheRosterAreStoredSearchedSortedAndEdited()
        {
            int evening = new GroupServices().InsertGroup(new Group { GroupName = "Evening" });
            var ps = new ParticipantServices();
            ps.InsertParticipant(new Participant { Handle = "bob@localhost", DisplayName = "Bob", SkypeId = "b", GroupId = evening });
            ps.InsertParticipant(new Participant { Handle = "cy@localhost", DisplayName = "Cy", SkypeId = "a" });
            var roster = new List<XMPPContact> {
                new XMPPContact { Jid = new agsXMPP.Jid("bob@localhost"), Handle = "Bob" },
                new XMPPContact { Jid = new agsXMPP.Jid("ann@localhost"), Handle = "Ann" } };
            UiThread.Run(() =>
            {
                using (var f = new frmContatcsView(roster))
                {
                    f.Show();
                    var grid = Private.Field<DataGridView>(f, "dgContacts");
                    Func<string[]> handles = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value.ToString()).ToArray();
                    Assert.Equal(new[] { "bob@localhost", "cy@localhost", "ann@localhost" }, handles());

                    Private.Field<TextBox>(f, "txtSearch").Text = "even";
                    Private.Field<Button>(f, "btnSearch").PerformClick();
                    Assert.Equal(new[] { "bob@localhost" }, handles());
                    Private.Field<ComboBox>(f, "cmbSortBy").SelectedIndex = 0;
                    Assert.Equal(new[] { "ann@localhost", "bob@localhost", "cy@localhost" }, handles());
                    Private.Field<ComboBox>(f, "cmbSortBy").SelectedIndex = 1;
                    Assert.Equal(new[] { "ann@localhost", "cy@localhost", "bob@localhost" }, handles());

                    WhenShown<frmSetSkypeID>(d => Save(d, "txtSkypeID", "ann.skype"));
                    Click(grid, 3, 0);
                    // Each edit lists all contacts again, unsorted: Ann comes last.
                    WhenShown<frmEditRealName>(d => Save(d, "txtSkypeID", "Ann Lee"));
                    Click(grid, 4, 2);
                    WhenShown<EditGroup>(d => { Private.Field<ComboBox>(d, "cmbGroup").SelectedValue = evening; Save(d, null, null); });
                    Click(grid, 5, 2);
                }
            });
            Participant ann = ps.GetParticipantByHandle("ann@localhost");
            Assert.Equal(new[] { "ann.skype", "Ann Lee", "Evening" }, new[] { ann.SkypeId, ann.RealName, ann.Group });
        }
    
        [Fact]
        public void SyncChoiceOffersOnlyTheKindsOnTheActivePage()
        {
            UiThread.Run(() =>
            {
                using (var main = new MainForm())
                {
                    main.Show();
                    Action<string> tool = name => ((Button)main.toolBoxLeft.Controls.Find(name, true)[0]).PerformClick();
                    tool("buttonLinex");
                    DrawingTests.Drag(main.drawArea, 20, 20, 120, 80);
                    tool("buttonEllipse");
                    DrawingTests.Drag(main.drawArea, 50, 50, 150, 120);
                    ((Button)main.toolBoxRight.Controls.Find("buttonAddLayer", true)[0]).PerformClick();
                    tool("buttonRectangle");
                    DrawingTests.Drag(main.drawArea, 50, 50, 150, 120);
                    main.toolBoxRight.imageLBLayes.SelectedIndex = 0;

                    MenuEntry(main, "Sync Drawing Objects").PerformClick();
                    var f = Application.OpenForms.OfType<frmSyncObject>().Single();
                    var offered = f.Controls.Find("groupBox1", true)[0].Controls.OfType<CheckBox>()
                        .Where(c => c.Enabled && c.Name != "chkSelectAll").Select(c => c.Name).OrderBy(n => n);
                    Assert.Equal(new[] { "chkEllipse", "chkLine" }, offered);
                }
            });
        }
    }
}
