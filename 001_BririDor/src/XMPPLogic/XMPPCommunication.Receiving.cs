using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Windows.Forms;
using agsXMPP;
using agsXMPP.Xml;
using agsXMPP.Xml.Dom;
using agsXMPP.net;
using agsXMPP.protocol;
using agsXMPP.protocol.extensions;
using agsXMPP.protocol.iq.disco;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.agent;
using agsXMPP.protocol.iq.version;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.iq.gateway;
using agsXMPP.protocol.iq.auth;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.register;
using agsXMPP.protocol.iq.time;
using agsXMPP.protocol.iq.last;
using agsXMPP.protocol.iq.iqos;
using agsXMPP.protocol.iq.pubsub;
using JabberChatModule;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        #region Enum ConnectionStates
        public enum ConnectionStates
        {
            UNKNOWN,
            SKYPE_FAILED,
            SKYPE_CONNECTED,
            OPENING_CONNECTION,
            SENDING_INVITATION,
            INVITATION_ACCEPTED,
            WAITING_ACCEPT
        }
        #endregion

        #region Event Handlers

        #region StringEventArgs

        public class StringEventArgs : EventArgs
        {
            string message;
            string from;
            string resource;
            string server;
            public StringEventArgs(string s)
            {
                message = s;
            }
            public StringEventArgs(string s,string f,string r,string ser)
            {
                message = s;
                from = f;
                resource = r;
                server = ser;
            }

            public string Message
            {
                set { message = value; }
                get { return message; }
            }
            public string From
            {
                set { from = value; }
                get { return from; }
            }
            public string Resource
            {
                set { resource = value; }
                get { return resource; }
            }
            public string Server
            {
                set { server = value; }
                get { return server; }
            }
        }

        #endregion

        #endregion

        #region xmpp message cases
        private void ProcessXMPPMessage(agsXMPP.protocol.client.Message xmppMsg)
        {
            
            if (xmppMsg.Body == null)
                return;
            ApplicationMessage appMsg = new ApplicationMessage();
            appMsg.ParseString(xmppMsg.Body);
            ApplicationMessage.MessageType cmd;
            cmd = appMsg.Type;
            switch (cmd)
            {
                case ApplicationMessage.MessageType.BOARD_INVITE:
                    {
                        OnBoardInvite(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_ACCEPT:
                    {
                        OnBoardAccept(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));

                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_DECLINE:
                    {
                        OnBoardDecline(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_MOVE:
                    {
                        OnBoardMove(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));

                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_END:
                    {
                        OnBoardEnd(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_DOWN:
                    {
                        OnBoardDown(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    }
                    break;

                case ApplicationMessage.MessageType.BOARD_UP:
                    {
                        OnBoardUp(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_TOOLTYPE:
                    {
                        OnBoardToolType(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_ADDLAYER:
                    {
                        OnBoardAddLayer(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_ROTATELEFT:
                    {
                        OnBoardRotateLeft(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_ROTATERIGHT:
                    {
                        OnBoardRotateRight(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_ROTATERESET:
                    {
                        OnBoardRotateReset(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_LINETYPE:
                    {
                        OnBoardLineType(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_ISFILL:
                    {
                        OnBoardIsFill(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_FILLCOLOR:
                    {
                        OnBoardFillColor(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_ZOOMINOUT:
                    {
                        OnBoardZoomInOut(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_PRESNTER:
                    {
                        OnBoardPresenter(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_STOPPRESNTER:
                    {
                        OnBoardStopPresenter(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_REMOVELAYER:
                    {
                        OnBoardRemoveLayer(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_SETLINEWIDTH:
                    {
                        OnBoardSetlineWidth(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_UNDO:
                    {
                        OnBoardUndo(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_TOOLTEXTCHANGED:
                    {
                        OnBoardToolTextChanged(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_SENDIMAGE:
                    {
                        OnBoardSendMessage(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_SENDFTPFILENAME:
                    {
                        OnSendFtpFileName(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_LAYERSELECTIONCHANGED:
                    {
                        OnBoardLayerSelectionChanged(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_REDO:
                    {
                        OnBoardRedo(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
                case ApplicationMessage.MessageType.BOARD_TOOLTEXTLOSTFOCUS:
                    {
                        OnBoardToolTextLostFocus(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_FORMULATOOLCLICK:
                    {
                        OnBoardFormulaToolClick(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_FORMULABUTTONCLICK:
                    {
                        OnBoardFormulaButtonClick(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_FORMULAWRITE:
                    {
                        OnBoardFormulaWrite(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_TEXTMESSAGE:
                    {
                        OnTextMessageReceived(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_ASKFORCONTROL:
                    {
                        OnAskForControl(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_FEEDBACKQUESTSYNC:
                    {
                        OnFeedbackSync(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_SESSIONID:
                    {
                        OnReceivSessionId(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_ASKFEEDBACKQUESTION:
                    {
                        OnFeedBackQuestion(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_COLLECTANSWER:
                    {
                        OnCollectAnswer(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_SENDFEEDBACK_QUES_ANSWER:
                    {
                        OnSendFeedback(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_SETPAN:
                    {
                        OnSetPan(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_RSETPAN:
                    {
                        OnRSetPan(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_LINECOLOR:
                    {
                        OnLineColor(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_MULTICHOICEQUESSYNC:
                    {
                        OnMultiChoiceSync(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_MULTICHOICEQUES_ANSWER:
                    {
                        OnMultiChoiceAnswer(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_ISSTROKE:
                    {
                        OnBoardIsStroke(this, new StringEventArgs(appMsg.Data));
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_WINDOWCLOSE:
                    {

                        OnClosingWindow(this, new StringEventArgs(appMsg.Data));

                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_FORMULAUNDO:
                    {
                        OnFormulaUndo(this, new StringEventArgs(appMsg.Data));

                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_CONTROLLOCATION:
                    {
                        OnBoardControlLocation(this, new StringEventArgs(appMsg.Data));

                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_CONTROLSIZE:
                    {
                        OnBoardControlResize(this, new StringEventArgs(appMsg.Data));

                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_CLOSEPARTICIPENT:
                    {
                        OnClosingParticipant(this, new StringEventArgs(appMsg.Data));
                    
                    }
                    break;
               case ApplicationMessage.MessageType.BOARD_ONLINE_STATUS:
                    OnReceivedSessionStatus(this, new StringEventArgs(appMsg.Data));
                   break;
               case ApplicationMessage.MessageType.BOARD_CTRL:
                    OnReceivOriginalData(this, new StringEventArgs(appMsg.Data));                 
                   break;
               case ApplicationMessage.MessageType.BOARD_USERBUSY:
                   OnUserBusyReceived(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                   foreach (XMPPContact item in XMPPRoster)
                   {
                       if (item.Jid.User + "@" + item.Jid.Server == GetJIdFromMessage(new XMPPMsgEventArgs(xmppMsg)))
                       {
                           item.IsContactAdded = false;
                           item.IsInvited = false;
                       }
                   }
                   break;
                case ApplicationMessage.MessageType.BOARD_CONFIRM_PRESNTING:
                   _xmppManager.PresenterHandle = xmppMsg.From.ToString();
                    break;
                case ApplicationMessage.MessageType.BOARD_ISBOLD:
                    OnBoardIsBold(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_ISITALIC:
                    OnBoardIsItalic(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_ISUNDERLINE:
                    OnBoardIsUnderline(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_FONTSIZE:
                    OnBoardFontSize(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_FORMULA_BOARD_SCRIPTS:
                    OnFormulaBoardScripts(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_TEXTCOLOR:
                   OnTextColor(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_TEXTFONTTYPE:
                    OnTextFontType(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_CONFIRM_IMAGE_TRANS:
                    OnConfirmTrans(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_TEXT_BORDER:
                    OnTextBorder(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_EQAUATION_BORDER:
                    OnEquationBorder(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_TEXT_BORDERSIZE:
                    OnTextBorderSize(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_TEXTBORDERCOLOR:
                    OnTextBorderColor(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_FORMULABACKSPACE:
                    OnFormulaBackSpace(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_DELKEY:
                    OnFormulaDelete(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_FORMULAESC:
                    OnFormulaEscape(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_FORMULAFOCUS:
                    OnFormulaFocus(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_RESOLUTION:
                    OnResolutionChange(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_CROPCLICK:
                    OncropClick(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_PAGEINDEXCHANGED:
                    OnPageIndexChanged(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_COPYPAGE:
                    OnCopyPage(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_EQUATIONBORDERCOLOR:
                    OnEquationBorderColor(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_EQUATIONTEXTCOLOR:
                    OnEquationTextColor(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_CROPIMAGE:
                    OnBoardCropImage(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SENDFREEHANDOBJECT:
                    OnBoardFreeHandObject(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SENDFREEHANDFEEDBACK:
                    OnReceiveFeedback(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_REJECTPRESENTINGREQUEST:
                    MessageBox.Show("Your request to write on board is rejected by controller");
                    break;
                case ApplicationMessage.MessageType.BOARD_FORMULAWINDOWCHNAGED:
                    OnFormulaWindowChange(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SENDEDITEDFORMULA:
                    OnFormulaEdited(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_FORMULAOBJECTIDRESET:
                    OnFormulaIdReSet(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_OBJECTPOSITION:
                    OnObjectPositionChange(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_RESENDFREEHANDOBJECT:
                    OnReSendFreehandObject(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SENDRESNDFREEHANDFEEDBACK:
                    OnResendFreehandObjectFeedback(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_RECEIVEDAQUESTIONFEEDBACK:
                   OnReceivedFeedbackQuestion(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_DISPLAYNAME_EDITED:
                    OnDisplayNameEdited(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.BOARD_OBJECT_SIZE:
                    OnObjectSizeChanged(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_LEAVE_BOARD:
                    OnUserLeaveBoard(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_MOVE_NEXT:
                    OnMoveToNext(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_MOVE_PRV:
                    OnMoveToBack(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_CLEAR_PAGE:
                    OnClearPage(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_IMAGE_BORDER_WIDTH:
                    OnImageBorderWidth(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_CHANGE_SCREEN_SIZE:
                    OnChangeScreenSize(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_RENAME_PAGE:
                    OnRenamePage(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_COPY:
                    OnCopyObjet(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_CUT:
                    OnCutObject(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_PHASTE:
                    OnPasteObject(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_DRAWOBJECT:
                    OnDrawObject(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_IMAGEID:
                    OnImageID(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_MOVEOBJECT:
                    OnMoveObject(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SHAPECOMBO_SELECTION:
                    OnShapeComboSelection(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SHAPE_SELECTION:
                    OnShapeSelection(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_TOOL_SELECTION:
                    OnToolSelection(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_ROTATE_TOOL:
                    OnRotateTool(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_MOUSEWHEEL_POS:
                    OnMouseWheelPosition(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_ZOOM_TRACK_BAR:
                    OnTrackBarPositionChanged(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_INTERNET_LINK:
                    OnInternetLink(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_LOCAL_LINK:
                    OnLocalLink(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SYC_ROTATION:
                    OnRotationSyc(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SYC_IMAGE:
                    OnImageSyc(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.BOARD_SYC_TEXT:
                    OnTextSyc(this, new StringEventArgs(appMsg.Data));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_MOBILE:
                    OnCopyBook(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_COURSE:
                    OnSendCourse(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_LESSON:
                    OnSendLessons(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_SYMBOL:
                    OnSendSymbols(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_STDLESSON_IMAGE:
                    OnSendStdLessonsImages(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_SYMLESSON_IMAGE:
                    OnSendSymLessonsImages(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_ZONELINES:
                    OnSendZoneLines(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_GUIDE_LINE:
                    OnSendGuideLines(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_PPT:
                case ApplicationMessage.MessageType.COPY_BOOK_SEND_PPT_ENDED:
                    OnSendPPT(this, new StringEventArgs(appMsg.Data, xmppMsg.From.User, xmppMsg.From.Resource, xmppMsg.From.Server));
                    break;
                case ApplicationMessage.MessageType.INVITE_ACK:
                    break;
                case ApplicationMessage.MessageType.BOARD_STATUS:
                    break;
                case ApplicationMessage.MessageType.BOARD_CONFIRMSTATUS:
                    break;
                default:
                    break;


            }
        }
        #endregion


        public bool CheckPresense(string jid)
        {
            foreach (string item in MyPresenseList)
            {
                if (item == jid)
                {
                    return true;
                }
            }
            return false;
        }
        public bool SetOnlineStatus(string jid)
        {
            bool isRosterContext = false;
            foreach (XMPPContact item in XMPPRoster)
            {
                if (item.Jid.ToString() == jid)
                {
                    if (item.IsOnline)
                    {
                        isRosterContext = true;
                        return isRosterContext;
                    }
                    else
                    {
                        item.IsOnline = true;
                        if (_xmppManager.ControllerHandle == item.Jid.ToString())
                        {
                            item.IsAccepted = true;
                            item.IsContactAdded = true;
                            item.IsInvited = true;
                        }
                        return isRosterContext;
                    }
                }
            }
            return isRosterContext;
        }
        public string GetJIdFromMessage(XMPPMsgEventArgs e)
        {
            return e.Message.From.User + "@" + e.Message.From.Server;
        }

    }
}
