/*
 * Connects one user to an XMPP server, tracks the presence of other users' resources, and sends
 * whiteboard and copybook commands to them as chat messages. Each outgoing command is wrapped in
 * an ApplicationMessage that holds a message type and a string payload, turned into text with
 * ToString, and sent as a chat-type message. Broadcast commands pass two gates before delivery.
 * SendForAllBoardContacts drops them unless the manager reports being in the board.
 * SendXMPPMsgAllOnBoard drops them unless this user is controller or presenter, or the type is on
 * a short list, and then sends to accepted, uninterrupted contacts. Direct commands skip both
 * gates and go to one JID through SendXMPPMsgl. The presence and connection-state handlers keep
 * the XMPPContact flags that the broadcast path reads, and raise presenceEvent after each change.
 */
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
using agsXMPP.Collections;
using agsXMPP.protocol.iq.register;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.x.muc;
using agsXMPP.sasl.core;
namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        /// <summary>
        /// Like every event accessor below, this only forwards subscribe and unsubscribe to a
        /// private delegate field of the same name in lower camel case, which holds the subscriber
        /// list.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnLocalLink
        {
            add { boardOnLocalLink += value; }
            remove { boardOnLocalLink -= value; }
        }
        public event EventHandler<StringEventArgs> BoardOnSyncRotation
        {
            add { boardOnSyncRotation += value; }
            remove { boardOnSyncRotation -= value; }
        }
        public event EventHandler<StringEventArgs> BoardOnSyncImage
        {
            add { boardOnSyncImage += value; }
            remove { boardOnSyncImage -= value; }
        }
        public event EventHandler<StringEventArgs> BoardOnSyncText
        {
            add { boardOnSyncText += value; }
            remove { boardOnSyncText -= value; }
        }
        /// <summary>
        /// The copybook events follow the same pattern: each subscription goes straight onto its
        /// own backing delegate field, so a handler is removed only by passing the same delegate to
        /// remove.
        /// </summary>
        public event EventHandler<StringEventArgs> CopybookMobileText
        {
            add { copybookMobileText += value; }
            remove { copybookMobileText -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_CourseSend
        {
            add { copybook_CourseSend += value; }
            remove { copybook_CourseSend -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_LessonSend
        {
            add { copybook_LessonSend += value; }
            remove { copybook_LessonSend -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SymbolSend
        {
            add { copybook_SymbolSend += value; }
            remove { copybook_SymbolSend -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendStdLessonImage
        {
            add { copybook_SendStdLessonImage += value; }
            remove { copybook_SendStdLessonImage -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendSymLessonImage
        {
            add { copybook_SendSymLessonImage += value; }
            remove { copybook_SendSymLessonImage -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendZooneLine
        {
            add { copybook_SendZooneLine += value; }
            remove { copybook_SendZooneLine -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendGuideLine
        {
            add { copybook_SendGuideLine += value; }
            remove { copybook_SendGuideLine -= value; }
        }
        public event EventHandler<StringEventArgs> Copybook_SendPPT
        {
            add { copybook_SendPPT += value; }
            remove { copybook_SendPPT -= value; }
        }
        /// <summary>
        /// Filled as presences arrive. Each entry is one full JID (user@server/resource), so one
        /// user logged in from two resources gives two contacts. The broadcast path reads
        /// IsAccepted and IsInterrupted on these entries.
        /// </summary>
        public List<string> MyPresenseList = new List<string>();
        /// <summary>
        /// Set at the end of the constructor to the full userJid string passed in, unchanged.
        /// </summary>
        public string _myJid = "";
        public List<XMPPContact> XMPPRoster = new List<XMPPContact>();
        public List<UserHealth> UserHealthList = new List<UserHealth>();
        /// <summary>
        /// Non-generic queue holding received Message objects. ProcessMsg casts each element back
        /// to Message, so anything else put in it fails at the cast.
        /// </summary>
        Queue messagesQ = new Queue();

        /// <summary>
        /// Creates no connection; XmppCon stays unset until the other constructor runs, so CloseMe
        /// is a no-op on an instance built this way.
        /// </summary>
        public XMPPCommunication()
        {

        }
        /// <summary>
        /// Sets up the connection and starts it; the login result arrives later through
        /// XmppCon_OnLogin or XmppCon_OnAuthError. Each connection event is wired before Open so
        /// that early callbacks reach these handlers.
        /// </summary>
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
            // On a reconnect the manager's controller and presenter state is kept, so a session in
            // progress can carry on. A fresh connection clears it, and the user starts outside the
            // board with no controller or presenter handle.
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
            XmppCon.OnLogin += new ObjectHandler(XmppCon_OnLogin);
            XmppCon.OnRosterItem += new XmppClientConnection.RosterHandler(XmppCon_OnRosterItem);
            XmppCon.OnRosterEnd += new ObjectHandler(XmppCon_OnRosterEnd);
            XmppCon.OnMessage += new agsXMPP.protocol.client.MessageHandler(XmppCon_OnMessage);

            XmppCon.OnError += new ErrorHandler(XmppCon_OnError);
            XmppCon.OnAuthError += new XmppElementHandler(XmppCon_OnAuthError);
            XmppCon.OnPresence += new PresenceHandler(XmppCon_OnPresence);

            var jid = new Jid(userJid);
            XmppCon.Server = jid.Server;
            XmppCon.Username = jid.User;
            XmppCon.Password = password;
            XmppCon.Resource = Resource;
            XmppCon.Priority = 11;
            // Port 5223 with UseSSL is the XMPP port where TLS starts as soon as the socket opens,
            // before any XMPP stream data.
            XmppCon.Port = 5223;
            XmppCon.UseSSL = true;
            // With automatic resolution off, the library connects straight to the JID's server
            // host on the port above and does no DNS SRV lookup.
            XmppCon.AutoResolveConnectServer = false;
            XmppCon.UseCompression = true;
            // AutoPresence makes the library send this client's initial presence after login,
            // which is what lets other clients' XmppCon_OnPresence see this resource come online.
            XmppCon.AutoPresence = true;
            XmppCon.OnXmppConnectionStateChanged += new XmppConnectionStateHandler(XmppCon_OnXmppConnectionStateChanged);
            XmppCon.Open();
            _myJid = userJid;
            _domain = domain;
        }

        /// <summary>
        /// Closes only in the Connected or SessionStarted states. In any other state, or with no
        /// connection object, the call does nothing.
        /// </summary>
        public void CloseMe()
        {
            if (XmppCon != null)
            {
                if (XmppCon.XmppConnectionState == XmppConnectionState.Connected || XmppCon.XmppConnectionState == XmppConnectionState.SessionStarted)
                {
                    XmppCon.Close();
                }
            }
        }

        /// <summary>
        /// A disconnect keeps every contact in XMPPRoster and marks each accepted one as
        /// interrupted, so SendXMPPMsgAllOnBoard skips them until they are seen online again. State
        /// changes other than Disconnected are ignored.
        /// </summary>
        void XmppCon_OnXmppConnectionStateChanged(object sender, XmppConnectionState state)
        {
            if (state == XmppConnectionState.Disconnected)
            {
                foreach (XMPPContact person in XMPPRoster)
                {
                    if (person.IsAccepted)
                    {
                        person.IsInterrupted = true;
                    }
                }
                presenceEvent(this, null);
            }
        }
        /// <summary>
        /// Updates or creates the contact that matches the sender's full JID, then raises
        /// presenceEvent. Presence types other than available and unavailable, such as subscription
        /// requests, still mark a match as found but change no flags and no count.
        /// </summary>
        void XmppCon_OnPresence(object sender, Presence pres)
        {
            // A presence whose sender resource equals the receiver resource is treated as this
            // client's own presence echoed back and is skipped entirely, with no event raised.
            if (pres.From.Resource == pres.To.Resource)
            {
                return;
            }
            bool alreadyAdded = false;

            #region If Re-appear
            foreach (XMPPContact person in XMPPRoster)
            {
                // Matching compares whole "user@server/resource" text, so the same user on a
                // second resource does not match and becomes a separate contact.
                if (pres.From.User + "@" + pres.From.Server + "/" + pres.From.Resource == person.Jid.ToString())
                {
                    alreadyAdded = true;
                    // An accepted contact that goes offline keeps IsOnline but is marked
                    // interrupted, which keeps it in the board session while broadcasts skip it. A
                    // contact that is not accepted is simply marked offline.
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
                        PresenceCount--;
                    }
                    // When an accepted contact comes back, IsInterrupted is cleared and isReInvite
                    // is set. For example, an accepted "u@host/r1" going unavailable lowers
                    // PresenceCount by one and sets IsInterrupted. Its next available presence
                    // raises the count again, clears IsInterrupted and sets isReInvite.
                    if (pres.Type == PresenceType.available)
                    {
                        person.IsOnline = true;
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
            presenceEvent(this, null);
        }
        /// <summary>
        /// Wraps the text as the body of a chat-type message and hands it to the connection
        /// straight away. There is no check that the connection is open or the receiver online.
        /// </summary>
        public void SendMessage(Jid receeverJid, string message)
        {
            XmppCon.Send(new agsXMPP.protocol.client.Message(receeverJid, MessageType.chat, message));
        }
        /// <summary>
        /// Sends one separate message per contact, in list order; an empty list sends nothing.
        /// </summary>
        public void SendMessage(List<XMPPContact> receeverList, string message)
        {
            foreach (XMPPContact person in receeverList)
            {
                SendMessage(person.Jid, message);
            }
        }
        /// <summary>
        /// errorEvent is raised before the blocking message box, so its subscribers run first.
        /// </summary>
        void XmppCon_OnAuthError(object sender, Element e)
        {
            errorEvent(this, null);
            MessageBox.Show("Authentication Failed.", "BririDor");
        }

        /// <summary>
        /// The error is reported through errorEvent first, then shown to the user with the
        /// exception's message.
        /// </summary>
        void XmppCon_OnError(object sender, Exception ex)
        {
            errorEvent(this, null);

            MessageBox.Show(ex.Message, "BririDor");
        }

        /// <summary>
        /// Each incoming message is handled right away on the library's callback; this path does
        /// not go through messagesQ.
        /// </summary>
        void XmppCon_OnMessage(object sender, agsXMPP.protocol.client.Message msg)
        {
            ProcessXMPPMessage(msg);
        }
        /// <summary>
        /// Drains messagesQ in first-in, first-out order, passing each message to the same
        /// ProcessXMPPMessage used for live messages, and clears isMsgProceesing once the queue is
        /// empty.
        /// </summary>
        void ProcessMsg()
        {
            while (messagesQ.Count > 0)
            {
                agsXMPP.protocol.client.Message msg = (agsXMPP.protocol.client.Message)messagesQ.Dequeue();
                ProcessXMPPMessage(msg);
                isMsgProceesing = true;
            }
            isMsgProceesing = false;

        }
        /// <summary>
        /// IsRosterLoaded is set before rosterEndEvent is raised, and rosterEndEvent is raised only
        /// if it has subscribers.
        /// </summary>
        void XmppCon_OnRosterEnd(object sender)
        {
            IsRosterLoaded = true;
            if (rosterEndEvent != null)
            {
                rosterEndEvent(this, null);
            }


        }

        /// <summary>
        /// Roster items are ignored; contacts enter XMPPRoster only through presence.
        /// </summary>
        void XmppCon_OnRosterItem(object sender, agsXMPP.protocol.iq.roster.RosterItem item)
        {

        }

        /// <summary>
        /// IsLoginSuccess is set before loggedEvent is raised, so loggedEvent's subscribers see the
        /// login as successful.
        /// </summary>
        void XmppCon_OnLogin(object sender)
        {
            IsLoginSuccess = true;

            loggedEvent(this, null);
        }

        #region "MY CODE"
        public void SendSkypeMessage(string userHandle, string text)
        {
        }

        #endregion


        /// <summary>
        /// Sends directly to one JID with the session id as payload. That bypasses the board and
        /// role gates, so it works before this user is in the board. Returns true whether or not
        /// the message is delivered.
        /// </summary>
        public bool InviteOpponent(string SessionId, Jid jid)
        {
            SendXMPPMsgl(SessionId, ApplicationMessage.MessageType.BOARD_INVITE, jid);

            return true;
        }
        /// <summary>
        /// Same direct path as InviteOpponent, with the accept type. The result is true in every
        /// case.
        /// </summary>
        public bool AcceptInvitation(string SessionId, Jid jid)
        {
            SendXMPPMsgl(SessionId, ApplicationMessage.MessageType.BOARD_ACCEPT, jid);
            return true;
        }
        /// <summary>
        /// imageTransferStartsEvent is raised before encoding, so its subscribers run before the
        /// image data is sent.
        /// </summary>
        public void TransferImage(Image bmp, System.Drawing.Imaging.ImageFormat type)
        {
            if (imageTransferStartsEvent != null)
            {
                imageTransferStartsEvent(this, null);
            }
            // A null image encodes to an empty string, and that empty payload is still passed on
            // to SkypeSendImage.
            string s = ImageToBase64(bmp, type);

            SkypeSendImage(s);
        }
        /// <summary>
        /// Unlike TransferImage, it raises no start event, and it sends under the edited-formula
        /// type rather than the image type.
        /// </summary>
        public void TransferEditedFormulaImage(Image bmp, System.Drawing.Imaging.ImageFormat type)
        {
            string s = ImageToBase64(bmp, type);

            SendEditedFormula(s);
        }

        /// <summary>
        /// This overload fixes the encoding to PNG through ImageToBase64(Bitmap).
        /// </summary>
        public void TransferImage(Bitmap bmp)
        {
            if (imageTransferStartsEvent != null)
            {
                imageTransferStartsEvent(this, null);
            }
            string s = ImageToBase64(bmp);

            SkypeSendImage(s);
        }
        /// <summary>
        /// The image is written in the given format into a memory buffer, and its bytes are
        /// Base64-encoded. Base64 turns every 3 bytes into 4 characters, so a 30,000-byte image
        /// becomes a 40,000-character payload. A null image gives an empty string rather than an
        /// exception.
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
        /// Same as the overload above, but the format is fixed to PNG.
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
        /// An empty string returns null. A null string is not equal to string.Empty, so it goes on
        /// to Convert.FromBase64String, which throws ArgumentNullException, and text that is not
        /// valid Base64 throws FormatException. The memory stream is left open because GDI+ reads
        /// from the stream for as long as the Image exists.
        /// </summary>
        public Image Base64ToImage(string base64String)
        {
            if ((base64String != string.Empty))
            {
                // Convert Base64 String to byte[]
                byte[] imageBytes = Convert.FromBase64String(base64String);
                MemoryStream ms = new MemoryStream(imageBytes, 0, imageBytes.Length);

                // Convert byte[] to Image
                ms.Write(imageBytes, 0, imageBytes.Length);
                Image image = Image.FromStream(ms, true);
                return image;
            }
            return null;
        }
        /// <summary>
        /// Like each of the one-line wrappers below that call SendForAllBoardContacts, it passes
        /// the payload through unchanged under its own message type. Nothing is sent unless the
        /// manager reports being in the board and the role check in SendXMPPMsgAllOnBoard allows
        /// the type.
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
        /// Sent directly to the JID parsed from the string, with an empty payload, so neither the
        /// board gate nor the role check applies.
        /// </summary>
        public void SkypeStopPresenter(string jid)
        {
            SendXMPPMsgl("", ApplicationMessage.MessageType.BOARD_STOPPRESNTER, new Jid(jid));
        }
        /// <summary>
        /// A direct message to one JID; unlike the broadcast version of the answer types, it goes
        /// out even when this user is not in the board.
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
        /// <summary>
        /// BOARD_END is not on the exempt list in SendXMPPMsgAllOnBoard, so only a controller or
        /// presenter in the board can broadcast it.
        /// </summary>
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

        #region ...Board Related Messages...

        public void FormulaFontScript(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULA_BOARD_SCRIPTS);
        }

        /// <summary>
        /// Unlike the broadcast wrappers, this goes only to the given JID and does not depend on
        /// board membership.
        /// </summary>
        public void ResolutionChanged(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_RESOLUTION, new agsXMPP.Jid(jid));
        }
        public void InternetLink(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_INTERNET_LINK);
        }

        public void LocalLink(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LOCAL_LINK);
        }

        public void FormulaFocus(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAFOCUS);
        }

        public void TextFontType(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTFONTTYPE);    
        }

        public void ShapeSelection(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SHAPE_SELECTION);
        }

        public void SkypeLayerSelectionChanged(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LAYERSELECTIONCHANGED);
        }

        public void SkypeSetLineWidth(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SETLINEWIDTH);
        }

        public void SkypeSetImageBorderWidth(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_IMAGE_BORDER_WIDTH);
        }

        /// <summary>
        /// BOARD_ONLINE_STATUS is on the exempt list, so any participant in the board can broadcast
        /// it, not only the controller or presenter.
        /// </summary>
        public void OnlineStatus(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ONLINE_STATUS);
        }

        public void SkypeToolTextChanged(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOLTEXTCHANGED);
        }

        public void SkypeToolTextLostFocus(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOLTEXTLOSTFOCUS);
        }

        /// <summary>
        /// BOARD_TEXTMESSAGE is exempt from the role check, so ordinary participants can broadcast
        /// chat text to the board.
        /// </summary>
        public void SkypeSendTextMessage(string data) 
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTMESSAGE);
        }

        /// <summary>
        /// A direct overload that takes the JID first and the data second, the reverse of
        /// ResolutionChanged and other direct senders; swapping the arguments sends the text to the
        /// wrong address.
        /// </summary>
        public void SkypeSendTextMessage(string jid,string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_TEXTMESSAGE,new agsXMPP.Jid(jid));
        }
        /// <summary>
        /// Sent directly to one participant with the JID first, so no board membership is needed.
        /// </summary>
        public void CloseParticipent(string jid, string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_CLOSEPARTICIPENT, new agsXMPP.Jid(jid));
        }
        /// <summary>
        /// A direct message like CloseParticipent, under the leave-board type, JID first.
        /// </summary>
        public void LeaveParticipent(string jid, string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_LEAVE_BOARD, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// BOARD_WINDOWCLOSE is exempt from the role check, so any participant in the board can
        /// announce a window close.
        /// </summary>
        public void WindowClose(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_WINDOWCLOSE);
        }

        public void ConfirmStatus(string jid, string data)
        {
        }

        public void SkypeFormulaToolClick(string data)
        {
              SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULATOOLCLICK);
        }

        public void SkypeFormulaButtonClick(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULABUTTONCLICK);
        }

        public void SkypeFormulaWrite(string data)
        {
               SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAWRITE);
        }

        public void SkypeFillColor(string data)
        {
               SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FILLCOLOR);
        }

        /// <summary>
        /// The payload is the three values joined by semicolons, for example R=255, G=0, B=128
        /// gives "255;0;128". Values are not range-checked, so -1 would be sent as "-1".
        /// </summary>
        public void SetTextColor(int R, int G, int B)
        {
            string data = R.ToString() + ";" + G.ToString() + ";" + B.ToString();
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTCOLOR);   
        }

        /// <summary>
        /// Uses the same "R;G;B" format as SetTextColor, under the text-border colour type.
        /// </summary>
        public void SetTextBorderColor(int R, int G, int B)
        {
            string data = R.ToString() + ";" + G.ToString() + ";" + B.ToString();
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTBORDERCOLOR);   
        }

        public void SetLineColor(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LINECOLOR);
        }

        public void CopyPage(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_COPYPAGE);
        }

        public void SyncRotation(string data)
        {
              SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SYC_ROTATION);
        }

        /// <summary>
        /// The payload is sent as given; TransferImage uses this method for its Base64 image text.
        /// </summary>
        public void SkypeSendImage(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDIMAGE);
        }

        /// <summary>
        /// Encodes the bitmap as PNG Base64. A null bitmap gives an empty payload, which is still
        /// broadcast.
        /// </summary>
        public void SyncImage(Bitmap bmp)
        {
            string data = ImageToBase64(bmp);
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SYC_IMAGE);
        }

        public void SendEditedFormula(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDEDITEDFORMULA);
        }

        public void FormulaObjectReset(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAOBJECTIDRESET);
        }

        public void CropImage(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CROPIMAGE);
        }

        /// <summary>
        /// The display name is the payload, sent directly to the given JID.
        /// </summary>
        public void SkypeAskForControl(string jid, string displayName)
        {
            SendXMPPMsgl(displayName, ApplicationMessage.MessageType.BOARD_ASKFORCONTROL, new agsXMPP.Jid(jid));
        }

        public void SkypeZoomInOut(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ZOOMINOUT);
        }

        /// <summary>
        /// Sent directly to the chosen JID, so it reaches that user whatever this user's role or
        /// board state.
        /// </summary>
        public void InviteForPresenting(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_PRESNTER, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// A direct reply to one JID, under the reject type.
        /// </summary>
        public void RejectPresentingRequest(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_REJECTPRESENTINGREQUEST, new agsXMPP.Jid(jid));
        }

        public void Move(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOVE);
        }

        public void Up(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_UP);
        }

        public void Down(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_DOWN);
        }

        public void ToolType(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOLTYPE);
        }

        public void ShapeComboSelection(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SHAPECOMBO_SELECTION);
        }

        public void Undo(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_UNDO);
        }

        public void AddLayer(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ADDLAYER);
        }

        public void RemoveLayer(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_REMOVELAYER);
        }

        /// <summary>
        /// Sent directly, so the board gate and role check do not apply, even though this type is
        /// also on the exempt list for broadcasts.
        /// </summary>
        public void MultichoiseQuesAnswer(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_MULTICHOICEQUES_ANSWER,new agsXMPP.Jid(jid));
        }

        public void RorateLeft(string data)

        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATELEFT);
        }

        public void RorateRight(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATERIGHT);
        }
        public void ChangeScreenSize(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CHANGE_SCREEN_SIZE);
        }
        public void RenamePage(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_RENAME_PAGE);
        }


        public void CTRL(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CTRL);
        }

        public void EquationEditorBorder(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_EQAUATION_BORDER);
        }

        /// <summary>
        /// The JID comes first and the data second, the same order as CloseParticipent and the
        /// reverse of InviteForPresenting.
        /// </summary>
        public void ConfirmPresnting(string jid,string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_CONFIRM_PRESNTING, new agsXMPP.Jid(jid));
        } 

        /// <summary>
        /// BOARD_USERBUSY is exempt from the role check, so any participant in the board can
        /// broadcast it.
        /// </summary>
        public void UserBusy(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_USERBUSY);
        }

        /// <summary>
        /// The feedback type is exempt from the role check, but the resend type below is not. So a
        /// plain participant can send feedback once, while only a controller or presenter can
        /// resend it.
        /// </summary>
        public void FreeHandDrawFeedback(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDFREEHANDFEEDBACK);
        }

        public void FreeHandDrawFeedbackResend(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDRESNDFREEHANDFEEDBACK);
        }

        public void FreeHandDrawObjectData(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDFREEHANDOBJECT);
        }

        public void FreeHandDrawObjectDataResend(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_RESENDFREEHANDOBJECT);
        }

        public void RorateReset(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATERESET);
        }

        public void SelectedLineType(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LINETYPE);
        }

        public void SetPan(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SETPAN);
        }

        /// <summary>
        /// BOARD_CONFIRM_IMAGE_TRANS is exempt, so a participant receiving an image can confirm it
        /// to the board.
        /// </summary>
        public void ConfirmImageTrans(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CONFIRM_IMAGE_TRANS);
        }

        public void ResetPan(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_RSETPAN);
        }

        public void EquationBorderColor(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_EQUATIONBORDERCOLOR);
        }

        public void EquationTextColor(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_EQUATIONTEXTCOLOR);
        }

        /// <summary>
        /// Sent directly to one JID under the question-feedback-received type; that type is also
        /// exempt when broadcast.
        /// </summary>
        public void QuestionFeedbackConfirmation(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_RECEIVEDAQUESTIONFEEDBACK, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// Sent directly to one JID, data first and JID second.
        /// </summary>
        public void DisplayNameEdited(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_DISPLAYNAME_EDITED, new agsXMPP.Jid(jid));
        }

        public void SkypeFill(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ISFILL);
        }
        public void IsStroke(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ISSTROKE);
        }

        public void Copy(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_COPY);
        }

        public void Cut(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CUT);
        }

        public void Phaste(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_PHASTE);
        }

        public void ToolSelection(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOL_SELECTION);
        }

        public void RotateToolSelection(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATE_TOOL);
        }

        public void SyncText(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SYC_TEXT);
        }

        public void PageMoveNext(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOVE_NEXT);
        }

        public void PageMovePrev(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOVE_PRV);
        }

        public void PageClear(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CLEAR_PAGE);
        }

        public void MouseWheelPos(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOUSEWHEEL_POS); 
        }

        public void ZoomTrackBar(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ZOOM_TRACK_BAR); 
        }

        #endregion

        #region ...Base Methods...

        /// <summary>
        /// The first gate: outside the board every broadcast wrapper sends nothing and reports
        /// nothing.
        /// </summary>
        private void SendForAllBoardContacts(string data, ApplicationMessage.MessageType type)
        {
            if (!_xmppManager.IsInTheBoard)
                return;
            SendXMPPMsgAllOnBoard(data, type);
        }

        /// <summary>
        /// Sends to every roster contact, with no board gate, role check or contact-flag filter.
        /// </summary>
        private void SendMessageForOnlineAndOffLineContatcs(string data, ApplicationMessage.MessageType type)
        {
            SendXMPPMsgOnlineAndOffLineContatcs(data, type);
        }

        /// <summary>
        /// The common direct path. It builds the ApplicationMessage and sends its ToString text as
        /// a chat message to one JID, bare or full. There is no board or role gate.
        /// </summary>
        private void SendXMPPMsgl(string data, ApplicationMessage.MessageType type, agsXMPP.Jid receeverJid)
        {
            ApplicationMessage message = new ApplicationMessage();
            message.Type = type;
            message.Data = data;

            string strXMPPMessage = message.ToString();
            SendMessage(receeverJid, strXMPPMessage);
        }

        /// <summary>
        /// The second gate. For example, a participant who is neither controller nor presenter
        /// calling Undo sends nothing, because BOARD_UNDO is not listed. The same participant
        /// calling UserBusy does send, because that type is listed.
        /// </summary>
        private void SendXMPPMsgAllOnBoard(string data, ApplicationMessage.MessageType type)
        {
            if (!_xmppManager.IsXMPPController && !_xmppManager.IsPresentor && !(
                type == ApplicationMessage.MessageType.BOARD_WINDOWCLOSE
                || type == ApplicationMessage.MessageType.BOARD_ONLINE_STATUS
                || type == ApplicationMessage.MessageType.BOARD_MULTICHOICEQUES_ANSWER
                || type == ApplicationMessage.MessageType.BOARD_SENDFEEDBACK_QUES_ANSWER
                || type == ApplicationMessage.MessageType.BOARD_CONFIRM_IMAGE_TRANS
                || type == ApplicationMessage.MessageType.BOARD_SENDFREEHANDFEEDBACK
                || type == ApplicationMessage.MessageType.BOARD_USERBUSY
                || type == ApplicationMessage.MessageType.BOARD_RECEIVEDAQUESTIONFEEDBACK
                || type == ApplicationMessage.MessageType.BOARD_TEXTMESSAGE))
                return;
            ApplicationMessage message = new ApplicationMessage();
            message.Type = type;
            message.Data = data;

            string strXMPPMessage = message.ToString();

            // The text is built once above and reused for each recipient. Only accepted contacts
            // that are not interrupted receive it; IsOnline is not consulted.
            foreach (XMPPContact contact in XMPPRoster)
            {
                if (contact.IsAccepted && !contact.IsInterrupted)
                {
                    SendMessage(contact.Jid, strXMPPMessage);
                }
            }
        }

        /// <summary>
        /// Sends to every contact in XMPPRoster, whatever its online, accepted or interrupted
        /// flags.
        /// </summary>
        private void SendXMPPMsgOnlineAndOffLineContatcs(string data, ApplicationMessage.MessageType type)
        {
            ApplicationMessage message = new ApplicationMessage();
            message.Type = type;
            message.Data = data;

            string strXMPPMessage = message.ToString();

            foreach (XMPPContact contact in XMPPRoster)
            {
                SendMessage(contact.Jid, strXMPPMessage);
                
            }
        }        

        #endregion

        /// <summary>
        /// The copybook senders are direct messages to one JID and do not depend on board
        /// membership or role.
        /// </summary>
        public void CopybookCourseList(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_COURSE, new agsXMPP.Jid(jid));
        }

        public void CopybookLessonList(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_LESSON, new agsXMPP.Jid(jid));
        }

        public void CopybookSymbolList(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_SYMBOL, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// A null bitmap encodes to an empty string, so nothing is sent in that case.
        /// </summary>
        public void CopybookSendStdLessonImage(Bitmap b, string jid)
        {
            string data = ImageToBase64(b);
            if(data.Length > 0)
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_STDLESSON_IMAGE, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// Same guard as the standard lesson image: an empty encoding sends no message.
        /// </summary>
        public void CopybookSendSymLessonImage(Bitmap b, string jid)
        {
            string data = ImageToBase64(b);
            if(data.Length > 0)
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_SYMLESSON_IMAGE, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// The guide line travels as a PNG image and is skipped when the encoding is empty.
        /// </summary>
        public void CopybookSendGuideLine(Bitmap b, string jid)
        {
            string data = ImageToBase64(b);
            if (data.Length > 0)
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_GUIDE_LINE, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// An empty string sends nothing. str must not be null, because its Length is read before
        /// any send.
        /// </summary>
        public void CopybookSendZoneLine(string str, string jid)
        {
            if (str.Length > 0)
                SendXMPPMsgl(str, ApplicationMessage.MessageType.COPY_BOOK_SEND_ZONELINES, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// Each PPT's stored bytes are decoded to a Bitmap, re-encoded as PNG and sent as one
        /// message, in array order. When the array is not empty, a final "done" message under the
        /// ended type follows. For example, 3 items send 3 image messages and 1 end message. An
        /// empty array sends nothing, not even the end message. Bytes that are not a readable image
        /// make Bitmap.FromStream throw, and that stops the sequence at that item.
        /// </summary>
        public void CopybookSendPPT(BririDor.EV.StandardPPT[] PPTList, string jid)
        {
            foreach (BririDor.EV.StandardPPT pptObject in PPTList)
            {
                MemoryStream ms = new MemoryStream(pptObject.ImagePPT);
                Bitmap b = (Bitmap)Bitmap.FromStream(ms);
                string data = ImageToBase64(b);
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_PPT, new agsXMPP.Jid(jid));
            }
            if(PPTList.Length > 0)
                SendXMPPMsgl("done", ApplicationMessage.MessageType.COPY_BOOK_SEND_PPT_ENDED, new agsXMPP.Jid(jid));
        }
    }
}
