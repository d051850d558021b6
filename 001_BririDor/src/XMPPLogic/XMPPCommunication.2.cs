using System;
using System.Linq;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.iq.muc;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        #region "Begin - Events For Recieve Packets From XMPPClient.cs"
        // These are events That eventhandlers subscribed for recieving these perticular events can recieves data/requests from remote user.

        public event EventHandler<StringEventArgs> BoardRotateReset
        {
            // Subscribing here adds the handler to qj, so whatever raises qj reaches it.
            // Subscribers get the remote user's data as StringEventArgs.
            add { qj += value; }
            // To unsubscribe, pass the same handler that was added. A handler added twice must be
            // removed twice.
            remove { qj -= value; }
        }

        /// <summary>
        /// Every Board event below follows the same pattern. Each has its own member, so a handler
        /// only hears the event it subscribed to.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardLineType
        {
            add { qk += value; }
            remove { qk -= value; }
        }

        public event EventHandler<StringEventArgs> BoardIsFill
        {
            add { ql += value; }
            remove { ql -= value; }
        }

        public event EventHandler<StringEventArgs> BoardIsFillColor
        {
            add { qm += value; }
            remove { qm -= value; }
        }

        public event EventHandler<StringEventArgs> BoardZoomInOut
        {
            add { qn += value; }
            remove { qn -= value; }
        }

        /// <summary>
        /// BoardPresenter and BoardStopPresenter are separate events. A form that tracks who
        /// presents must subscribe to both to stay in step with the remote side.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardPresenter
        {
            add { qo += value; }
            remove { qo -= value; }
        }

        public event EventHandler<StringEventArgs> BoardStopPresenter
        {
            add { qp += value; }
            remove { qp -= value; }
        }

        public event EventHandler<StringEventArgs> BoardRemoveLayer
        {
            add { qq += value; }
            remove { qq -= value; }
        }

        public event EventHandler<StringEventArgs> BoardSetLineWidth
        {
            add { qr += value; }
            remove { qr -= value; }
        }

        /// <summary>
        /// Undo and redo arrive through separate events, BoardUndo here and BoardRedo further down.
        /// A board mirroring history needs both.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardUndo
        {
            add { qt += value; }
            remove { qt -= value; }
        }

        public event EventHandler<StringEventArgs> BoardToolTextChanged
        {
            add { qu += value; }
            remove { qu -= value; }
        }

        public event EventHandler<StringEventArgs> BoardSendImage
        {
            add { qv += value; }
            remove { qv -= value; }
        }

        /// <summary>
        /// This event is distinct from BoardSendImage. Subscribing to one does not deliver the
        /// other.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardSendFtpFileName
        {
            add { qw += value; }
            remove { qw -= value; }
        }

        public event EventHandler<StringEventArgs> BoardLayerSelectionChanged
        {
            add { qx += value; }
            remove { qx -= value; }
        }

        public event EventHandler<StringEventArgs> BoardRedo
        {
            add { qy += value; }
            remove { qy -= value; }
        }

        public event EventHandler<StringEventArgs> BoardTextToolLostFocus
        {
            add { qz += value; }
            remove { qz -= value; }
        }

        public event EventHandler<StringEventArgs> BoardFormulaToolClick
        {
            add { ra += value; }
            remove { ra -= value; }
        }

        public event EventHandler<StringEventArgs> BoardFormulaButtonClick
        {
            add { rb += value; }
            remove { rb -= value; }
        }

        public event EventHandler<StringEventArgs> BoardFormulaWrite
        {
            add { rd += value; }
            remove { rd -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnLineStatus
        {
            add { re += value; }
            remove { re -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnTextMessage
        {
            add { rf += value; }
            remove { rf -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnAskForControl
        {
            add { rg += value; }
            remove { rg -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnFeedBackQuesSync
        {
            add { rh += value; }
            remove { rh -= value; }
        }

        #endregion

        #region "End - Events For Recieve Packets From XMPPClient.cs"

        /// <summary>
        /// This event is declared outside the first region but is wired the same way through ri.
        /// Subscribers receive the session id as StringEventArgs.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnSessionId
        {
            add { ri += value; }
            remove { ri -= value; }
        }

        #endregion
    }
}
