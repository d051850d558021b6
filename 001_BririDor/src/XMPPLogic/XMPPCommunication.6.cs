using System;
using System.Collections.Generic;
using agsXMPP;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.IO;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using JabberChatModule;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        public event EventHandler<StringEventArgs> BoardOnLocalLink
        {
            add { ux += value; }
            remove { ux -= value; }
        }
        public event EventHandler<StringEventArgs> BoardOnSyncRotation
        {
            add { uy += value; }
            remove { uy -= value; }
        }
        public event EventHandler<StringEventArgs> BoardOnSyncImage
        {
            add { uz += value; }
            remove { uz -= value; }
        }
        public event EventHandler<StringEventArgs> BoardOnSyncText
        {
            add { va += value; }
            remove { va -= value; }
        }
        public event EventHandler<StringEventArgs> CopybookMobileText
        {
            add { vb += value; }
            remove { vb -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_CourseSend
        {
            add { vc += value; }
            remove { vc -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_LessonSend
        {
            add { vd += value; }
            remove { vd -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SymbolSend
        {
            add { ve += value; }
            remove { ve -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendStdLessonImage
        {
            add { vf += value; }
            remove { vf -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendSymLessonImage
        {
            add { vg += value; }
            remove { vg -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendZooneLine
        {
            add { vh += value; }
            remove { vh -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendGuideLine
        {
            add { vi += value; }
            remove { vi -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendPPT
        {
            add { vj += value; }
            remove { vj -= value; }
        }
        public List<string> MyPresenseList = new List<string>();
        public string _myJid = "";
        public List<XMPPContact> XMPPRoster = new List<XMPPContact>();
        public List<UserHealth> UserHealthList = new List<UserHealth>();
        Queue messagesQ = new Queue();

        public XMPPCommunication()
        {

        }
        public XMPPCommunication(string userJid, string password, XMPPManager xmppManager, string domain, bool IsReconnect, string Resource)
        {
            foreach (XMPPContact person in XMPPRoster)
            {
                person.IsOnline = false;
                person.IsAccepted = false;
                person.IsContactAdded = false;
                person.IsInterrupted = false;
                person.IsInvited = false;
                person.IsLogged = false;
            }
            // On a reconnect the controller and presenter roles held by xmppManager are kept. Only
            // a fresh login clears them.
            if (!IsReconnect)
            {
                xmppManager.IsXMPPController = false;
                xmppManager.IsInTheBoard = false;
                xmppManager.ControllerHandle = "";
                xmppManager.PresenterHandle = "";
            }
            this._xmppManager = xmppManager;
            XmppCon = new XmppClientConnection();
            XmppCon.SocketConnectionType = agsXMPP.net.SocketConnectionType.Direct;
            // All handlers are attached before Open so that no login, roster, message or presence
            // event is missed.
            XmppCon.OnLogin += new ObjectHandler(XmppCon_OnLogin);
            XmppCon.OnRosterItem += new XmppClientConnection.RosterHandler(XmppCon_OnRosterItem);
            XmppCon.OnRosterEnd += new ObjectHandler(XmppCon_OnRosterEnd);
            XmppCon.OnMessage += new agsXMPP.protocol.client.MessageHandler(XmppCon_OnMessage);

            XmppCon.OnError += new ErrorHandler(XmppCon_OnError);
            XmppCon.OnAuthError += new XmppElementHandler(XmppCon_OnAuthError);
            XmppCon.OnPresence += new PresenceHandler(XmppCon_OnPresence);

            // The server and user name come from userJid. The resource comes from the Resource
            // argument rather than from the JID.
            var jid = new Jid(userJid);
            XmppCon.Server = jid.Server;
            XmppCon.Username = jid.User;
            XmppCon.Password = password;
            XmppCon.Resource = Resource;
            // Priority 11 is sent with the automatic presence that AutoPresence broadcasts after
            // login.
            XmppCon.Priority = 11;
            // Port 5223 with UseSSL uses TLS from the first byte rather than negotiating it. With
            // AutoResolveConnectServer off, the connection goes straight to the server part of the
            // JID and no SRV lookup is made.
            XmppCon.Port = 5223;
            XmppCon.UseSSL = true;
            XmppCon.AutoResolveConnectServer = false;
            XmppCon.UseCompression = true;
            XmppCon.AutoPresence = true;
            XmppCon.OnXmppConnectionStateChanged += new XmppConnectionStateHandler(XmppCon_OnXmppConnectionStateChanged);
            XmppCon.Open();
            _myJid = userJid;
            _domain = domain;
        }

        public void CloseMe()
        {
            if (XmppCon != null)
            {
                // Close is attempted only in the Connected or SessionStarted states. In any other
                // state the call does nothing.
                if (XmppCon.XmppConnectionState == XmppConnectionState.Connected || XmppCon.XmppConnectionState == XmppConnectionState.SessionStarted)
                {
                    XmppCon.Close();
                }
            }
        }

        void XmppCon_OnXmppConnectionStateChanged(object sender, XmppConnectionState state)
        {
            // On disconnect every accepted contact is flagged interrupted, so the board state
            // survives and can be resumed after a reconnect.
            if (state == XmppConnectionState.Disconnected)
            {
                foreach (XMPPContact person in XMPPRoster)
                {
                    if (person.IsAccepted)
                    {
                        person.IsInterrupted = true;
                    }
                }
                pv(this, null);
            }
        }
        /// <summary>
        /// Presence handler that keeps XMPPRoster and PresenceCount in step with who is reachable.
        /// Contacts are keyed by full JID including resource, so the same user signed in from two
        /// places becomes two entries.
        /// </summary>
        void XmppCon_OnPresence(object sender, Presence pres)
        {
            // Ignores presence whose sender resource equals the receiving resource, so this
            // client's own presence does not show up as a contact.
            if (pres.From.Resource == pres.To.Resource)
            {
                return;
            }
            bool alreadyAdded = false;

            #region If Re-appear
            foreach (XMPPContact person in XMPPRoster)
            {
                // The match is by the string user@server/resource. A presence that differs only in
                // resource falls through to the new-contact branch below.
                if (pres.From.User + "@" + pres.From.Server + "/" + pres.From.Resource == person.Jid.ToString())
                {
                    alreadyAdded = true;
                    // A contact who has accepted the board keeps IsOnline and is only marked
                    // interrupted. This lets the board treat the drop as a pause, so the contact
                    // is reinvited when it reappears instead of being lost.
                    if (pres.Type == PresenceType.unavailable)
                    {
                        if (person.IsAccepted)
                        {
                            person.IsInterrupted = true;
                        }
                        else
                        {
                            person.IsOnline = false;
                        }
                        // PresenceCount moves on every matching presence, so duplicate available
                        // or unavailable stanzas for one contact shift the count more than once.
                        PresenceCount--;
                    }
                    if (pres.Type == PresenceType.available)
                    {
                        person.IsOnline = true;
                        // When an accepted contact comes back, isReInvite is set so the board can
                        // send a fresh invitation to rejoin the session.
                        if (person.IsAccepted)
                        {
                            person.IsInterrupted = false;
                            person.isReInvite = true;
                        }
                        PresenceCount++;
                    }
                }
            }
            #endregion

            #region If New
            // Only available presences that carry a resource create a contact, because the JID and
            // Handle below are built from the resource.
            if (!alreadyAdded && pres.From.Resource != null && pres.Type == PresenceType.available)
            {
                XMPPContact newXmppContact = new XMPPContact();
                newXmppContact.Jid = new Jid(pres.From.User, pres.From.Server, pres.From.Resource);
                newXmppContact.Resource = pres.From.Resource;
                newXmppContact.Handle = newXmppContact.Jid.ToString().Replace(_domain, "");
                newXmppContact.IsOnline = true;
                newXmppContact.IsInterrupted = false;
                XMPPRoster.Add(newXmppContact);
                PresenceCount++;
            }
            #endregion
            pv(this, null);
        }
        public void SendMessage(Jid receeverJid, string message)
        {
            XmppCon.Send(new agsXMPP.protocol.client.Message(receeverJid, MessageType.chat, message));
        }
        /// <summary>
        /// Sends a separate chat message to each contact in the list. An empty list sends nothing.
        /// </summary>
        public void SendMessage(List<XMPPContact> receeverList, string message)
        {
            foreach (XMPPContact person in receeverList)
            {
                SendMessage(person.Jid, message);
            }
        }
        /// <summary>
        /// pu is raised before the blocking message box, so its subscribers run first.
        /// </summary>
        void XmppCon_OnAuthError(object sender, Element e)
        {
            pu(this, null);
            MessageBox.Show("Authentication Failed.", "BririDor");
        }

        /// <summary>
        /// The error is reported through pu first, then shown to the user with the exception's
        /// message.
        /// </summary>
        void XmppCon_OnError(object sender, Exception ex)
        {
            pu(this, null);

            MessageBox.Show(ex.Message, "BririDor");
        }

        void XmppCon_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
        {
            ProcessXMPPMessage(msg);
        }
        void ProcessMsg()
        {
            // Drains the queue until it is empty. isMsgProceesing stays true while messages remain
            // and becomes false once the queue is empty.
            while (messagesQ.Count > 0)
            {
                agsXMPP.protocol.client.Message msg = (agsXMPP.protocol.client.Message)messagesQ.Dequeue();
                ProcessXMPPMessage(msg);
                isMsgProceesing = true;
            }
            isMsgProceesing = false;

        }
        /// <summary>
        /// IsRosterLoaded is set before pp is raised, and pp is raised only if it has subscribers.
        /// </summary>
        void XmppCon_OnRosterEnd(object sender)
        {
            IsRosterLoaded = true;
            if (pp != null)
            {
                pp(this, null);
            }


        }

        void XmppCon_OnRosterItem(object sender, agsXMPP.protocol.iq.roster.RosterItem item)
        {

        }

        /// <summary>
        /// IsLoginSuccess is set before pq is raised, so pq's subscribers see the login as
        /// successful.
        /// </summary>
        void XmppCon_OnLogin(object sender)
        {
            IsLoginSuccess = true;

            pq(this, null);
        }

        #region "MY CODE"
        public void SendSkypeMessage(string userHandle, string text)
        {
        }

        #endregion


        /// <summary>
        /// Sends the invite only to the given JID and always returns true. Delivery is not
        /// confirmed.
        /// </summary>
        public bool InviteOpponent(string SessionId, Jid jid)
        {
            SendXMPPMsgl(SessionId, ApplicationMessage.MessageType.BOARD_INVITE, jid);

            return true;
        }
        /// <summary>
        /// Like the invite, the acceptance goes to one JID and always reports true.
        /// </summary>
        public bool AcceptInvitation(string SessionId, Jid jid)
        {
            SendXMPPMsgl(SessionId, ApplicationMessage.MessageType.BOARD_ACCEPT, jid);
            return true;
        }
        /// <summary>
        /// pw is raised before encoding, so its subscribers run before the image data is sent.
        /// </summary>
        public void TransferImage(Image bmp, System.Drawing.Imaging.ImageFormat type)
        {
            if (pw != null)
            {
                pw(this, null);
            }
            string s = ImageToBase64(bmp, type);

            SkypeSendImage(s);
        }
        public void TransferEditedFormulaImage(Image bmp, System.Drawing.Imaging.ImageFormat type)
        {
            string s = ImageToBase64(bmp, type);

            SendEditedFormula(s);
        }

        public void TransferImage(Bitmap bmp)
        {
            if (pw != null)
            {
                pw(this, null);
            }
            string s = ImageToBase64(bmp);

            SkypeSendImage(s);
        }
        /// <summary>
        /// A null image returns an empty string instead of throwing, so receivers get an empty
        /// payload.
        /// </summary>
        public string ImageToBase64(Image image, System.Drawing.Imaging.ImageFormat format)
        {
            if (image != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Convert Image to byte[]
                    image.Save(ms, format);
                    byte[] imageBytes = ms.ToArray();

                    // Convert byte[] to Base64 String
                    string base64String = Convert.ToBase64String(imageBytes);
                    return base64String;
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// This overload always encodes as PNG, whatever the bitmap's original format.
        /// </summary>
        public string ImageToBase64(Bitmap image)
        {
            if (image != null)
            {
                using (MemoryStream ms = new MemoryStream())
                {
                    // Convert Image to byte[]
                    image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                    byte[] imageBytes = ms.ToArray();

                    // Convert byte[] to Base64 String
                    string base64String = Convert.ToBase64String(imageBytes);
                    return base64String;
                }
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// An empty string returns null. Any other text must be valid Base64, or
        /// Convert.FromBase64String throws.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            if ((base64String != string.Empty))
            {
                // Convert Base64 String to byte[]
                byte[] imageBytes = Convert.FromBase64String(base64String);
                // The stream is not disposed here because GDI+ needs the source stream to stay
                // open for as long as the returned Image is in use.
                MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

                // Convert byte[] to Image
                ms.Write(imageBytes, 0, imageBytes.Length);
                Image image = Image.FromStream(ms, true);
                return image;
            }
            return null;
        }
        /// <summary>
        /// The methods from here on broadcast one message type to every contact on the board
        /// through SendForAllBoardContacts. The data string is passed on unchanged.
        /// </summary>
        public void SkypeSendFTPFileName(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDFTPFILENAME);
        }
        public void SkypeSessionId(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SESSIONID);
        }
        public void SkypeAskFeedBackQuestion(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ASKFEEDBACKQUESTION);
        }
        public void MutiChoiceQuesSync(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MULTICHOICEQUESSYNC);
        }
        public void TextBoader(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXT_BORDER);
        }
        public void FormulaWindowChanged(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAWINDOWCHNAGED);
        }
        public void ObjectPoistion(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_OBJECTPOSITION);
        }
        public void ObjectSize(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_OBJECT_SIZE);
        }
        public void TextBoaderSize(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXT_BORDERSIZE);
        }
        public void PageIndexChange(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_PAGEINDEXCHANGED);
        }
        public void SkypeCollectAnswer(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_COLLECTANSWER);
        }
        public void DelKey(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_DELKEY);
        }
        public void MoveObject(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOVEOBJECT);
        }
        public void FormulaBackspaceKey(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULABACKSPACE);
        }
        public void FormulaEsc(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAESC);
        }
        public void Crop(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CROPCLICK);
        }
        public void SendDrawObjectForRemotePC(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_DRAWOBJECT);
        }
        public void SendImageID(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_IMAGEID);
        }
        /// <summary>
        /// Stopping the presenter goes to a single JID with an empty payload rather than to the
        /// whole board.
        /// </summary>
        public void SkypeStopPresenter(string jid)
        {
            SendXMPPMsgl("", ApplicationMessage.MessageType.BOARD_STOPPRESNTER, new Jid(jid));
        }
        /// <summary>
        /// The feedback answer goes only to the given JID, not to every board contact.
        /// </summary>
        public void SkypeSendFeedbackQuesAnswer(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_SENDFEEDBACK_QUES_ANSWER, new Jid(jid));
        }
        public void CheckStatus(string data)
        {
        }
        public void SkypeRedo(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_REDO);
        }
        public void FontBold(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ISBOLD);
        }
        public void FontItalic(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ISITALIC);
        }
        public void FontUnderline(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ISUNDERLINE);
        }
        public void FontSize(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FONTSIZE);
        }
        public void SkypeFeedbackQuisSync(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FEEDBACKQUESTSYNC);
        }
        public void SkypeEndBoard(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_END);
        }
        public void FormulaUndo(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAUNDO);
        }
        public void FormulaLocationChanged(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CONTROLLOCATION);
        }
        public void FormulaSizeChanged(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CONTROLSIZE);
        }
    }
}
