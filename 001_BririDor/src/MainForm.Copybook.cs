using BririDor.XMPPLogic;

namespace BririDor
{
    // The mobile copybook client's requests over chat, answered from the lessons' database.
    partial class MainForm
    {
        #region Mobile copybook
        void AnswerCopybook(XMPPCommunication chat)
        {
            chat.CopybookMobileText += FromChat(AnswerCopybookRequest);
        }

        // A request is what is asked, then "|" and the id where one is needed: "COURSE",
        // "LESSON|courseId", "SYMBOL|lessonId", "STDLESSON_IMAGE|lessonId", "SYMLESSON_IMAGE|symbolId",
        // "ZONELINES|symbolId", "GUIDE_LINE|symbolId", "PPT|lessonId". The answer goes back to the
        // asking JID as the COPY_BOOK_SEND_ message of that name.
        void AnswerCopybookRequest(XMPPCommunication.StringEventArgs e)
        {
            XMPPCommunication chat = drawArea.skypeWrapper;
            EV.MobileServices mobile = new EV.MobileServices();
            string jid = SenderJid(e);
            string[] request = (e.Message + "|").Split('|');
            int id;
            int.TryParse(request[1], out id);
            switch (request[0])
            {
                case "COURSE": chat.CopybookCourseList(mobile.GetCourseList(), jid); break;
                case "LESSON": chat.CopybookLessonList(mobile.GetLessonList(id), jid); break;
                case "SYMBOL": chat.CopybookSymbolList(mobile.GetSymbolList(id), jid); break;
                case "STDLESSON_IMAGE": chat.CopybookSendStdLessonImage(mobile.GetStandardLessonImage(id), jid); break;
                case "SYMLESSON_IMAGE": chat.CopybookSendSymLessonImage(mobile.GetSymbolLessonImage(id), jid); break;
                case "ZONELINES": chat.CopybookSendZoneLine(mobile.GetZonelines(id), jid); break;
                case "GUIDE_LINE": chat.CopybookSendGuideLine(mobile.GetSymbolGuideLine(id), jid); break;
                case "PPT": chat.CopybookSendPPT(mobile.GetPPTList(id), jid); break;
            }
        }
        #endregion
    }
}
