/*
 * Holds the XMPP connection, login and roster flags, and events for login, presence, invitations
 * and board actions. It also has two helpers. One records the last time of day each user name was
 * seen in UserHealthList. The other turns the accepted roster contacts into one status string.
 */
using System;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.version;
using agsXMPP.protocol.extensions.ping;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.x.muc;
using agsXMPP.Xml;
using agsXMPP.protocol.extensions.bytestreams;
using agsXMPP.protocol.extensions.si;
using agsXMPP.protocol.extensions.filetransfer;
using agsXMPP.protocol.iq.si;
using agsXMPP.protocol.x;
using agsXMPP.protocol.iq.agent;
using JabberChatModule;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        public XmppClientConnection XmppCon;
        //Client informations

        public bool IsLoginSuccess = false;
        public bool IsRosterLoaded = false;

        #region Events
     
        #region Login Events



        public event EventHandler<System.EventArgs> OnRosterEnd;

        public event EventHandler<System.EventArgs> OnLoggd;

        public event EventHandler<System.EventArgs> OnError;

        public event EventHandler<System.EventArgs> OnPresence;

        public event EventHandler<System.EventArgs> OnImageTransferStarts;

        #endregion
        #endregion

        #region Api Methods

        private XMPPManager _xmppManager;
        private string _domain;
        public int PresenceCount = 0;

        
      

        public event EventHandler<StringEventArgs> OpponentAccepted;

        public event EventHandler<StringEventArgs> OpponentDeclined;

        public event EventHandler<StringEventArgs> InvitationReceived;

        public event EventHandler<StringEventArgs> BoardtMove;

        public event EventHandler<StringEventArgs> BoardEnded;

        public event EventHandler<StringEventArgs> StatusChanged;

        public event EventHandler<StringEventArgs> BoardUp;

        public event EventHandler<StringEventArgs> BoardDown;

        public event EventHandler<StringEventArgs> BoardToolType;

        public event EventHandler<StringEventArgs> BoardAddNewLayer;

        public event EventHandler<StringEventArgs> BoardRotateLeft;

        public event EventHandler<StringEventArgs> BoardRotateRight;
        #endregion

        private bool isMsgProceesing = false;

        /// <summary>
        /// Updates only the first entry whose UserName matches and returns, so it adds a new entry
        /// only when no match exists. Only hour, minute and second are stored, with no date, so a
        /// time just after midnight holds smaller values than one from the evening before.
        /// </summary>
        public void SetUserHealthStatus(string username)
        {
            for (int i = 0; i < UserHealthList.Count; i++)
            {
                if (UserHealthList[i].UserName == username)
                {
                    UserHealthList[i].Hour = DateTime.Now.Hour;
                    UserHealthList[i].Minute = DateTime.Now.Minute;
                    UserHealthList[i].Second = DateTime.Now.Second;
                    return;
                }
            }
            // Reached only when the loop found no entry for this name.
            UserHealth user = new UserHealth();
            user.UserName = username;
            user.Hour = DateTime.Now.Hour;
            user.Minute = DateTime.Now.Minute;
            user.Second = DateTime.Now.Second;
            UserHealthList.Add(user);
        }
        public string BuildContactStatusList(string acceptedList)
        {
            foreach (XMPPContact objContact in XMPPRoster)
            {
                if (objContact.IsAccepted)
                {
                    // A semicolon goes in only when text already precedes, so the result never
                    // starts with a separator.
                    if (acceptedList.Length > 0)
                    {
                        if (objContact.IsInterrupted)
                        {
                            acceptedList += ";" + objContact.Jid + "|I|" + objContact.DisplayName;
                        }
                        else
                        {
                            acceptedList += ";" + objContact.Jid + "|O|" + objContact.DisplayName;
                        }
                    }
                    else
                    {
                        if (objContact.IsInterrupted)
                        {
                            acceptedList = objContact.Jid + "|I|" + objContact.DisplayName;
                        }
                        else
                        {
                            acceptedList = objContact.Jid + "|O|" + objContact.DisplayName;
                        }
                    }
                }
            }
            // Returns the input unchanged when no contact is accepted.
            return acceptedList;
        }
      

    }
}
