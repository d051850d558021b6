using System;
using Point = System.Drawing.Point;
using agsXMPP;
using agsXMPP.protocol.client;
using agsXMPP.Xml.Dom;
using agsXMPP.Collections;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Drawing;
using System.Resources;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Configuration.Install;
using System.Management;
using BririDor;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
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
    }
}
