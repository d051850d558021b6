using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.XMPPLogic;
using JabberChatModule;

namespace BririDor
{
    // The board handed over in a session (a participant presents, asks for control, gives the
    // board back), and feedback questions asked over the chat, answered, and stored with the
    // controller's session.
    partial class MainForm
    {
        #region Presenting and feedback questions
        // The question a participant was sent, open until the controller has stored its answer.
        Form questionWindow;

        // The participant list's menu, and the chat's presenting and question messages.
        void JoinPresenting(XMPPCommunication chat)
        {
            XMPPManager board = drawArea.skypeManager;
            ContextMenuStrip menu = new ContextMenuStrip();
            // The controller invites the participant chosen in the list to present: what the
            // presenter draws then crosses to this board as well.
            ToolStripItem invite = menu.Items.Add("Invite to Present", null, delegate
            {
                XMPPContact contact = ChosenContact();
                if (contact != null)
                    chat.InviteForPresenting(boardSessionId, contact.Jid.ToString());
            });
            ToolStripItem askForControl = menu.Items.Add("Ask for Control", null, delegate { chat.SkypeAskForControl(board.ControllerHandle, chat._myJid); });
            // Either side ends the presenting: the board is the controller's again.
            ToolStripItem stop = menu.Items.Add("Stop Presenting", null, delegate
            {
                chat.SkypeStopPresenter(board.IsPresentor ? board.ControllerHandle : board.PresenterHandle);
                board.IsPresentor = false;
                board.PresenterHandle = "";
            });
            menu.Items.Add("Feedback Questions", null, delegate { FeedbackQuestions(chat).Show(this); });
            menu.Opening += delegate
            {
                invite.Enabled = board.IsXMPPController;
                askForControl.Enabled = board.IsInTheBoard && !board.IsXMPPController && !board.IsPresentor;
                stop.Enabled = board.IsPresentor || board.PresenterHandle != "";
            };
            toolBoxRight.imageListBox1.ContextMenuStrip = menu;

            // The participant's confirmation reaches the controller's chat, which keeps the
            // presenter (PresenterHandle).
            chat.BoardPresenter += FromChat(e =>
            {
                if (MessageBox.Show(this, board.ControllerHandle + " hands you the board. Present?", "BririDor", MessageBoxButtons.YesNo) != DialogResult.Yes)
                    return;
                board.IsPresentor = true;
                chat.ConfirmPresnting(board.ControllerHandle, e.Message);
            });
            chat.BoardStopPresenter += FromChat(e => { board.IsPresentor = false; board.PresenterHandle = ""; });
            // Control is given as an invitation to present; a refusal is told to the asker.
            chat.BoardOnAskForControl += FromChat(e =>
            {
                string asker = SenderJid(e);
                if (MessageBox.Show(this, e.Message + " asks for control of the board. Give it?", "BririDor", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    chat.InviteForPresenting(boardSessionId, asker);
                else
                    chat.RejectPresentingRequest(boardSessionId, asker);
            });

            // A question comes across, then is put to the participant; collecting the answers
            // sends an open question's answer as it stands; the controller's confirmation closes it.
            chat.BoardOnFeedBackQuesSync += FromChat(e => questionWindow = QuestionWindow(chat, e.Message.Split('\n')));
            chat.BoardOnMultiChoiceQuesSync += FromChat(e => questionWindow = QuestionWindow(chat, e.Message.Split('\n')));
            chat.BoardOnAskFeedbackQuestion += FromChat(e => questionWindow.ShowDialog(this));
            chat.BoardOnCollectAnswer += FromChat(e => { if (questionWindow != null && questionWindow.Visible) ((Button)questionWindow.AcceptButton).PerformClick(); });
            chat.BoardOnReceivedQuestionFeedbak += FromChat(e => questionWindow.Close());
            // Answers, "question ID\nparticipant\nanswer" (the answer's ID for a multiple choice),
            // are stored with this session.
            chat.BoardOnSendAnswer += FromChat(e =>
            {
                string[] part = e.Message.Split(new[] { '\n' }, 3);
                FeedbackQues question = new FeedbackQuesServices().GetFeedbackQues(int.Parse(part[0]));
                new FeedbackAnswerServices().InsertFeedbackAnswer(new FeedbackAnswer { FeedbackQuesID = question.ID, Question = question.Question, ParticipentID = part[1], Answer = part[2], SessionID = boardSessionId, AnsDate = DateTime.Now });
                chat.QuestionFeedbackConfirmation(part[0], part[1]);
            });
            chat.BoardOnMultiChoiceQuesAnswer += FromChat(e =>
            {
                string[] part = e.Message.Split('\n');
                new MultiQuesAnswerByParticipentServices().InsertMultiQuesAnswerByParticipent(new MultiQuesAnswerByParticipent { QuestionId = int.Parse(part[0]), ParticipentId = part[1], AnswerId = int.Parse(part[2]), SessionId = boardSessionId, AnswerDate = DateTime.Now });
                chat.QuestionFeedbackConfirmation(part[0], part[1]);
            });
        }

        // The participant's window for a question, "question ID\nquestion" followed for a
        // multiple choice by "\nanswer ID\nanswer" for each choice. Send gives the answer to the
        // controller.
        Form QuestionWindow(XMPPCommunication chat, string[] question)
        {
            bool multiChoice = question.Length > 2;
            Form window = new Form { Text = "Feedback Question", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(400, 130 + 25 * (question.Length / 2)), StartPosition = FormStartPosition.CenterParent };
            TextBox answer = new TextBox { Location = new Point(10, 55), Width = 380, Visible = !multiChoice };
            Button send = new Button { Text = "Send", Location = new Point(10, window.ClientSize.Height - 35) };
            window.Controls.AddRange(new Control[] { new Label { Text = question[1], Location = new Point(10, 10), Size = new Size(380, 40) }, answer, send });
            for (int i = 2; i + 1 < question.Length; i += 2)
                window.Controls.Add(new RadioButton { Text = question[i + 1], Tag = question[i], Location = new Point(10, 30 + 25 * i / 2), AutoSize = true });
            send.Click += delegate
            {
                send.Enabled = false;
                string participant = chat._myJid + "/" + chat.XmppCon.Resource;
                RadioButton choice = window.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
                if (multiChoice)
                    chat.MultichoiseQuesAnswer(question[0] + "\n" + participant + "\n" + (choice == null ? "0" : choice.Tag), drawArea.skypeManager.ControllerHandle);
                else
                    chat.SkypeSendFeedbackQuesAnswer(question[0] + "\n" + participant + "\n" + answer.Text, drawArea.skypeManager.ControllerHandle);
            };
            window.AcceptButton = send;
            return window;
        }

        // The stored questions: the chosen one is asked in this session, edited, or its answers
        // in this session are shown; Collect Answers asks the participants for theirs.
        Form FeedbackQuestions(XMPPCommunication chat)
        {
            Form window = new Form { Text = "Feedback Questions", ClientSize = new Size(600, 420), StartPosition = FormStartPosition.CenterParent };
            ListBox list = new ListBox { Location = new Point(10, 10), Size = new Size(580, 150), DisplayMember = "Question" };
            DataGridView answers = new DataGridView { Location = new Point(10, 205), Size = new Size(580, 205), ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
            MethodInvoker load = delegate
            {
                list.Items.Clear();
                list.Items.AddRange(new FeedbackQuesServices().GetAllFeedbackQues());
                list.Items.AddRange(new MultiChoiceQuesServices().GetAllMultiChoiceQues());
            };
            load();
            Func<FeedbackQues> text = () => list.SelectedItem as FeedbackQues;
            Func<MultiChoiceQues> choices = () => list.SelectedItem as MultiChoiceQues;
            Button ask = new Button { Text = "Ask", Location = new Point(10, 170) };
            ask.Click += delegate
            {
                if (text() != null)
                    chat.SkypeFeedbackQuisSync(text().ID + "\n" + text().Question);
                else if (choices() != null)
                    chat.MutiChoiceQuesSync(choices().ID + "\n" + choices().Question + string.Concat(new MultiChoiceQuesAnswerServices().GetAllMultiChoiceQuesAnswer(choices().ID).Select(a => "\n" + a.ID + "\n" + a.Answer)));
                else
                    return;
                chat.SkypeAskFeedBackQuestion(boardSessionId);
            };
            Button edit = new Button { Text = "Edit", Location = new Point(100, 170) };
            edit.Click += delegate
            {
                if (text() != null)
                    new frmAddQuestion(text().ID, CommonQuestion.FeedbackQuestionType.FreeText).ShowDialog(window);
                else if (choices() != null)
                    new frmAddQuestion(choices().ID, CommonQuestion.FeedbackQuestionType.MultiChoice).ShowDialog(window);
                load();
            };
            Button collect = new Button { Text = "Collect Answers", Location = new Point(190, 170), AutoSize = true };
            collect.Click += delegate { chat.SkypeCollectAnswer(boardSessionId); };
            Button show = new Button { Text = "Answers", Location = new Point(310, 170) };
            show.Click += delegate
            {
                if (text() != null)
                    answers.DataSource = new FeedbackAnswerServices().GetAllFeedbackAnswersQuestion(boardSessionId, text().Question);
                else if (choices() != null)
                    answers.DataSource = new MultiQuesAnswerByParticipentServices().GetMultiQuesAnswerByQuesion(choices().ID, boardSessionId);
            };
            window.Controls.AddRange(new Control[] { list, ask, edit, collect, show, answers });
            return window;
        }
        #endregion
    }
}
