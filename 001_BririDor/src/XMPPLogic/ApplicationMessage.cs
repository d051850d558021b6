using System;

namespace BririDor.XMPPLogic
{
    /// <summary>
    /// One application message carried in the body of a chat message: its type and its data,
    /// written as "TYPE:data". The data may hold any text, ':' included.
    /// </summary>
    public class ApplicationMessage
    {
        public enum MessageType
        {
            // INVITE_ACK comes first: a body that names no type is read as INVITE_ACK, on which no
            // receiver acts.
            INVITE_ACK,
            BOARD_STATUS,
            BOARD_CONFIRMSTATUS,
            BOARD_INVITE,
            BOARD_ACCEPT,
            BOARD_SENDFTPFILENAME,
            BOARD_SESSIONID,
            BOARD_ASKFEEDBACKQUESTION,
            BOARD_MULTICHOICEQUESSYNC,
            BOARD_TEXT_BORDER,
            BOARD_FORMULAWINDOWCHNAGED,
            BOARD_OBJECTPOSITION,
            BOARD_OBJECT_SIZE,
            BOARD_TEXT_BORDERSIZE,
            BOARD_PAGEINDEXCHANGED,
            BOARD_COLLECTANSWER,
            BOARD_DELKEY,
            BOARD_MOVEOBJECT,
            BOARD_FORMULABACKSPACE,
            BOARD_FORMULAESC,
            BOARD_CROPCLICK,
            BOARD_DRAWOBJECT,
            BOARD_IMAGEID,
            BOARD_STOPPRESNTER,
            BOARD_SENDFEEDBACK_QUES_ANSWER,
            BOARD_REDO,
            BOARD_ISBOLD,
            BOARD_ISITALIC,
            BOARD_ISUNDERLINE,
            BOARD_FONTSIZE,
            BOARD_FEEDBACKQUESTSYNC,
            BOARD_END,
            BOARD_FORMULAUNDO,
            BOARD_CONTROLLOCATION,
            BOARD_CONTROLSIZE,
            BOARD_FORMULA_BOARD_SCRIPTS,
            BOARD_RESOLUTION,
            BOARD_INTERNET_LINK,
            BOARD_LOCAL_LINK,
            BOARD_FORMULAFOCUS,
            BOARD_TEXTFONTTYPE,
            BOARD_SHAPE_SELECTION,
            BOARD_LAYERSELECTIONCHANGED,
            BOARD_SETLINEWIDTH,
            BOARD_IMAGE_BORDER_WIDTH,
            BOARD_ONLINE_STATUS,
            BOARD_TOOLTEXTCHANGED,
            BOARD_TOOLTEXTLOSTFOCUS,
            BOARD_TEXTMESSAGE,
            BOARD_CLOSEPARTICIPENT,
            BOARD_LEAVE_BOARD,
            BOARD_WINDOWCLOSE,
            BOARD_FORMULATOOLCLICK,
            BOARD_FORMULABUTTONCLICK,
            BOARD_FORMULAWRITE,
            BOARD_FILLCOLOR,
            BOARD_TEXTCOLOR,
            BOARD_TEXTBORDERCOLOR,
            BOARD_LINECOLOR,
            BOARD_COPYPAGE,
            BOARD_SYC_ROTATION,
            BOARD_SENDIMAGE,
            BOARD_SYC_IMAGE,
            BOARD_SENDEDITEDFORMULA,
            BOARD_FORMULAOBJECTIDRESET,
            BOARD_CROPIMAGE,
            BOARD_ASKFORCONTROL,
            BOARD_ZOOMINOUT,
            BOARD_PRESNTER,
            BOARD_REJECTPRESENTINGREQUEST,
            BOARD_MOVE,
            BOARD_UP,
            BOARD_DOWN,
            BOARD_TOOLTYPE,
            BOARD_SHAPECOMBO_SELECTION,
            BOARD_UNDO,
            BOARD_ADDLAYER,
            BOARD_REMOVELAYER,
            BOARD_MULTICHOICEQUES_ANSWER,
            BOARD_ROTATELEFT,
            BOARD_ROTATERIGHT,
            BOARD_CHANGE_SCREEN_SIZE,
            BOARD_RENAME_PAGE,
            BOARD_CTRL,
            BOARD_EQAUATION_BORDER,
            BOARD_CONFIRM_PRESNTING,
            BOARD_USERBUSY,
            BOARD_SENDFREEHANDFEEDBACK,
            BOARD_SENDRESNDFREEHANDFEEDBACK,
            BOARD_SENDFREEHANDOBJECT,
            BOARD_RESENDFREEHANDOBJECT,
            BOARD_ROTATERESET,
            BOARD_LINETYPE,
            BOARD_SETPAN,
            BOARD_CONFIRM_IMAGE_TRANS,
            BOARD_RSETPAN,
            BOARD_EQUATIONBORDERCOLOR,
            BOARD_EQUATIONTEXTCOLOR,
            BOARD_RECEIVEDAQUESTIONFEEDBACK,
            BOARD_DISPLAYNAME_EDITED,
            BOARD_ISFILL,
            BOARD_ISSTROKE,
            BOARD_COPY,
            BOARD_CUT,
            BOARD_PHASTE,
            BOARD_TOOL_SELECTION,
            BOARD_ROTATE_TOOL,
            BOARD_SYC_TEXT,
            BOARD_MOVE_NEXT,
            BOARD_MOVE_PRV,
            BOARD_CLEAR_PAGE,
            BOARD_MOUSEWHEEL_POS,
            BOARD_ZOOM_TRACK_BAR,
            COPY_BOOK_SEND_COURSE,
            COPY_BOOK_SEND_LESSON,
            COPY_BOOK_SEND_SYMBOL,
            COPY_BOOK_SEND_STDLESSON_IMAGE,
            COPY_BOOK_SEND_SYMLESSON_IMAGE,
            COPY_BOOK_SEND_GUIDE_LINE,
            COPY_BOOK_SEND_ZONELINES,
            COPY_BOOK_SEND_PPT_ENDED,
            BOARD_DECLINE,
            COPY_BOOK_MOBILE,
            COPY_BOOK_SEND_PPT
        }

        public MessageType Type;
        public string Data = "";

        public override string ToString()
        {
            return Type.ToString() + ":" + Data;
        }

        public void ParseString(string text)
        {
            int colon = text.IndexOf(':');
            if (colon < 0 || !Enum.TryParse(text.Substring(0, colon), out Type) || !Enum.IsDefined(typeof(MessageType), Type))
            {
                Type = MessageType.INVITE_ACK;
                Data = text;
                return;
            }
            Data = text.Substring(colon + 1);
        }
    }
}
