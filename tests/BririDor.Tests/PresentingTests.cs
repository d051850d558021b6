using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BririDor.CMS;
using Xunit;
using static BririDor.Tests.BoardSessionTests;

namespace BririDor.Tests
{
    /// <summary>A teacher's board session handed over to the student, and questions asked over it.</summary>
    public class PresentingTests : IClassFixture<ProsodyServer>
    {
        public PresentingTests() { TestDatabase.Fresh(); }

        static void Menu(MainForm board, string item)
        {
            Participants(board).ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item).PerformClick();
        }

        [Fact]
        public void StudentGivenControlPresentsThenGivesTheBoardBack()
        {
            Session((teacher, student) =>
            {
                // The teacher gives control, the student takes the board.
                OnNextDialog(give => { Click(give, "Yes"); OnNextDialog(take => Click(take, "Yes")); });
                Menu(student, "Ask for Control");
                Pump(() => teacher.drawArea.skypeManager.PresenterHandle == "student@localhost/student");

                // A peer's tool choice is applied, not sent back.
                int toolChoices = 0;
                teacher.drawArea.skypeWrapper.BoardToolType += delegate { toolChoices++; };
                student.CommandRectangle();
                DrawingTests.Drag(student.drawArea, 50, 60, 150, 140);
                Pump(() => Page(teacher).Count == 1);
                Assert.Equal(((DrawRectangle)Page(student)[0]).Rectangle, ((DrawRectangle)Page(teacher)[0]).Rectangle);

                Menu(student, "Stop Presenting");
                Assert.False(student.drawArea.skypeManager.Validate());
                Pump(() => teacher.drawArea.skypeManager.PresenterHandle == "");
                Assert.Equal(1, toolChoices);
            });
        }

        // The teacher's stroke drawn before the invitation reaches the student; the stroke the
        // student then draws as presenter is a new one.
        [Fact]
        public void APresentersStrokeIsNewAfterAStrokeReceived()
        {
            Session((teacher, student) =>
            {
                OnNextDialog(give => { Click(give, "Yes"); OnNextDialog(take => Click(take, "Yes")); });
                Menu(student, "Ask for Control");
                Pump(() => teacher.drawArea.skypeManager.PresenterHandle == "student@localhost/student" && Page(student).Count == 1);
                student.CommandPolygon();
                DrawingTests.Drag(student.drawArea, 300, 300, 360, 340);
                Assert.Equal(new Point(300, 300), ((DrawPolygon)Page(student)[0]).pointArray[0]);
            }, teacher =>
            {
                teacher.CommandPolygon();
                DrawingTests.Drag(teacher.drawArea, 100, 20, 160, 90);
            });
        }

        [Fact]
        public void QuestionsEditedAndAskedAreAnsweredAndStoredWithTheSession()
        {
            new FeedbackQuesServices().InsertFeedbackQues(new FeedbackQues { Question = "How was the lesson?", QuestionStatus = FeedbackQues.QuestionStatus1.Active });
            int page = new MultiChoiceQuesServices().InsertMultiChoiceQues(new MultiChoiceQues { Question = "Which page?", QuestionStatus = MultiChoiceQues.QuestionStatus1.Active });
            foreach (string choice in new[] { "3", "4" })
                new MultiChoiceQuesAnswerServices().InsertMultiChoiceQuesAnswer(new MultiChoiceQuesAnswer { QuestionId = page, Answer = choice, AnswerStatus = MultiChoiceQuesAnswer.AnswerStatus1.Active });

            Session((teacher, student) =>
            {
                Menu(teacher, "Feedback Questions");
                Form questions = Application.OpenForms.Cast<Form>().Single(f => f.Text == "Feedback Questions");
                ListBox list = questions.Controls.OfType<ListBox>().Single();
                DataGridView answers = questions.Controls.OfType<DataGridView>().Single();
                list.SelectedIndex = 0;
                OnNextDialog(edit => { edit.Controls.Find("txtQuestion", false)[0].Text = "How was today's lesson?"; Click(edit, "Update Question"); });
                Click(questions, "Edit");
                Assert.Equal("How was today's lesson?", ((FeedbackQues)list.Items[0]).Question);

                list.SelectedIndex = 0;
                OnNextDialog(question => { question.Controls.OfType<TextBox>().Single().Text = "Fine"; Click(question, "Send"); });
                Click(questions, "Ask");
                Pump(() => { Click(questions, "Answers"); return answers.Rows.Count == 1; });
                Assert.Equal("Fine", answers.Rows[0].Cells["Answer"].Value);
                Assert.Equal("student@localhost/student", answers.Rows[0].Cells["ParticipentID"].Value);

                list.SelectedIndex = 1;
                OnNextDialog(question => { question.Controls.OfType<RadioButton>().Last().Checked = true; Click(question, "Send"); });
                Click(questions, "Ask");
                Pump(() => { Click(questions, "Answers"); return answers.Rows.Count == 1; });
                Assert.Equal("4", answers.Rows[0].Cells["Answer"].Value);
            });
        }
    }
}
