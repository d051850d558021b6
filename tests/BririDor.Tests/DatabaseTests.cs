using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.CMS.EV;
using BririDor.EV;
using Xunit;

namespace BririDor.Tests
{
    /// <summary>The database jobs through DatabaseUtils and the services, each on a fresh database.</summary>
    public class DatabaseTests
    {
        public DatabaseTests() { TestDatabase.Fresh(); }

        [Fact]
        public void FirstRunCreatesTheDatabaseWithTheBoardsTransferSettings()
        {
            string file = TestDatabase.Fresh();
            Assert.False(File.Exists(file));
            ImageTransferParams p = new ImageTransferParamsServices().GetImageTransferParams(2);
            Assert.True(File.Exists(file));
            Assert.Equal(2, p.ID);
            Assert.False(p.IsFTP);
            Assert.Equal("127.0.0.1", p.FTPServer);
        }

        [Fact]
        public void GroupsAreInsertedReadUpdatedAndDeleted()
        {
            var gs = new GroupServices();
            int red = gs.InsertGroup(new Group { GroupName = "Red" });
            int blue = gs.InsertGroup(new Group { GroupName = "Blue" });
            Assert.Equal(red + 1, blue);
            Group g = gs.GetGroup(blue);
            g.GroupName = "Green";
            Assert.True(gs.UpdateGroup(g));
            Assert.Equal(new[] { "", "Red", "Green" }, gs.GetAllGroupBind().Select(x => x.GroupName));
            Assert.Equal(-1, gs.GetAllGroupBind()[0].ID);
            Assert.True(gs.DeleteGroup(red));
            Assert.False(gs.DeleteGroup(red));
            Assert.Null(gs.GetGroup(red));
        }

        [Fact]
        public void ParticipantsAreFoundByNameOrGroupName()
        {
            int group = new GroupServices().InsertGroup(new Group { GroupName = "Evening class" });
            var ps = new ParticipantServices();
            ps.InsertParticipant(new Participant { Handle = "ann@localhost", DisplayName = "Ann", GroupId = group });
            ps.InsertParticipant(new Participant { Handle = "bob@localhost", DisplayName = "Bob", RealName = "Robert" });
            Assert.Equal("Evening class", ps.GetParticipantByHandle("ann@localhost").Group);
            Assert.Equal(new[] { "Ann" }, ps.Search("evening").Select(p => p.DisplayName));
            Assert.Equal(new[] { "Bob" }, ps.Search("robert").Select(p => p.DisplayName));
        }

        [Fact]
        public void AClassBookPageLeadsToItsBookFile()
        {
            int cls = new ClassServices().InsertClass(new Class { ClassName = "Algebra 1", ClassDate = new DateTime(2024, 3, 5) });
            int book = new eBookServices().InserteBook(new eBook { eBookName = "Algebra", File = "algebra.pdf" });
            var ut = new DatabaseUtils();
            DataTable dt = ut.GetDataTableForInsert("ClassBook");
            new ClassBook { ClassID = cls, BookID = book }.FillDataTableForInsert(dt);
            int classBook = ut.Insert(dt, "ID");
            new ClassBookPageServices().InsertClassBookPage(new ClassBookPage { ClassBookID = classBook, PageID = 12 });

            ClassBook[] books = new ClassBookServices().GetAllClassBook(cls);
            Assert.Equal("Algebra", books.Single().BookName);
            ClassBookPage page = new ClassBookPageServices().GetAllClassBookPage(books[0].ID).Single();
            Assert.Equal(12, page.PageID);
            Assert.Equal("algebra.pdf", new eBookServices().GeteBook(new ClassBookServices().GetClassBook(page.ClassBookID).BookID).File);
        }

        [Fact]
        public void ChatLogKnowsUnreadMessagesAndFindsThemByDay()
        {
            var ms = new InstMessageServices();
            int id = ms.InsertInstMessage(new InstMessage { From = "ann@localhost", Message = "hello", MsgDate = new DateTime(2024, 3, 5, 10, 0, 0), SessionId = "s1" });
            ms.InsertInstMessage(new InstMessage { From = "ann@localhost", Message = "next day", MsgDate = new DateTime(2024, 3, 6), SessionId = "s1", IsRead = true });
            Assert.True(ms.IsUnreadMessages());
            Assert.Equal(new[] { "hello" }, ms.GetAllInstMessage(2024, 3, 5, 0, "s1").Select(m => m.Message));
            InstMessage read = ms.GetInstMessage(id);
            read.IsRead = true;
            Assert.True(ms.UpdateInstMessage(read));
            Assert.False(ms.IsUnreadMessages());
        }

        static void Save(frmAddQuestion f, string question, params string[] answers)
        {
            Private.Field<TextBox>(f, "txtQuestion").Text = question;
            for (int i = 0; i < answers.Length; i++)
                Private.Field<TextBox>(f, "txtAnswer" + (i + 1)).Text = answers[i];
            typeof(frmAddQuestion).GetMethod("btnAddQuestion_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void AddQuestionStoresFreeTextAndMultipleChoiceQuestionsAndEditsThem()
        {
            UiThread.Run(() =>
            {
                var f = new frmAddQuestion();
                f.Show();
                Save(f, "How was the lesson?");
                Assert.Equal("How was the lesson?", new FeedbackQuesServices().GetAllFeedbackQues().Single().Question);

                f = new frmAddQuestion();
                f.Show();
                Private.Field<RadioButton>(f, "rbMutichoice").Checked = true;
                Save(f, "2 + 2 =", "3", "4", "5", "22");
                MultiChoiceQues q = new MultiChoiceQuesServices().GetAllMultiChoiceQues().Single();
                Assert.Equal(new[] { "3", "4", "5", "22" }, new MultiChoiceQuesAnswerServices().GetAllMultiChoiceQuesAnswer(q.ID).Select(a => a.Answer));

                f = new frmAddQuestion(q.ID, CommonQuestion.FeedbackQuestionType.MultiChoice);
                f.Show();
                Assert.Equal("4", Private.Field<TextBox>(f, "txtAnswer2").Text);
                Save(f, "2 + 3 =", "3", "5", "6", "23");
                Assert.Equal("2 + 3 =", new MultiChoiceQuesServices().GetMultiChoiceQues(q.ID).Question);
                Assert.Equal("5", new MultiChoiceQuesAnswerServices().GetAllMultiChoiceQuesAnswer(q.ID)[1].Answer);
            });
        }

        [Fact]
        public void QuizAnswersOfAParticipantShowQuestionAndChosenAnswer()
        {
            int q = new MultiChoiceQuesServices().InsertMultiChoiceQues(new MultiChoiceQues { Question = "Capital of France?", QuestionStatus = MultiChoiceQues.QuestionStatus1.Active });
            var mas = new MultiChoiceQuesAnswerServices();
            mas.InsertMultiChoiceQuesAnswer(new MultiChoiceQuesAnswer { QuestionId = q, Answer = "Lyon", AnswerStatus = MultiChoiceQuesAnswer.AnswerStatus1.Active });
            int paris = mas.InsertMultiChoiceQuesAnswer(new MultiChoiceQuesAnswer { QuestionId = q, Answer = "Paris", AnswerStatus = MultiChoiceQuesAnswer.AnswerStatus1.Active });
            var bys = new MultiQuesAnswerByParticipentServices();
            bys.InsertMultiQuesAnswerByParticipent(new MultiQuesAnswerByParticipent { QuestionId = q, AnswerId = paris, ParticipentId = "ann@localhost", SessionId = "s1", AnswerDate = DateTime.Now });

            DataRow row = bys.GetMultiQuesAnswerByParticipentView("s1", "ann@localhost").Rows.Cast<DataRow>().Single();
            Assert.Equal("Capital of France?", row["Question"]);
            Assert.Equal("Paris", row["Answer"]);
        }

        [Fact]
        public void ContentOfACourseIsTheContentLinkedToIt()
        {
            var cs = new ContentServices();
            int slides = cs.InsertContent(new Content { ContentName = "Slides", ContentType = Content.ContentTypeEnum.PPT });
            int book = cs.InsertContent(new Content { ContentName = "Book", ContentType = Content.ContentTypeEnum.PDF });
            new CourseContentServices().InsertCourseContent(new CourseContent { CourseID = slides, ContentID = book });
            Assert.Equal(new[] { "Book" }, cs.GetAllContent(slides).Select(c => c.ContentName));
        }

        [Fact]
        public void SymbolsAreFoundByExactNameAndByTraining()
        {
            var ss = new SymbolServices();
            int a = ss.InsertSymbol(new Symbol { SymbolName = "Ab", StandardID = 1 });
            int b = ss.InsertSymbol(new Symbol { SymbolName = "cd", StandardID = 1, IsPositionTrained = true });
            Assert.Equal(a, ss.GetSymbol("Ab").SymbolID);
            Assert.Null(ss.GetSymbol("ab"));
            Assert.Equal(new[] { b }, ss.GetAllTrainedSymbol().Select(s => s.SymbolID));
        }

        [Fact]
        public void SymbolImagesComeNewestFirstAndOneAfterAnother()
        {
            var sis = new SymbolImageServices();
            int first = sis.InsertSymbolImage(new SymbolImage { SymbolID = 5, Data = new byte[] { 1 } });
            int second = sis.InsertSymbolImage(new SymbolImage { SymbolID = 5, Data = new byte[] { 2 } });
            int third = sis.InsertSymbolImage(new SymbolImage { SymbolID = 5, Data = new byte[] { 3 } });
            sis.InsertSymbolImage(new SymbolImage { SymbolID = 6, Data = new byte[] { 4 } });
            SymbolImage last = sis.GetSymbolLastImage(5);
            Assert.Equal(third, last.ID);
            Assert.Equal(new byte[] { 3 }, last.Data);
            Assert.Equal(second, sis.GetSymbolImage(5, first).ID);
        }

        [Fact]
        public void PracticeListsOnlyWritingsWithAnImage()
        {
            var ps = new PracticeServices();
            ps.InsertPractice(new Practice { UserName = "ann", SymbolID = 1, SampleNo = 1, Image = "R0lGODlhAQABAAAAACw=" });
            ps.InsertPractice(new Practice { UserName = "ann", SymbolID = 1, SampleNo = 2, Image = "" });
            DataTable dt = ps.GetAllPracticeTbl("ann");
            Assert.Equal(1, (int)dt.Rows.Cast<DataRow>().Single()["SampleNo"]);
        }

        [Fact]
        public void CoursesLessonsAndZoneLinesOfASymbol()
        {
            var cs = new CourseServices();
            int student = cs.InsertCourse(new Course { CourseName = "Letters", IsStudentVersion = true });
            cs.InsertCourse(new Course { CourseName = "Numbers" });
            Assert.Equal(new[] { student }, cs.GetAllCourse(true).Select(c => c.ID));

            var stds = new StandardServices();
            Standard std = stds.GetStandard(stds.InsertStandard(new Standard { StandardName = "Lesson a" }));
            std.LessonImage = new byte[] { 7, 8 };
            Assert.True(stds.UpdateStandard(std));
            Assert.Equal(new byte[] { 7, 8 }, stds.GetStandard(std.ID).LessonImage);

            var ut = new DatabaseUtils();
            foreach (var line in new[] {
                new ZoneLine { SymbolID = 4, ZoneLineName = "Horizontal Line-1", StartPoint = "0,60", Direction = ZoneLine.LineDirection.Horizontal, ImageType = ZoneLine.ImageType1.WindowsFontImage },
                new ZoneLine { SymbolID = 4, ZoneLineName = "Vertical Line-1", StartPoint = "50,0", Direction = ZoneLine.LineDirection.Vertical, ImageType = ZoneLine.ImageType1.WindowsFontImage },
                new ZoneLine { SymbolID = 9, ZoneLineName = "Horizontal Line-1", Direction = ZoneLine.LineDirection.Horizontal, ImageType = ZoneLine.ImageType1.NewImage } })
            {
                DataTable dt = ut.GetDataTableForInsert("ZoneLine");
                line.FillDataTableForInsert(dt);
                ut.Insert(dt, "ID");
            }
            var zls = new ZoneLineServices();
            Assert.Equal(new[] { "0,60" }, zls.GetAllZoneLine(4, ZoneLine.LineDirection.Horizontal).Select(z => z.StartPoint));
            Assert.True(zls.CheckZoneLine(4));
            Assert.False(zls.CheckZoneLine(5));
            Assert.Equal(4, zls.GetMaxSymbolID(ZoneLine.ImageType1.WindowsFontImage));
        }

        [Fact]
        public void FontSamplesKeepTheirLetterAndBox()
        {
            var ss = new MyFont.SampleServices();
            ss.InsertSample(new MyFont.Sample { MyFontID = 1, Letter = MyFont.MyFont.LetterDef.B, SampleNo = 1, StartX = 1.5f, Width = 20.25f });
            MyFont.Sample s = ss.GetSample(1, MyFont.MyFont.LetterDef.B, 1);
            Assert.Equal(1.5f, s.StartX);
            Assert.Equal(20.25f, s.Width);
            Assert.Empty(ss.GetAllSample(1, MyFont.MyFont.LetterDef.A));
        }
    }
}
