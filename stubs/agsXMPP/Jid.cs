// Stands in for agsXMPP's Jid (the agsXMPP client library is not served): an XMPP address
// user@server/resource, written from the calls the program makes.
namespace agsXMPP
{
    public class Jid
    {
        public string User { get; private set; }
        public string Server { get; private set; }
        public string Resource { get; private set; }

        /// <summary>Parses "user@server/resource"; user and resource may be missing.</summary>
        public Jid(string jid)
        {
            int slash = jid.IndexOf('/');
            if (slash >= 0)
            {
                Resource = jid.Substring(slash + 1);
                jid = jid.Substring(0, slash);
            }
            int at = jid.IndexOf('@');
            if (at >= 0)
            {
                User = jid.Substring(0, at);
                jid = jid.Substring(at + 1);
            }
            Server = jid;
        }

        public Jid(string user, string server, string resource)
        {
            User = user;
            Server = server;
            Resource = resource;
        }

        /// <summary>The full address, "user@server/resource".</summary>
        public override string ToString()
        {
            string s = Server;
            if (!string.IsNullOrEmpty(User))
                s = User + "@" + s;
            if (!string.IsNullOrEmpty(Resource))
                s += "/" + Resource;
            return s;
        }
    }
}
