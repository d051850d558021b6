using System;

using agsXMPP;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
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
