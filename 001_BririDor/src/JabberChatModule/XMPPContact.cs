/*
 * Holds the state of one XMPP contact as plain fields behind get/set properties: an agsXMPP Jid,
 * two separate name strings, a resource string and seven independent flags. No property checks or
 * changes any other, so the order in which the flags are set and which combinations make sense is
 * left entirely to the callers. The Jid and Handle start null, while Resource and DisplayName
 * start as empty strings and every flag starts false.
 */
using System.Windows.Forms;

namespace JabberChatModule
{
    public class XMPPContact
    {
        /// <summary>
        /// Null until a caller assigns it; nothing here builds or checks the Jid.
        /// </summary>
        private agsXMPP.Jid _Jid;
        private string _DisplayName;
        /// <summary>
        /// Starts empty rather than null, so callers can join or compare it without a null check.
        /// </summary>
        private string _Resource = "";

        private string _StudentDisplayName = "";

        /// <summary>
        /// Each flag is set only through its own property; setting one never clears or sets
        /// another.
        /// </summary>
        private bool _isLogged = false;        
        private bool _IsContactAdded = false;
        private bool _IsInvited=false;
        private bool _IsAccepted = false;
        private bool _IsOnline=false;
        private bool _Interrupted = false;
        private bool _isReInvite = false;

        public agsXMPP.Jid Jid
        {
            get { return _Jid; }
            set { _Jid = value; }
        }

        /// <summary>
        /// Handle reads and writes _DisplayName, not the DisplayName property, which keeps its own
        /// separate field.
        /// </summary>
        public string Handle
        {
            get { return _DisplayName; }
            set { _DisplayName = value; }
        }

        public bool IsLogged
        {
            set
            {
                _isLogged = value;
            }

            get
            {
                return _isLogged;
            }
        }

        public bool IsContactAdded
        {
            set
            {
                _IsContactAdded = value;
            }

            get
            {
                return _IsContactAdded;
            }
        }
        public bool IsAccepted
        {
            set
            {
                _IsAccepted = value;
            }

            get
            {
                return _IsAccepted;
            }
        }
        public bool IsInvited
        {
            set
            {
                _IsInvited = value;
            }

            get
            {
                return _IsInvited;
            }
        }
        public bool IsOnline
        {
            set
            {
                _IsOnline = value;
            }

            get
            {
                return _IsOnline;
            }
        }
        public bool IsInterrupted
        {
            set
            {
                _Interrupted = value;
            }

            get
            {
                return _Interrupted;
            }
        }
        public string Resource
        {
            set
            {
                _Resource = value;
            }

            get
            {
                return _Resource;
            }
        }

        /// <summary>
        /// Backed by _StudentDisplayName and independent of Handle; it starts as an empty string,
        /// whereas Handle stays null until set.
        /// </summary>
        public string DisplayName
        {
            set
            {
                _StudentDisplayName = value;
            }

            get
            {
                return _StudentDisplayName;
            }
        }

        /// <summary>
        /// Stored in _isReInvite alone; it is not tied to IsInvited, so both can be true at once.
        /// </summary>
        public bool isReInvite
        {
            set
            {
                _isReInvite = value;
            }

            get
            {
                return _isReInvite;
            }
        }
    }
}
