using System;
using System.Linq;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using agsXMPP.protocol.iq.muc;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.vcard;
using System.Runtime.Remoting;
using System.Net.NetworkInformation;
using System.Web.Configuration;
using Point = System.Drawing.Point;
using agsXMPP.Collections;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Resources;
using System.Drawing.Imaging;
using System.Configuration.Install;
using System.Management;
using BririDor;
namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        #region "Begin - Events For Recieve Packets From XMPPClient.cs"
        // These are events That eventhandlers subscribed for recieving these perticular events can recieves data/requests from remote user.

        public event EventHandler<StringEventArgs> BoardRotateReset
        {
            // Subscribing here adds the handler to boardRotateReset, so whatever raises
            // boardRotateReset reaches it.
            // Subscribers get the remote user's data as StringEventArgs.
            add { boardRotateReset += value; }
            // To unsubscribe, pass the same handler that was added. A handler added twice must be
            // removed twice.
            remove { boardRotateReset -= value; }
        }

        /// <summary>
        /// Every Board event below follows the same pattern. Each has its own member, so a handler
        /// only hears the event it subscribed to.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardLineType
        {
            add { boardLineType += value; }
            remove { boardLineType -= value; }
        }

        public event EventHandler<StringEventArgs> BoardIsFill
        {
            add { boardIsFill += value; }
            remove { boardIsFill -= value; }
        }

        public event EventHandler<StringEventArgs> BoardIsFillColor
        {
            add { boardIsFillColor += value; }
            remove { boardIsFillColor -= value; }
        }

        public event EventHandler<StringEventArgs> BoardZoomInOut
        {
            add { boardZoomInOut += value; }
            remove { boardZoomInOut -= value; }
        }

        /// <summary>
        /// BoardPresenter and BoardStopPresenter are separate events. A form that tracks who
        /// presents must subscribe to both to stay in step with the remote side.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardPresenter
        {
            add { boardPresenter += value; }
            remove { boardPresenter -= value; }
        }

        public event EventHandler<StringEventArgs> BoardStopPresenter
        {
            add { boardStopPresenter += value; }
            remove { boardStopPresenter -= value; }
        }

        public event EventHandler<StringEventArgs> BoardRemoveLayer
        {
            add { boardRemoveLayer += value; }
            remove { boardRemoveLayer -= value; }
        }

        public event EventHandler<StringEventArgs> BoardSetLineWidth
        {
            add { boardSetLineWidth += value; }
            remove { boardSetLineWidth -= value; }
        }

        /// <summary>
        /// Undo and redo arrive through separate events, BoardUndo here and BoardRedo further down.
        /// A board mirroring history needs both.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardUndo
        {
            add { boardUndo += value; }
            remove { boardUndo -= value; }
        }

        public event EventHandler<StringEventArgs> BoardToolTextChanged
        {
            add { boardToolTextChanged += value; }
            remove { boardToolTextChanged -= value; }
        }

        public event EventHandler<StringEventArgs> BoardSendImage
        {
            add { boardSendImage += value; }
            remove { boardSendImage -= value; }
        }

        /// <summary>
        /// This event is distinct from BoardSendImage. Subscribing to one does not deliver the
        /// other.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardSendFtpFileName
        {
            add { boardSendFtpFileName += value; }
            remove { boardSendFtpFileName -= value; }
        }

        public event EventHandler<StringEventArgs> BoardLayerSelectionChanged
        {
            add { boardLayerSelectionChanged += value; }
            remove { boardLayerSelectionChanged -= value; }
        }

        public event EventHandler<StringEventArgs> BoardRedo
        {
            add { boardRedo += value; }
            remove { boardRedo -= value; }
        }

        public event EventHandler<StringEventArgs> BoardTextToolLostFocus
        {
            add { boardTextToolLostFocus += value; }
            remove { boardTextToolLostFocus -= value; }
        }

        public event EventHandler<StringEventArgs> BoardFormulaToolClick
        {
            add { boardFormulaToolClick += value; }
            remove { boardFormulaToolClick -= value; }
        }

        public event EventHandler<StringEventArgs> BoardFormulaButtonClick
        {
            add { boardFormulaButtonClick += value; }
            remove { boardFormulaButtonClick -= value; }
        }

        public event EventHandler<StringEventArgs> BoardFormulaWrite
        {
            add { boardFormulaWrite += value; }
            remove { boardFormulaWrite -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnLineStatus
        {
            add { boardOnLineStatus += value; }
            remove { boardOnLineStatus -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnTextMessage
        {
            add { boardOnTextMessage += value; }
            remove { boardOnTextMessage -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnAskForControl
        {
            add { boardOnAskForControl += value; }
            remove { boardOnAskForControl -= value; }
        }

        public event EventHandler<StringEventArgs> BoardOnFeedBackQuesSync
        {
            add { boardOnFeedBackQuesSync += value; }
            remove { boardOnFeedBackQuesSync -= value; }
        }

        #endregion

        #region "End - Events For Recieve Packets From XMPPClient.cs"

        /// <summary>
        /// This event is declared outside the first region but is wired the same way through
        /// boardOnSessionId.
        /// Subscribers receive the session id as StringEventArgs.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnSessionId
        {
            add { boardOnSessionId += value; }
            remove { boardOnSessionId -= value; }
        }

        #endregion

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

        /// <summary>
        /// Each remote action comes in as one string payload in StringEventArgs. A field-like event
        /// stays null until a handler subscribes, so raising it needs a null check.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnConfirmImageTrans;
        /// <summary>
        /// Subscribers must use the member names exactly as spelled here, for example
        /// BoardOnTextBoader, or the code will not compile.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnTextBoader;
        public event EventHandler<StringEventArgs> BoardOnEquationBoader;
        public event EventHandler<StringEventArgs> BoardOnTextBoaderSize;
        public event EventHandler<StringEventArgs> BoardOnTextBoaderColor;
        public event EventHandler<StringEventArgs> BoardOnDelKey;
        public event EventHandler<StringEventArgs> BoardOnFormulaBackspaceKey;
        public event EventHandler<StringEventArgs> BoardOnFormulaEsc;
        public event EventHandler<StringEventArgs> BoardOnFormulaFocus;
        public event EventHandler<StringEventArgs> BoardOnResolutionChanged;
        public event EventHandler<StringEventArgs> BoardOnCrop;
        public event EventHandler<StringEventArgs> BoardOnPageIndexChanged;
        public event EventHandler<StringEventArgs> BoardOnCopyPage;
        public event EventHandler<StringEventArgs> BoardOnEquationTextColor;
        public event EventHandler<StringEventArgs> BoardOnEquationBorderColor;
        public event EventHandler<StringEventArgs> BoardOnCropImage;
        /// <summary>
        /// Sending and resending a freehand object are separate events, so a handler on one does
        /// not see the other.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnFreeHandObjectSend;
        public event EventHandler<StringEventArgs> BoardOnFreeHandFeedback;
        public event EventHandler<StringEventArgs> BoardOnDeleteLayer;
        public event EventHandler<StringEventArgs> BoardOnFormulaWindowChanged;
        public event EventHandler<StringEventArgs> BoardOnFormulaEditedImageReceeved;
        public event EventHandler<StringEventArgs> BoardOnResetFormulaID;
        public event EventHandler<StringEventArgs> BoardOnPosition;
        public event EventHandler<StringEventArgs> BoardOnFreeHandObjectResend;

        /// <summary>
        /// Board events raised from messages on the messaging link. Every payload is a
        /// StringEventArgs, so each subscriber parses its own string format.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnFreeHandObjectResendFeedback;
        /// <summary>
        /// Subscribers attach to the event names as spelled here, so renaming one breaks every
        /// handler bound to it.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnReceivedQuestionFeedbak;
        public event EventHandler<StringEventArgs> BoardOnDisplayNamedChanged;
        public event EventHandler<StringEventArgs> BoardOnObjectSize;
        /// <summary>
        /// A null check before raising is needed, because raising an event that has no subscribers
        /// throws NullReferenceException.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnLeaveParticipant;
        public event EventHandler<StringEventArgs> BoardOnMoveNext;
        public event EventHandler<StringEventArgs> BoardOnMovePrev;
        public event EventHandler<StringEventArgs> BoardOnPageClear;
        public event EventHandler<StringEventArgs> BoardOnImageBorderWidthChanged;
        /// <summary>
        /// Handlers may run on the messaging thread, so Windows Forms subscribers need to marshal
        /// onto the UI thread.
        /// </summary>
        public event EventHandler<StringEventArgs> BoardOnScreenSizeChanged;
        public event EventHandler<StringEventArgs> BoardOnRenamePage;
        public event EventHandler<StringEventArgs> BoardOnCopy;
        public event EventHandler<StringEventArgs> BoardOnCut;
        public event EventHandler<StringEventArgs> BoardOnPhaste;
        public event EventHandler<StringEventArgs> BoardOnDrawObject;
        public event EventHandler<StringEventArgs> BoardOnSendImageID;
        public event EventHandler<StringEventArgs> BoardOnObjectMove;
        public event EventHandler<StringEventArgs> BoardOnShapeComboSelection;
        public event EventHandler<StringEventArgs> BoardOnShapeSelection;
        public event EventHandler<StringEventArgs> BoardOnToolSelection;
        public event EventHandler<StringEventArgs> BoardOnRotateToolSelection;
        public event EventHandler<StringEventArgs> BoardOnMousewheelPos;
        public event EventHandler<StringEventArgs> BoardOnZoomTrackBar;
        public event EventHandler<StringEventArgs> BoardOnInternetLink;
    }
}
