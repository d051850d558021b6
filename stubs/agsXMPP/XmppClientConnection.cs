// Stands in for agsXMPP's XmppClientConnection (the agsXMPP client library is not served), written
// from the program's calls: it speaks XMPP to a server over TLS from the first byte (any server
// certificate is accepted), logs in with SASL PLAIN, binds the resource, starts the session, asks
// for the roster, then sends the initial presence with the priority; it then raises the message
// and presence events. Open() returns at once; every event comes from one background reader thread.
// Stream compression and server look-up by DNS are not done: the server part of the user's
// address is connected to directly.
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using agsXMPP.Xml.Dom;
using agsXMPP.net;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;

namespace agsXMPP
{
    public enum XmppConnectionState
    {
        Disconnected,
        Connected,
        SessionStarted
    }

    public delegate void ObjectHandler(object sender);

    public delegate void XmppElementHandler(object sender, Element e);

    public delegate void ErrorHandler(object sender, Exception ex);

    public delegate void XmppConnectionStateHandler(object sender, XmppConnectionState state);

    public class XmppClientConnection
    {
        public delegate void RosterHandler(object sender, RosterItem item);

        static readonly XNamespace Client = "jabber:client";
        static readonly XNamespace Sasl = "urn:ietf:params:xml:ns:xmpp-sasl";
        static readonly XNamespace Bind = "urn:ietf:params:xml:ns:xmpp-bind";
        static readonly XNamespace Session = "urn:ietf:params:xml:ns:xmpp-session";
        static readonly XNamespace Roster = "jabber:iq:roster";
        static readonly XNamespace Streams = "http://etherx.jabber.org/streams";

        public event ObjectHandler OnLogin;
        public event RosterHandler OnRosterItem;
        public event ObjectHandler OnRosterEnd;
        public event MessageHandler OnMessage;
        public event ErrorHandler OnError;
        public event XmppElementHandler OnAuthError;
        public event PresenceHandler OnPresence;
        public event XmppConnectionStateHandler OnXmppConnectionStateChanged;

        public SocketConnectionType SocketConnectionType { get; set; }
        public string Server { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Resource { get; set; }
        public int Priority { get; set; }
        public int Port { get; set; }
        public bool UseSSL { get; set; }
        public bool AutoResolveConnectServer { get; set; }
        public bool UseCompression { get; set; }
        public bool AutoPresence { get; set; }

        private XmppConnectionState _state = XmppConnectionState.Disconnected;
        public XmppConnectionState XmppConnectionState
        {
            get { return _state; }
        }

        private TcpClient _tcp;
        private Stream _stream;
        private readonly object _writeLock = new object();
        private Jid _myJid;
        private volatile bool _closing;

        public XmppClientConnection()
        {
            Port = 5222;
        }

        /// <summary>Starts connecting and logging in on a background thread and returns at once.</summary>
        public void Open()
        {
            _closing = false;
            Thread reader = new Thread(Run);
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>Ends the stream and the connection; no error is raised for it.</summary>
        public void Close()
        {
            _closing = true;
            try
            {
                Write("</stream:stream>");
            }
            catch (Exception)
            {
            }
            if (_tcp != null)
                _tcp.Close();
        }

        public void Send(Element e)
        {
            Write(e.ToString());
        }

        private void Run()
        {
            try
            {
                _tcp = new TcpClient(Server, Port);
                _stream = _tcp.GetStream();
                if (UseSSL)
                {
                    SslStream ssl = new SslStream(_stream, false, delegate { return true; });
                    ssl.AuthenticateAsClient(Server);
                    _stream = ssl;
                }
                SetState(XmppConnectionState.Connected);

                XmlReader reader = OpenStream();
                Next(reader); // stream features
                string plain = "\0" + Username + "\0" + Password;
                Write(new XElement(Sasl + "auth", new XAttribute("mechanism", "PLAIN"),
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(plain))).ToString(SaveOptions.DisableFormatting));
                XElement answer = Next(reader);
                if (answer == null || answer.Name != Sasl + "success")
                {
                    _closing = true;
                    if (OnAuthError != null)
                        OnAuthError(this, new Element(answer ?? new XElement(Sasl + "failure")));
                    return;
                }

                reader = OpenStream();
                Next(reader); // stream features after log-in
                XElement bound = Query(reader, new XElement(Bind + "bind", new XElement(Bind + "resource", Resource)));
                _myJid = new Jid((string)bound.Element(Bind + "bind").Element(Bind + "jid"));
                Query(reader, new XElement(Session + "session"));
                SetState(XmppConnectionState.SessionStarted);
                if (OnLogin != null)
                    OnLogin(this);

                Write(new XElement(Client + "iq", new XAttribute("type", "get"), new XAttribute("id", "roster"),
                    new XElement(Roster + "query")).ToString(SaveOptions.DisableFormatting));
                XElement stanza;
                while ((stanza = Next(reader)) != null)
                    Dispatch(stanza);
            }
            catch (Exception ex)
            {
                if (!_closing && OnError != null)
                    OnError(this, ex);
            }
            finally
            {
                if (_tcp != null)
                    _tcp.Close();
                SetState(XmppConnectionState.Disconnected);
            }
        }

        private void Dispatch(XElement stanza)
        {
            if (stanza.Name == Streams + "error")
                throw new IOException("XMPP stream error: " + stanza.ToString(SaveOptions.DisableFormatting));
            if (stanza.Name == Client + "message")
            {
                if (OnMessage != null)
                    OnMessage(this, new Message(stanza));
            }
            else if (stanza.Name == Client + "presence")
            {
                string type = (string)stanza.Attribute("type");
                if ((type == null || type == "unavailable") && OnPresence != null)
                    OnPresence(this, new Presence(stanza, _myJid));
            }
            else if (stanza.Name == Client + "iq" && (string)stanza.Attribute("id") == "roster")
            {
                XElement query = stanza.Element(Roster + "query");
                if (query != null && OnRosterItem != null)
                    foreach (XElement item in query.Elements(Roster + "item"))
                        OnRosterItem(this, new RosterItem());
                if (OnRosterEnd != null)
                    OnRosterEnd(this);
                if (AutoPresence)
                    Write(new XElement(Client + "presence", new XElement(Client + "priority", Priority))
                        .ToString(SaveOptions.DisableFormatting));
            }
        }

        /// <summary>Sends one iq of type set and returns the server's result.</summary>
        private XElement Query(XmlReader reader, XElement child)
        {
            string id = child.Name.LocalName;
            Write(new XElement(Client + "iq", new XAttribute("type", "set"), new XAttribute("id", id), child)
                .ToString(SaveOptions.DisableFormatting));
            XElement answer = Next(reader);
            if (answer == null || (string)answer.Attribute("type") != "result")
                throw new IOException("The server refused the " + id + ": " + answer);
            return answer;
        }

        private XmlReader OpenStream()
        {
            Write("<?xml version='1.0'?><stream:stream to='" + Server +
                "' xmlns='jabber:client' xmlns:stream='http://etherx.jabber.org/streams' version='1.0'>");
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.DtdProcessing = DtdProcessing.Prohibit;
            return XmlReader.Create(_stream, settings);
        }

        /// <summary>
        /// Reads the next child of the stream's root, or null once the stream ends. It stops at the
        /// child's end tag, so a stanza is handed on without waiting for the next one.
        /// </summary>
        private static XElement Next(XmlReader r)
        {
            XElement current = null;
            while (r.Read())
            {
                switch (r.NodeType)
                {
                    case XmlNodeType.Element:
                        if (r.Depth == 0)
                            break; // the stream's root
                        XElement e = new XElement(XName.Get(r.LocalName, r.NamespaceURI));
                        bool empty = r.IsEmptyElement;
                        for (bool more = r.MoveToFirstAttribute(); more; more = r.MoveToNextAttribute())
                            if (r.NamespaceURI != "http://www.w3.org/2000/xmlns/")
                                e.SetAttributeValue(XName.Get(r.LocalName, r.NamespaceURI), r.Value);
                        if (current != null)
                            current.Add(e);
                        if (!empty)
                            current = e;
                        else if (current == null)
                            return e;
                        break;
                    case XmlNodeType.Text:
                    case XmlNodeType.CDATA:
                    case XmlNodeType.Whitespace:
                    case XmlNodeType.SignificantWhitespace:
                        if (current != null)
                            current.Add(new XText(r.Value));
                        break;
                    case XmlNodeType.EndElement:
                        if (current == null)
                            return null; // the stream's end
                        if (current.Parent == null)
                            return current;
                        current = current.Parent;
                        break;
                }
            }
            return null;
        }

        private void Write(string xml)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(xml);
            lock (_writeLock)
            {
                _stream.Write(bytes, 0, bytes.Length);
                _stream.Flush();
            }
        }

        private void SetState(XmppConnectionState state)
        {
            if (_state == state)
                return;
            _state = state;
            if (OnXmppConnectionStateChanged != null)
                OnXmppConnectionStateChanged(this, state);
        }
    }
}

namespace agsXMPP.net
{
    public enum SocketConnectionType
    {
        Direct
    }
}
