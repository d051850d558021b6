using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.XMPPLogic;
using JabberChatModule;

namespace BririDor
{
    // The main window's chat: log-in, the participant list, and the board session that mirrors
    // this board on the participants'.
    partial class MainForm
    {
        #region Chat and board session
        // The first use logs in to the chat; then it invites the participant chosen in the list
        // to this board, which this user controls once the invitation is accepted.
        public void buttonAddSkypeUser_Click(object sender, EventArgs e)
        {
            string user, password;
            if (drawArea.skypeWrapper == null || !drawArea.skypeWrapper.IsLoginSuccess)
            {
                if (AskLogIn(out user, out password))
                    LogIn(user, password);
                return;
            }
            GListBoxItem chosen = toolBoxRight.imageListBox1.SelectedItem as GListBoxItem;
            XMPPContact contact = ChatRoster().Find(c => chosen != null && c.Handle == chosen.Text);
            if (contact == null)
                return;
            contact.IsInvited = true;
            drawArea.skypeWrapper.InviteOpponent(boardSessionId, contact.Jid);
        }

        static bool AskLogIn(out string user, out string password)
        {
            using (Form dialog = new Form { Text = "Chat log-in", FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new Size(270, 100), StartPosition = FormStartPosition.CenterParent })
            {
                TextBox userBox = new TextBox { Location = new Point(90, 10), Width = 170 };
                TextBox passwordBox = new TextBox { Location = new Point(90, 40), Width = 170, UseSystemPasswordChar = true };
                Button logIn = new Button { Text = "Log in", Location = new Point(90, 70), DialogResult = DialogResult.OK };
                dialog.Controls.AddRange(new Control[] { new Label { Text = "User", Location = new Point(10, 13), AutoSize = true }, userBox,
                    new Label { Text = "Password", Location = new Point(10, 43), AutoSize = true }, passwordBox, logIn });
                dialog.AcceptButton = logIn;
                bool done = dialog.ShowDialog() == DialogResult.OK;
                user = userBox.Text;
                password = passwordBox.Text;
                return done;
            }
        }

        // Logs in as user@ChatDomain, with the user name as resource (contacts of one resource
        // name are not told apart), and joins the board to the chat.
        internal void LogIn(string user, string password)
        {
            string domain = ConfigurationManager.AppSettings["ChatDomain"];
            XMPPCommunication chat = new XMPPCommunication(user + "@" + domain, password, drawArea.skypeManager, "@" + domain, false, user);
            drawArea.skypeWrapper = chat;
            Text = "BririDor - " + user;
            EventHandler<EventArgs> roster = (s, e) => { if (s == drawArea.skypeWrapper) BeginInvoke((MethodInvoker)toolBoxRight.LoadSkypeContactList); };
            chat.OnRosterEnd += roster;
            chat.OnPresence += roster;
            chat.InvitationReceived += FromChat(InvitationReceived);
            chat.OpponentAccepted += FromChat(OpponentAccepted);
            chat.BoardToolType += FromChat(e => SetTool(new MsgToolType(e.Message).ToolType));
            chat.BoardDown += FromChat(e => Replay(drawArea.DrawArea_MouseDown, e.Message));
            chat.BoardtMove += FromChat(e => Replay(drawArea.DrawArea_MouseMove, e.Message));
            chat.BoardUp += FromChat(e => { Replay(drawArea.DrawArea_MouseUp, e.Message); RefreshPages(); });
            // "payload|Tool|ID[|properties]", e.g. "10;20;30;40|Rectangle|5".
            chat.BoardOnDrawObject += FromChat(e =>
            {
                string[] part = e.Message.Split('|');
                drawArea.GetTool((DrawArea.DrawToolType)Enum.Parse(typeof(DrawArea.DrawToolType), part[1])).ProcessRemoteDrawMsg(drawArea, part[0], int.Parse(part[2]));
            });
            // "ID|;w,x,y;w,x,y...", with "@properties" when the board is synchronised.
            chat.BoardOnFreeHandObjectSend += FromChat(e => drawArea.GetTool(DrawArea.DrawToolType.Polygon).ProcessRemoteDrawMsg(drawArea, e.Message.Split('@')[0], 0));
            chat.BoardToolTextChanged += FromChat(e => { foreach (Control box in drawArea.Controls.Find("textBox1", false)) box.Text = e.Message; });
            chat.BoardTextToolLostFocus += FromChat(e => drawArea.Focus());
            // A peer's picture: its ID comes with the press that places it (the peer's file
            // dialog is not opened here), then its place and size, then the picture or its name
            // on the FTP server.
            chat.BoardOnSendImageID += FromChat(e => drawArea.IsImageRecevedFromRemotePc = true);
            chat.BoardOnPosition += FromChat(e => remoteImagePosition = e.Message.Split(';'));
            chat.BoardOnObjectSize += FromChat(e => remoteImageSize = e.Message.Split('|'));
            chat.BoardSendImage += FromChat(e =>
            {
                drawArea.FTPFileName = null;
                drawArea.CartoonImag = (Bitmap)chat.Base64ToImage(e.Message);
                ImageTool.HandleRemoteEvent(drawArea, int.Parse(remoteImagePosition[0]), int.Parse(remoteImagePosition[1]), int.Parse(remoteImageSize[0]), int.Parse(remoteImageSize[1]));
            });
            chat.BoardSendFtpFileName += FromChat(e =>
            {
                ImageTransferParams ftp = new ImageTransferParamsServices().GetImageTransferParams(2);
                string local = new BririDor.FTP.FTPManager().Download(e.Message, ftp.FTPServer, ftp.UserName, ftp.Password);
                if (local.Length == 0)
                    return;
                drawArea.FTPFileName = local;
                ImageTool.HandleRemoteEvent(drawArea, 0, 0, 0, 0);
            });
            chat.BoardOnSyncImage += FromChat(e => ImageTool.HandleRemoteEvent(drawArea, int.Parse(remoteImagePosition[0]), int.Parse(remoteImagePosition[1]),
                int.Parse(remoteImageSize[0]), int.Parse(remoteImageSize[1]), int.Parse(remoteImagePosition[2]), (Bitmap)chat.Base64ToImage(e.Message)));
            JoinPresenting(chat);
        }

        ToolImage ImageTool
        {
            get { return (ToolImage)drawArea.GetTool(DrawArea.DrawToolType.Image); }
        }

        // What a peer sent is not sent back: a presenter and the controller both send.
        bool applyingFromChat;

        void ToChat(Action<XMPPCommunication> send)
        {
            if (drawArea.skypeWrapper != null && !applyingFromChat)
                send(drawArea.skypeWrapper);
        }

        // The chat's events come on its reader thread; the board takes them on its own, from the
        // chat it is logged in to (none once the window is closed).
        EventHandler<XMPPCommunication.StringEventArgs> FromChat(Action<XMPPCommunication.StringEventArgs> handle)
        {
            return (sender, e) => { if (sender == drawArea.skypeWrapper) BeginInvoke((MethodInvoker)delegate { applyingFromChat = true; try { handle(e); } finally { applyingFromChat = false; } }); };
        }

        // A mouse event as MsgData reads it: "L;x;y;delta" (R for the right button).
        static string MouseData(MouseEventArgs e)
        {
            return (e.Button == MouseButtons.Right ? "R" : "L") + ";" + e.X + ";" + e.Y + ";" + e.Delta;
        }

        // A peer's mouse event on this board, which its tools take as not local.
        void Replay(MouseEventHandler handler, string data)
        {
            MsgData mouse = new MsgData(data);
            drawArea.IsLocalEvent = false;
            handler(drawArea, new MouseEventArgs(mouse.MouClik == MsgData.Mcllick.Left ? MouseButtons.Left : MouseButtons.Right, 1, mouse.X, mouse.Y, mouse.Delta));
            drawArea.IsLocalEvent = true;
        }

        XMPPContact Sender(XMPPCommunication.StringEventArgs e)
        {
            return ChatRoster().Find(c => c.Jid.ToString() == e.From + "@" + e.Server + "/" + e.Resource);
        }

        // Joining puts this board in the inviter's session, which the inviter controls.
        void InvitationReceived(XMPPCommunication.StringEventArgs e)
        {
            XMPPContact inviter = Sender(e);
            if (inviter == null || MessageBox.Show(this, inviter.Handle + " invites you to a board. Join?", "BririDor", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            inviter.IsAccepted = inviter.IsContactAdded = true;
            drawArea.skypeManager.IsInTheBoard = true;
            drawArea.skypeManager.ControllerHandle = inviter.Jid.ToString();
            drawArea.skypeWrapper.AcceptInvitation(e.Message, inviter.Jid);
        }

        void OpponentAccepted(XMPPCommunication.StringEventArgs e)
        {
            XMPPContact participant = Sender(e);
            if (participant == null || !participant.IsInvited || e.Message != boardSessionId)
                return;
            participant.IsAccepted = participant.IsContactAdded = true;
            drawArea.skypeManager.IsInTheBoard = drawArea.skypeManager.IsXMPPController = true;
        }

        // The chat's contacts once logged in, else none.
        internal List<XMPPContact> ChatRoster()
        {
            XMPPCommunication chat = drawArea.skypeWrapper;
            return chat != null && chat.IsLoginSuccess ? chat.XMPPRoster : new List<XMPPContact>();
        }
        #endregion
    }
}
