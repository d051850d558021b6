using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.Equation;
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
            XMPPContact contact = ChosenContact();
            if (contact == null)
                return;
            contact.IsInvited = true;
            drawArea.skypeWrapper.InviteOpponent(boardSessionId, contact.Jid);
        }

        XMPPContact ChosenContact()
        {
            GListBoxItem chosen = toolBoxRight.imageListBox1.SelectedItem as GListBoxItem;
            return ChatRoster().Find(c => chosen != null && c.Handle == chosen.Text);
        }

        // The text typed under the participant list goes to the participant chosen there. The
        // messages received so far count as read once this user answers.
        public void buttonSendMessage_Click(object sender, EventArgs e)
        {
            XMPPContact contact = ChosenContact();
            string text = toolBoxRight.textBoxMessage.Text;
            if (contact == null || text.Length == 0)
                return;
            drawArea.skypeWrapper.SkypeSendTextMessage(contact.Jid.ToString(), text);
            InstMessageServices messages = new InstMessageServices();
            DateTime now = DateTime.Now;
            foreach (InstMessage received in messages.GetAllInstMessage(now.Year, now.Month, now.Day, now.Hour, boardSessionId))
                if (!received.IsRead)
                {
                    received.IsRead = true;
                    messages.UpdateInstMessage(received);
                }
            KeepMessage(drawArea.skypeWrapper._myJid, text, true);
            toolBoxRight.textBoxMessage.Clear();
        }

        // A message sent or received is kept with this board's session and shown under the
        // participant list with who sent it.
        void KeepMessage(string from, string text, bool isRead)
        {
            new InstMessageServices().InsertInstMessage(new InstMessage { From = from, MsgDate = DateTime.Now, Message = text, IsRead = isRead, SessionId = boardSessionId });
            toolBoxRight.textBoxMessages.AppendText(from + ": " + text + Environment.NewLine);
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
            AnswerCopybook(chat);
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
                if (part.Length > 3)
                    TakeProperties(part[3]);
            });
            // "ID|;w,x,y;w,x,y...", with "@properties" when the board is synchronised.
            chat.BoardOnFreeHandObjectSend += FromChat(e =>
            {
                string[] part = e.Message.Split('@');
                drawArea.GetTool(DrawArea.DrawToolType.Polygon).ProcessRemoteDrawMsg(drawArea, part[0], 0);
                if (part.Length > 1)
                    TakeProperties(part[1]);
            });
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
            chat.BoardOnSyncImage += FromChat(e =>
            {
                ImageTool.HandleRemoteEvent(drawArea, int.Parse(remoteImagePosition[0]), int.Parse(remoteImagePosition[1]),
                    int.Parse(remoteImageSize[0]), int.Parse(remoteImageSize[1]), int.Parse(remoteImagePosition[2]), (Bitmap)chat.Base64ToImage(e.Message));
                RefreshPages();
            });
            // ToolText.SyncText's fields: text;font;size;bold;italic;underline;x;y;border;R;G;B;
            // border R;G;B;border width;ID.
            chat.BoardOnSyncText += FromChat(e =>
            {
                string[] f = e.Message.Split(';');
                ((ToolText)drawArea.GetTool(DrawArea.DrawToolType.Text)).PlaceText(drawArea, f[0], f[1], int.Parse(f[2]), bool.Parse(f[3]), bool.Parse(f[4]), bool.Parse(f[5]),
                    int.Parse(f[6]), int.Parse(f[7]), bool.Parse(f[8]), ColorFrom(f, 9), ColorFrom(f, 12), int.Parse(f[15]), int.Parse(f[16]));
                RefreshPages();
            });
            chat.BoardOnTextMessage += FromChat(e => KeepMessage(e.From + "@" + e.Server, e.Message, false));
            chat.BoardAddNewLayer += FromChat(e => buttonAddLayer_Click(null, e));
            chat.BoardRemoveLayer += FromChat(e => { ShowPage(int.Parse(e.Message)); buttonDeletePage_Click(null, e); });
            chat.BoardOnPageIndexChanged += FromChat(e => ShowPage(int.Parse(e.Message)));
            chat.BoardUndo += FromChat(e => undoMenuItem_Click(null, e));
            chat.BoardRedo += FromChat(e => redoMenuItem_Click(null, e));
            chat.BoardOnDelKey += FromChat(e => deleteMenuItem_Click(null, e));
            chat.BoardOnSetLineColor += FromChat(e => SetLineColor(ColorFrom(e.Message.Split(';'), 0)));
            chat.BoardIsFillColor += FromChat(e => SetFillColor(ColorFrom(e.Message.Split(';'), 0)));
            chat.BoardOnTextColorChange += FromChat(e => SetTextColor(ColorFrom(e.Message.Split(';'), 0)));
            // The toolbox takes the peer's choice, and its handler applies it.
            chat.BoardIsFill += FromChat(e => toolBoxLeft.cbxFill.Checked = bool.Parse(e.Message));
            chat.BoardOnIsStroke += FromChat(e => toolBoxLeft.cbxStrock.Checked = bool.Parse(e.Message));
            chat.BoardLineType += FromChat(e => toolBoxLeft.imagedCBLines.SelectedIndex = int.Parse(e.Message));
            chat.BoardSetLineWidth += FromChat(e => { toolBoxLeft.trackBarLine.Value = int.Parse(e.Message); trackBarLine_Scroll(toolBoxLeft.trackBarLine, e); });
            chat.BoardOnTextFontType += FromChat(e => toolBoxLeft.fontComboBox.SelectedItem = e.Message);
            chat.BoardOnFontSizeChange += FromChat(e => { toolBoxLeft.trackBarFontSize.Value = int.Parse(e.Message); trackBarFontSize_Scroll(toolBoxLeft.trackBarFontSize, e); });
            chat.BoardOnBold += FromChat(e => { if (bool.Parse(e.Message) != drawArea.TextFontStyle.HasFlag(FontStyle.Bold)) boldButton_Click(null, e); });
            chat.BoardOnItalic += FromChat(e => { if (bool.Parse(e.Message) != drawArea.TextFontStyle.HasFlag(FontStyle.Italic)) italicButton_Click(null, e); });
            chat.BoardOnUnderline += FromChat(e => { if (bool.Parse(e.Message) != drawArea.TextFontStyle.HasFlag(FontStyle.Underline)) underlineButton_Click(null, e); });
            chat.BoardZoomInOut += FromChat(e => SetZoom(float.Parse(e.Message)));
            chat.BoardOnSetPan += FromChat(e => SetPanning(true));
            chat.BoardOnResetPan += FromChat(e => SetPanning(false));
            chat.BoardRotateRight += FromChat(e => rotateMenuItem_Click(null, e));
            chat.BoardRotateReset += FromChat(e => { drawArea.Rotation = 0; drawArea.Refresh(); });
            // The formula editor the peer's click placed here takes what goes into the peer's.
            chat.BoardFormulaButtonClick += FromChat(e => FormulaTool.ProcessTextData(drawArea, FormulaArgs(e.Message)));
            chat.BoardOnFormulaBackspaceKey += FromChat(e => FormulaTool.DeleteFormulaItemByName(drawArea, e.Message));
            chat.BoardOnFormulaUndo += FromChat(e => FormulaTool.UnDoFormula(drawArea));
            chat.BoardFormulaWrite += FromChat(e => FormulaTool.WriteFormula(drawArea));
            chat.BoardOnFormulaFocus += FromChat(e => FormulaTool.SetFormulaForcusedControl(drawArea, e.Message));
            chat.BoardOnFontScriptChange += FromChat(e => FormulaTool.FormulaFontScriptChanaged(drawArea, e.Message));
            chat.BoardOnLocationChanged += FromChat(e => FormulaTool.FormulaLocationChange(drawArea, e.Message));
            chat.BoardOnFormulaSizeChanged += FromChat(e => FormulaTool.FormulaSizeChange(drawArea, e.Message));
            JoinPresenting(chat);
        }

        // A colour as XMPPCommunication.SetTextColor sends it, "R;G;B", and back from the three
        // fields at start.
        static string ColorData(Color color)
        {
            return color.R + ";" + color.G + ";" + color.B;
        }

        static Color ColorFrom(string[] fields, int start)
        {
            return Color.FromArgb(int.Parse(fields[start]), int.Parse(fields[start + 1]), int.Parse(fields[start + 2]));
        }

        // The properties SyncDrawObjects sends with an object, "R;G;B;width;fill R;G;B;filled;pen
        // type;ID", given to the object the tool has just added to this page for it (and to its
        // undo step).
        void TakeProperties(string properties)
        {
            string[] p = properties.Split(';');
            DrawObject o = ActiveGraphics[0];
            o.Color = ColorFrom(p, 0);
            o.PenWidth = int.Parse(p[3]);
            o.FillColor = ColorFrom(p, 4);
            o.Filled = bool.Parse(p[7]);
            o.PenType = (DrawingPens.PenType)int.Parse(p[8]);
            o.DrawPen = o.PenType == DrawingPens.PenType.Generic ? null : DrawingPens.SetCurrentPen(o.PenType);
            drawArea.UpdateCommandHistory(new CommandAdd(o));
            drawArea.Refresh();
        }

        ToolImage ImageTool
        {
            get { return (ToolImage)drawArea.GetTool(DrawArea.DrawToolType.Image); }
        }

        Tool FormulaTool
        {
            get { return drawArea.GetTool(DrawArea.DrawToolType.Equation); }
        }

        // What goes into a formula editor, as the peer's editor takes it: "code;font;from the
        // keyboard;Shift;Caps Lock;box name", one character a box as MainForm's callers make it.
        static string FormulaData(EquationArgs ea)
        {
            return string.Join(";", ea.Code, ea.FontName, ea.IsFromKeyBoard, ea.IsShiftPressed, ea.IsCapsLockPressed, ea.ControlName);
        }

        static EquationArgs FormulaArgs(string data)
        {
            string[] f = data.Split(';');
            return new EquationArgs { Code = f[0], FontName = f[1], IsFromKeyBoard = bool.Parse(f[2]), IsShiftPressed = bool.Parse(f[3]), IsCapsLockPressed = bool.Parse(f[4]),
                ControlName = f[5], Length = 1, IsAsciiCovNeed = true, Width = 30, Height = 40 };
        }

        // What a peer did is not sent back to the session while this board repeats it.
        void ToChat(Action<XMPPCommunication> send)
        {
            if (drawArea.skypeWrapper != null && !fromChat)
                send(drawArea.skypeWrapper);
        }

        bool fromChat;

        // The chat's events come on its reader thread; the board takes them on its own, from the
        // chat it is logged in to (none once the window is closed).
        EventHandler<XMPPCommunication.StringEventArgs> FromChat(Action<XMPPCommunication.StringEventArgs> handle)
        {
            return (sender, e) =>
            {
                if (sender == drawArea.skypeWrapper)
                    BeginInvoke((MethodInvoker)delegate
                    {
                        fromChat = true;
                        try { handle(e); }
                        finally { fromChat = false; }
                    });
            };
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

        // The full JID a chat event came from.
        static string SenderJid(XMPPCommunication.StringEventArgs e)
        {
            return e.From + "@" + e.Server + "/" + e.Resource;
        }

        XMPPContact Sender(XMPPCommunication.StringEventArgs e)
        {
            return ChatRoster().Find(c => c.Jid.ToString() == SenderJid(e));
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
            // The participant who joins is sent this board's settings and what is on this page
            // already (not a peer's action repeated here).
            fromChat = false;
            ToChat(chat =>
            {
                chat.SetLineColor(ColorData(drawArea.LineColor));
                chat.SkypeSetLineWidth(drawArea.LineWidth.ToString());
                chat.IsStroke(drawArea.IsStrock.ToString());
                chat.SelectedLineType(((int)drawArea.PenType).ToString());
                chat.SkypeFillColor(ColorData(drawArea.FillColor));
                chat.SkypeFill(drawArea.DrawFilled.ToString());
                chat.SetTextColor(drawArea.TextColor.R, drawArea.TextColor.G, drawArea.TextColor.B);
                chat.TextFontType(drawArea.TextFontFamily.Name);
                chat.FontSize(drawArea.TextSize.ToString());
                chat.FontBold(drawArea.TextFontStyle.HasFlag(FontStyle.Bold).ToString());
                chat.FontItalic(drawArea.TextFontStyle.HasFlag(FontStyle.Italic).ToString());
                chat.FontUnderline(drawArea.TextFontStyle.HasFlag(FontStyle.Underline).ToString());
            });
            SyncDrawObjects.SyncAll(drawArea);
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
