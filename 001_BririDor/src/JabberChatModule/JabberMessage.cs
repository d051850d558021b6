/*
 * Declares XMPPMessage, which takes a JID and password and has handler methods shaped like agsXMPP
 * connection callbacks for login, roster items, messages and errors. Also declares
 * XMPPMsgEventArgs, which carries a single agsXMPP client Message as event data.
 */
using System;
using agsXMPP;
using agsXMPP.net;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.pubsub;
using agsXMPP.protocol.client;

namespace JabberChatModule { public class XMPPMessage
{
    
        public XMPPMessage(string userJid, string password)
        {

        }

   

        private void XmppCon_OnAuthError(object sender, agsXMPP.Xml.Dom.Element e)
        {
         
        }

        private void XmppCon_OnError(object sender, Exception ex)
        {
        
        }

        private void XmppCon_OnMessage(object sender, Message msg)
        {
        

        }


        private void XmppCon_OnRosterEnd(object sender)
        {
           
        }

        private void XmppCon_OnRosterItem(object sender, RosterItem item)
        {
          
        }


        private void XmppCon_OnLogin(object sender)
        {
           
        }
      
    }

/// <summary>
/// Wraps one agsXMPP Message so it can be raised through a standard EventHandler.
/// </summary>
public class XMPPMsgEventArgs : EventArgs
{
    /// <summary>
    /// Stays null unless a message is passed in. The constructor stores whatever it receives,
    /// including null, so readers of Message should check for it.
    /// </summary>
    private agsXMPP.protocol.client.Message msg  = null;

    public XMPPMsgEventArgs(agsXMPP.protocol.client.Message m)
    {
        msg = m;
    }

    public agsXMPP.protocol.client.Message Message
    {
        get {return msg; }
        set { msg = value; }
    }


}
}
