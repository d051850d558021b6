using System;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using System.Windows.Forms;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.vcard;
using System.Runtime.Remoting;
using System.Net.NetworkInformation;
using System.Web.Configuration;
using HelperUtil;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        /// <summary>
        /// Each event carries its payload as a StringEventArgs, so any structure in a remote action
        /// must be parsed by the listener. The events in this group cover feedback, pen, pan,
        /// strokes, formulas, windows and participant status.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnAskFeedbackQuestion;
        public event EventHandler<StringEventArgs> BoardOnCollectAnswer;
        public event EventHandler<StringEventArgs> BoardOnSendAnswer;
        public event EventHandler<StringEventArgs> BoardOnSetPan;
        public event EventHandler<StringEventArgs> BoardOnResetPan;
        public event EventHandler<StringEventArgs> BoardOnSetLineColor;
        public event EventHandler<StringEventArgs> BoardOnMultiChoiceQuesSync;
        public event EventHandler<StringEventArgs> BoardOnMultiChoiceQuesAnswer;
        public event EventHandler<StringEventArgs> BoardOnIsStroke;
        /// <summary>
        /// Misspelled names here and below stay as they are, because subscribers bind to the exact
        /// event name.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnWindowClsoe;
        public event EventHandler<StringEventArgs> BoardOnFormulaUndo;
        public event EventHandler<StringEventArgs> BoardOnLocationChanged;
        public event EventHandler<StringEventArgs> BoardOnFormulaSizeChanged;
        public event EventHandler<StringEventArgs> BoardOnCloseParticipent;
        public event EventHandler<StringEventArgs> BoardOnCtrl;
        public event EventHandler<StringEventArgs> BoardOnUserBusy;
        public event EventHandler<StringEventArgs> BoardOnOnlineStatus;


        /// <summary>
        /// The text-formatting events follow; each passes the remote formatting change as a string.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnItalic;
        public event EventHandler<StringEventArgs> BoardOnBold;
        public event EventHandler<StringEventArgs> BoardOnUnderline;
        public event EventHandler<StringEventArgs> BoardOnFontSizeChange;
        public event EventHandler<StringEventArgs> BoardOnFontScriptChange;
        public event EventHandler<StringEventArgs> BoardOnTextColorChange;
        public event EventHandler<StringEventArgs> BoardOnTextFontType;
    }
}
