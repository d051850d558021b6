// Stands in for agsXMPP's stanza classes (the agsXMPP client library is not served): the element,
// message, presence and roster item types the program receives and sends, written from its calls.
using System.Xml.Linq;

namespace agsXMPP.Xml.Dom
{
    /// <summary>An XML element of the stream: a stanza, or the server's answer to a failed log-in.</summary>
    public class Element
    {
        internal static readonly XNamespace Client = "jabber:client";
        internal readonly XElement Node;

        internal Element(XElement node)
        {
            Node = node;
        }

        public override string ToString()
        {
            return Node.ToString(SaveOptions.DisableFormatting);
        }
    }
}

namespace agsXMPP.protocol.client
{
    using agsXMPP.Xml.Dom;

    public enum MessageType
    {
        chat
    }

    public enum PresenceType
    {
        available,
        unavailable
    }

    public delegate void MessageHandler(object sender, Message msg);

    public delegate void PresenceHandler(object sender, Presence pres);

    public class Message : Element
    {
        internal Message(XElement node) : base(node)
        {
        }

        public Message(Jid to, MessageType type, string body)
            : base(new XElement(Client + "message", new XAttribute("to", to), new XAttribute("type", type),
                new XElement(Client + "body", body)))
        {
        }

        /// <summary>The text of the body, or null for a message without one.</summary>
        public string Body
        {
            get { return (string)Node.Element(Client + "body"); }
        }

        public Jid From
        {
            get { return Node.Attribute("from") == null ? null : new Jid(Node.Attribute("from").Value); }
        }
    }

    /// <summary>An available or unavailable presence received from the server.</summary>
    public class Presence : Element
    {
        private readonly Jid _own;

        internal Presence(XElement node, Jid own) : base(node)
        {
            _own = own;
        }

        public Jid From
        {
            get { return new Jid(Node.Attribute("from").Value); }
        }

        /// <summary>The addressee; a presence without one (the server's echo of our own) is ours.</summary>
        public Jid To
        {
            get { return Node.Attribute("to") == null ? _own : new Jid(Node.Attribute("to").Value); }
        }

        public PresenceType Type
        {
            get { return (string)Node.Attribute("type") == "unavailable" ? PresenceType.unavailable : PresenceType.available; }
        }
    }
}

namespace agsXMPP.protocol.iq.roster
{
    /// <summary>One entry of the roster the server sends after log-in.</summary>
    public class RosterItem
    {
    }
}
