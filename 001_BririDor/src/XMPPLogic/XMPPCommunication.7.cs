using System;
using System.IO;
using agsXMPP;
using agsXMPP.Collections;
using agsXMPP.protocol.iq.register;
using agsXMPP.protocol.client;
using agsXMPP.protocol.iq.roster;
using agsXMPP.protocol.iq.vcard;
using agsXMPP.protocol.x.muc;
using agsXMPP.sasl.core;
using agsXMPP.Xml.Dom;
using JabberChatModule;
using System.Drawing;

namespace BririDor.XMPPLogic 
{
      public partial class XMPPCommunication 
      {
        #region ...Board Related Messages...

        public void FormulaFontScript(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULA_BOARD_SCRIPTS);
        }

        /// <summary>
        /// A resolution change goes to one JID only, not to all board contacts.
        /// </summary>
        public void ResolutionChanged(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_RESOLUTION, new agsXMPP.Jid(jid));
        }
        public void InternetLink(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_INTERNET_LINK);
        }

        public void LocalLink(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LOCAL_LINK);
        }

        public void FormulaFocus(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAFOCUS);
        }

        public void TextFontType(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTFONTTYPE);    
        }

        public void ShapeSelection(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SHAPE_SELECTION);
        }

        public void SkypeLayerSelectionChanged(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LAYERSELECTIONCHANGED);
        }

        public void SkypeSetLineWidth(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SETLINEWIDTH);
        }

        public void SkypeSetImageBorderWidth(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_IMAGE_BORDER_WIDTH);
        }

        public void OnlineStatus(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ONLINE_STATUS);
        }

        public void SkypeToolTextChanged(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOLTEXTCHANGED);
        }

        public void SkypeToolTextLostFocus(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOLTEXTLOSTFOCUS);
        }

        public void SkypeSendTextMessage(string data) 
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTMESSAGE);
        }

        /// <summary>
        /// This overload sends the text to one JID through SendXMPPMsgl, so it skips the
        /// board-membership and role checks that the broadcast overload applies.
        /// </summary>
        public void SkypeSendTextMessage(string jid,string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_TEXTMESSAGE,new agsXMPP.Jid(jid));
        }
        /// <summary>
        /// Addressed to one participant only, not to everyone on the board.
        /// </summary>
        public void CloseParticipent(string jid, string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_CLOSEPARTICIPENT, new agsXMPP.Jid(jid));
        }
        public void LeaveParticipent(string jid, string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_LEAVE_BOARD, new agsXMPP.Jid(jid));
        }

        public void WindowClose(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_WINDOWCLOSE);
        }

        public void ConfirmStatus(string jid, string data)
        {
        }

        public void SkypeFormulaToolClick(string data)
        {
              SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULATOOLCLICK);
        }

        public void SkypeFormulaButtonClick(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULABUTTONCLICK);
        }

        public void SkypeFormulaWrite(string data)
        {
               SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAWRITE);
        }

        public void SkypeFillColor(string data)
        {
               SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FILLCOLOR);
        }

        /// <summary>
        /// Colour is sent as "R;G;B" in decimal, for example 255, 128 and 0 become "255;128;0". The
        /// receiver must split on ';' in the same order. The components are not range-checked here.
        /// </summary>
        public void SetTextColor(int R, int G, int B)
        {
            string data = R.ToString() + ";" + G.ToString() + ";" + B.ToString();
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTCOLOR);   
        }

        public void SetTextBorderColor(int R, int G, int B)
        {
            string data = R.ToString() + ";" + G.ToString() + ";" + B.ToString();
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TEXTBORDERCOLOR);   
        }

        public void SetLineColor(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LINECOLOR);
        }

        public void CopyPage(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_COPYPAGE);
        }

        public void SyncRotation(string data)
        {
              SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SYC_ROTATION);
        }

        public void SkypeSendImage(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDIMAGE);
        }

        /// <summary>
        /// The whole bitmap travels Base64-encoded in a single chat message to every board contact,
        /// so message size grows with the image size.
        /// </summary>
        public void SyncImage(Bitmap bmp)
        {
            string data = ImageToBase64(bmp);
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SYC_IMAGE);
        }

        public void SendEditedFormula(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDEDITEDFORMULA);
        }

        public void FormulaObjectReset(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_FORMULAOBJECTIDRESET);
        }

        public void CropImage(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CROPIMAGE);
        }

        /// <summary>
        /// The display name is the payload, so the receiver can show who is asking for control.
        /// </summary>
        public void SkypeAskForControl(string jid, string displayName)
        {
            SendXMPPMsgl(displayName, ApplicationMessage.MessageType.BOARD_ASKFORCONTROL, new agsXMPP.Jid(jid));
        }

        public void SkypeZoomInOut(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ZOOMINOUT);
        }

        public void InviteForPresenting(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_PRESNTER, new agsXMPP.Jid(jid));
        }

        public void RejectPresentingRequest(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_REJECTPRESENTINGREQUEST, new agsXMPP.Jid(jid));
        }

        public void Move(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOVE);
        }

        public void Up(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_UP);
        }

        public void Down(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_DOWN);
        }

        public void ToolType(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOLTYPE);
        }

        public void ShapeComboSelection(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SHAPECOMBO_SELECTION);
        }

        public void Undo(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_UNDO);
        }

        public void AddLayer(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ADDLAYER);
        }

        public void RemoveLayer(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_REMOVELAYER);
        }

        public void MultichoiseQuesAnswer(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_MULTICHOICEQUES_ANSWER,new agsXMPP.Jid(jid));
        }

        public void RorateLeft(string data)

        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATELEFT);
        }

        public void RorateRight(string data)
        {
                SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATERIGHT);
        }
        public void ChangeScreenSize(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CHANGE_SCREEN_SIZE);
        }
        public void RenamePage(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_RENAME_PAGE);
        }


        public void CTRL(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CTRL);
        }

        public void EquationEditorBorder(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_EQAUATION_BORDER);
        }

        public void ConfirmPresnting(string jid,string data)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_CONFIRM_PRESNTING, new agsXMPP.Jid(jid));
        } 

        public void UserBusy(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_USERBUSY);
        }

        public void FreeHandDrawFeedback(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDFREEHANDFEEDBACK);
        }

        public void FreeHandDrawFeedbackResend(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDRESNDFREEHANDFEEDBACK);
        }

        public void FreeHandDrawObjectData(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SENDFREEHANDOBJECT);
        }

        public void FreeHandDrawObjectDataResend(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_RESENDFREEHANDOBJECT);
        }

        public void RorateReset(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATERESET);
        }

        public void SelectedLineType(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_LINETYPE);
        }

        public void SetPan(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SETPAN);
        }

        public void ConfirmImageTrans(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CONFIRM_IMAGE_TRANS);
        }

        public void ResetPan(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_RSETPAN);
        }

        public void EquationBorderColor(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_EQUATIONBORDERCOLOR);
        }

        public void EquationTextColor(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_EQUATIONTEXTCOLOR);
        }

        public void QuestionFeedbackConfirmation(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_RECEIVEDAQUESTIONFEEDBACK, new agsXMPP.Jid(jid));
        }

        public void DisplayNameEdited(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.BOARD_DISPLAYNAME_EDITED, new agsXMPP.Jid(jid));
        }

        public void SkypeFill(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ISFILL);
        }
        public void IsStroke(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ISSTROKE);
        }

        public void Copy(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_COPY);
        }

        public void Cut(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CUT);
        }

        public void Phaste(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_PHASTE);
        }

        public void ToolSelection(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_TOOL_SELECTION);
        }

        public void RotateToolSelection(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ROTATE_TOOL);
        }

        public void SyncText(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_SYC_TEXT);
        }

        public void PageMoveNext(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOVE_NEXT);
        }

        public void PageMovePrev(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOVE_PRV);
        }

        public void PageClear(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_CLEAR_PAGE);
        }

        public void MouseWheelPos(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_MOUSEWHEEL_POS); 
        }

        public void ZoomTrackBar(string data)
        {
            SendForAllBoardContacts(data, ApplicationMessage.MessageType.BOARD_ZOOM_TRACK_BAR); 
        }

        #endregion

        #region ...Base Methods...

        /// <summary>
        /// Board broadcasts are dropped entirely while this side is not in a board, so none of the
        /// public board methods send anything outside a session. This check runs before the
        /// sender-role filter in SendXMPPMsgAllOnBoard.
        /// </summary>
        private void SendForAllBoardContacts(string data, ApplicationMessage.MessageType type)
        {
            if (!_xmppManager.IsInTheBoard)
                return;
            SendXMPPMsgAllOnBoard(data, type);
        }

        private void SendMessageForOnlineAndOffLineContatcs(string data, ApplicationMessage.MessageType type)
        {
            SendXMPPMsgOnlineAndOffLineContatcs(data, type);
        }

        /// <summary>
        /// Sends one message to a single JID, with no board-membership or role check. This lets
        /// direct replies such as presenter confirmation, control requests and answers reach a peer
        /// whatever the local role.
        /// </summary>
        private void SendXMPPMsgl(string data, ApplicationMessage.MessageType type, agsXMPP.Jid receeverJid)
        {
            ApplicationMessage message = new ApplicationMessage();
            message.Type = type;
            message.Data = data;

            string strXMPPMessage = message.ToString();
            SendMessage(receeverJid, strXMPPMessage);
        }

        /// <summary>
        /// Most board actions are sent only by the controller or the presenter. The listed types
        /// are the exceptions, since any participant may need to send them: window close, online
        /// status, answers, feedback, image transfer confirmation, busy and text messages. Adding a
        /// new participant-originated type means adding it here, or it is silently dropped for
        /// ordinary participants.
        /// </summary>
        private void SendXMPPMsgAllOnBoard(string data, ApplicationMessage.MessageType type)
        {
            if (!_xmppManager.IsXMPPController && !_xmppManager.IsPresentor && !(
                type == ApplicationMessage.MessageType.BOARD_WINDOWCLOSE
                || type == ApplicationMessage.MessageType.BOARD_ONLINE_STATUS
                || type == ApplicationMessage.MessageType.BOARD_MULTICHOICEQUES_ANSWER
                || type == ApplicationMessage.MessageType.BOARD_SENDFEEDBACK_QUES_ANSWER
                || type == ApplicationMessage.MessageType.BOARD_CONFIRM_IMAGE_TRANS
                || type == ApplicationMessage.MessageType.BOARD_SENDFREEHANDFEEDBACK
                || type == ApplicationMessage.MessageType.BOARD_USERBUSY
                || type == ApplicationMessage.MessageType.BOARD_RECEIVEDAQUESTIONFEEDBACK
                || type == ApplicationMessage.MessageType.BOARD_TEXTMESSAGE))
                return;
            ApplicationMessage message = new ApplicationMessage();
            message.Type = type;
            message.Data = data;

            string strXMPPMessage = message.ToString();

            // The message is serialized once and the same string goes to every recipient. Only
            // contacts that are accepted and not interrupted receive it, so a pending or
            // interrupted contact misses board updates with no retry here.
            foreach (XMPPContact contact in XMPPRoster)
            {
                if (contact.IsAccepted && !contact.IsInterrupted)
                {
                    SendMessage(contact.Jid, strXMPPMessage);
                }
            }
        }

        /// <summary>
        /// Sends to every roster contact without the accepted or interrupted checks and without the
        /// board or role checks used for board broadcasts.
        /// </summary>
        private void SendXMPPMsgOnlineAndOffLineContatcs(string data, ApplicationMessage.MessageType type)
        {
            ApplicationMessage message = new ApplicationMessage();
            message.Type = type;
            message.Data = data;

            string strXMPPMessage = message.ToString();

            foreach (XMPPContact contact in XMPPRoster)
            {
                SendMessage(contact.Jid, strXMPPMessage);
                
            }
        }        

        #endregion

        public void CopybookCourseList(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_COURSE, new agsXMPP.Jid(jid));
        }

        public void CopybookLessonList(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_LESSON, new agsXMPP.Jid(jid));
        }

        public void CopybookSymbolList(string data, string jid)
        {
            SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_SYMBOL, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// The image is sent only when ImageToBase64 returns a non-empty string. An empty result
        /// sends nothing, and the receiver is not told.
        /// </summary>
        public void CopybookSendStdLessonImage(Bitmap b, string jid)
        {
            string data = ImageToBase64(b);
            if(data.Length > 0)
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_STDLESSON_IMAGE, new agsXMPP.Jid(jid));
        }

        public void CopybookSendSymLessonImage(Bitmap b, string jid)
        {
            string data = ImageToBase64(b);
            if(data.Length > 0)
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_SYMLESSON_IMAGE, new agsXMPP.Jid(jid));
        }

        public void CopybookSendGuideLine(Bitmap b, string jid)
        {
            string data = ImageToBase64(b);
            if (data.Length > 0)
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_GUIDE_LINE, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// An empty string is not sent, so the receiver gets no message for an empty set of zone
        /// lines.
        /// </summary>
        public void CopybookSendZoneLine(string str, string jid)
        {
            if (str.Length > 0)
                SendXMPPMsgl(str, ApplicationMessage.MessageType.COPY_BOOK_SEND_ZONELINES, new agsXMPP.Jid(jid));
        }

        /// <summary>
        /// Each stored slide image is decoded to a Bitmap and sent as its own message, followed by
        /// a single end marker. The receiver can only know the list is complete from the "done"
        /// message, so it must come after the loop. With an empty array nothing is sent, not even
        /// the marker.
        /// </summary>
        public void CopybookSendPPT(BririDor.EV.StandardPPT[] PPTList, string jid)
        {
            foreach (BririDor.EV.StandardPPT pptObject in PPTList)
            {
                MemoryStream ms = new MemoryStream(pptObject.ImagePPT);
                Bitmap b = (Bitmap)Bitmap.FromStream(ms);
                string data = ImageToBase64(b);
                SendXMPPMsgl(data, ApplicationMessage.MessageType.COPY_BOOK_SEND_PPT, new agsXMPP.Jid(jid));
            }
            // The end marker is sent only when at least one slide was sent, so a receiver waiting
            // for it after an empty list would wait with no reply.
            if(PPTList.Length > 0)
                SendXMPPMsgl("done", ApplicationMessage.MessageType.COPY_BOOK_SEND_PPT_ENDED, new agsXMPP.Jid(jid));
        }

    }
}
