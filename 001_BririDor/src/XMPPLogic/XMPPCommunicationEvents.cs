using System;

namespace BririDor.XMPPLogic
{
    public partial class XMPPCommunication
    {
        // Delegates behind the board events declared with add/remove in the other parts.
        private EventHandler<StringEventArgs> boardRotateReset, boardLineType, boardIsFill, boardIsFillColor,
            boardZoomInOut, boardPresenter, boardStopPresenter, boardRemoveLayer, boardSetLineWidth, boardUndo,
            boardToolTextChanged, boardSendImage, boardSendFtpFileName, boardLayerSelectionChanged, boardRedo,
            boardTextToolLostFocus;
        private EventHandler<StringEventArgs> boardFormulaToolClick, boardFormulaButtonClick, boardFormulaWrite,
            boardOnLineStatus, boardOnTextMessage, boardOnAskForControl, boardOnFeedBackQuesSync, boardOnSessionId;
        private EventHandler<StringEventArgs> boardOnLocalLink, boardOnSyncRotation, boardOnSyncImage, boardOnSyncText,
            copybookMobileText, copybook_CourseSend, copybook_LessonSend, copybook_SymbolSend,
            copybook_SendStdLessonImage, copybook_SendSymLessonImage, copybook_SendZooneLine, copybook_SendGuideLine,
            copybook_SendPPT;

        // The log-in events under the names the connection handlers raise them by; an event
        // without subscribers gives a handler that does nothing.
        private EventHandler<EventArgs> rosterEndEvent { get { return OnRosterEnd ?? NoSubscriber; } }
        private EventHandler<EventArgs> loggedEvent { get { return OnLoggd ?? NoSubscriber; } }
        private EventHandler<EventArgs> errorEvent { get { return OnError ?? NoSubscriber; } }
        private EventHandler<EventArgs> presenceEvent { get { return OnPresence ?? NoSubscriber; } }
        private EventHandler<EventArgs> imageTransferStartsEvent { get { return OnImageTransferStarts ?? NoSubscriber; } }

        private static void NoSubscriber(object sender, EventArgs e)
        {
        }

        // ProcessXMPPMessage hands each received message to its event through these.
        void OnBoardInvite(object sender, StringEventArgs e) { if (InvitationReceived != null) InvitationReceived(sender, e); }
        void OnBoardAccept(object sender, StringEventArgs e) { if (OpponentAccepted != null) OpponentAccepted(sender, e); }
        void OnBoardDecline(object sender, StringEventArgs e) { if (OpponentDeclined != null) OpponentDeclined(sender, e); }
        void OnBoardMove(object sender, StringEventArgs e) { if (BoardtMove != null) BoardtMove(sender, e); }
        void OnBoardEnd(object sender, StringEventArgs e) { if (BoardEnded != null) BoardEnded(sender, e); }
        void OnBoardDown(object sender, StringEventArgs e) { if (BoardDown != null) BoardDown(sender, e); }
        void OnBoardUp(object sender, StringEventArgs e) { if (BoardUp != null) BoardUp(sender, e); }
        void OnBoardToolType(object sender, StringEventArgs e) { if (BoardToolType != null) BoardToolType(sender, e); }
        void OnBoardAddLayer(object sender, StringEventArgs e) { if (BoardAddNewLayer != null) BoardAddNewLayer(sender, e); }
        void OnBoardRotateLeft(object sender, StringEventArgs e) { if (BoardRotateLeft != null) BoardRotateLeft(sender, e); }
        void OnBoardRotateRight(object sender, StringEventArgs e) { if (BoardRotateRight != null) BoardRotateRight(sender, e); }
        void OnBoardRotateReset(object sender, StringEventArgs e) { if (boardRotateReset != null) boardRotateReset(sender, e); }
        void OnBoardLineType(object sender, StringEventArgs e) { if (boardLineType != null) boardLineType(sender, e); }
        void OnBoardIsFill(object sender, StringEventArgs e) { if (boardIsFill != null) boardIsFill(sender, e); }
        void OnBoardFillColor(object sender, StringEventArgs e) { if (boardIsFillColor != null) boardIsFillColor(sender, e); }
        void OnBoardZoomInOut(object sender, StringEventArgs e) { if (boardZoomInOut != null) boardZoomInOut(sender, e); }
        void OnBoardPresenter(object sender, StringEventArgs e) { if (boardPresenter != null) boardPresenter(sender, e); }
        void OnBoardStopPresenter(object sender, StringEventArgs e) { if (boardStopPresenter != null) boardStopPresenter(sender, e); }
        void OnBoardRemoveLayer(object sender, StringEventArgs e) { if (boardRemoveLayer != null) boardRemoveLayer(sender, e); }
        void OnBoardSetlineWidth(object sender, StringEventArgs e) { if (boardSetLineWidth != null) boardSetLineWidth(sender, e); }
        void OnBoardUndo(object sender, StringEventArgs e) { if (boardUndo != null) boardUndo(sender, e); }
        void OnBoardToolTextChanged(object sender, StringEventArgs e) { if (boardToolTextChanged != null) boardToolTextChanged(sender, e); }
        void OnBoardSendMessage(object sender, StringEventArgs e) { if (boardSendImage != null) boardSendImage(sender, e); }
        void OnSendFtpFileName(object sender, StringEventArgs e) { if (boardSendFtpFileName != null) boardSendFtpFileName(sender, e); }
        void OnBoardLayerSelectionChanged(object sender, StringEventArgs e) { if (boardLayerSelectionChanged != null) boardLayerSelectionChanged(sender, e); }
        void OnBoardRedo(object sender, StringEventArgs e) { if (boardRedo != null) boardRedo(sender, e); }
        void OnBoardToolTextLostFocus(object sender, StringEventArgs e) { if (boardTextToolLostFocus != null) boardTextToolLostFocus(sender, e); }
        void OnBoardFormulaToolClick(object sender, StringEventArgs e) { if (boardFormulaToolClick != null) boardFormulaToolClick(sender, e); }
        void OnBoardFormulaButtonClick(object sender, StringEventArgs e) { if (boardFormulaButtonClick != null) boardFormulaButtonClick(sender, e); }
        void OnBoardFormulaWrite(object sender, StringEventArgs e) { if (boardFormulaWrite != null) boardFormulaWrite(sender, e); }
        void OnTextMessageReceived(object sender, StringEventArgs e) { if (boardOnTextMessage != null) boardOnTextMessage(sender, e); }
        void OnAskForControl(object sender, StringEventArgs e) { if (boardOnAskForControl != null) boardOnAskForControl(sender, e); }
        void OnFeedbackSync(object sender, StringEventArgs e) { if (boardOnFeedBackQuesSync != null) boardOnFeedBackQuesSync(sender, e); }
        void OnReceivSessionId(object sender, StringEventArgs e) { if (boardOnSessionId != null) boardOnSessionId(sender, e); }
        void OnFeedBackQuestion(object sender, StringEventArgs e) { if (BoardOnAskFeedbackQuestion != null) BoardOnAskFeedbackQuestion(sender, e); }
        void OnCollectAnswer(object sender, StringEventArgs e) { if (BoardOnCollectAnswer != null) BoardOnCollectAnswer(sender, e); }
        void OnSendFeedback(object sender, StringEventArgs e) { if (BoardOnSendAnswer != null) BoardOnSendAnswer(sender, e); }
        void OnSetPan(object sender, StringEventArgs e) { if (BoardOnSetPan != null) BoardOnSetPan(sender, e); }
        void OnRSetPan(object sender, StringEventArgs e) { if (BoardOnResetPan != null) BoardOnResetPan(sender, e); }
        void OnLineColor(object sender, StringEventArgs e) { if (BoardOnSetLineColor != null) BoardOnSetLineColor(sender, e); }
        void OnMultiChoiceSync(object sender, StringEventArgs e) { if (BoardOnMultiChoiceQuesSync != null) BoardOnMultiChoiceQuesSync(sender, e); }
        void OnMultiChoiceAnswer(object sender, StringEventArgs e) { if (BoardOnMultiChoiceQuesAnswer != null) BoardOnMultiChoiceQuesAnswer(sender, e); }
        void OnBoardIsStroke(object sender, StringEventArgs e) { if (BoardOnIsStroke != null) BoardOnIsStroke(sender, e); }
        void OnClosingWindow(object sender, StringEventArgs e) { if (BoardOnWindowClsoe != null) BoardOnWindowClsoe(sender, e); }
        void OnFormulaUndo(object sender, StringEventArgs e) { if (BoardOnFormulaUndo != null) BoardOnFormulaUndo(sender, e); }
        void OnBoardControlLocation(object sender, StringEventArgs e) { if (BoardOnLocationChanged != null) BoardOnLocationChanged(sender, e); }
        void OnBoardControlResize(object sender, StringEventArgs e) { if (BoardOnFormulaSizeChanged != null) BoardOnFormulaSizeChanged(sender, e); }
        void OnClosingParticipant(object sender, StringEventArgs e) { if (BoardOnCloseParticipent != null) BoardOnCloseParticipent(sender, e); }
        void OnReceivedSessionStatus(object sender, StringEventArgs e) { if (BoardOnOnlineStatus != null) BoardOnOnlineStatus(sender, e); }
        void OnReceivOriginalData(object sender, StringEventArgs e) { if (BoardOnCtrl != null) BoardOnCtrl(sender, e); }
        void OnUserBusyReceived(object sender, StringEventArgs e) { if (BoardOnUserBusy != null) BoardOnUserBusy(sender, e); }
        void OnBoardIsBold(object sender, StringEventArgs e) { if (BoardOnBold != null) BoardOnBold(sender, e); }
        void OnBoardIsItalic(object sender, StringEventArgs e) { if (BoardOnItalic != null) BoardOnItalic(sender, e); }
        void OnBoardIsUnderline(object sender, StringEventArgs e) { if (BoardOnUnderline != null) BoardOnUnderline(sender, e); }
        void OnBoardFontSize(object sender, StringEventArgs e) { if (BoardOnFontSizeChange != null) BoardOnFontSizeChange(sender, e); }
        void OnFormulaBoardScripts(object sender, StringEventArgs e) { if (BoardOnFontScriptChange != null) BoardOnFontScriptChange(sender, e); }
        void OnTextColor(object sender, StringEventArgs e) { if (BoardOnTextColorChange != null) BoardOnTextColorChange(sender, e); }
        void OnTextFontType(object sender, StringEventArgs e) { if (BoardOnTextFontType != null) BoardOnTextFontType(sender, e); }
        void OnConfirmTrans(object sender, StringEventArgs e) { if (BoardOnConfirmImageTrans != null) BoardOnConfirmImageTrans(sender, e); }
        void OnTextBorder(object sender, StringEventArgs e) { if (BoardOnTextBoader != null) BoardOnTextBoader(sender, e); }
        void OnEquationBorder(object sender, StringEventArgs e) { if (BoardOnEquationBoader != null) BoardOnEquationBoader(sender, e); }
        void OnTextBorderSize(object sender, StringEventArgs e) { if (BoardOnTextBoaderSize != null) BoardOnTextBoaderSize(sender, e); }
        void OnTextBorderColor(object sender, StringEventArgs e) { if (BoardOnTextBoaderColor != null) BoardOnTextBoaderColor(sender, e); }
        void OnFormulaBackSpace(object sender, StringEventArgs e) { if (BoardOnFormulaBackspaceKey != null) BoardOnFormulaBackspaceKey(sender, e); }
        void OnFormulaDelete(object sender, StringEventArgs e) { if (BoardOnDelKey != null) BoardOnDelKey(sender, e); }
        void OnFormulaEscape(object sender, StringEventArgs e) { if (BoardOnFormulaEsc != null) BoardOnFormulaEsc(sender, e); }
        void OnFormulaFocus(object sender, StringEventArgs e) { if (BoardOnFormulaFocus != null) BoardOnFormulaFocus(sender, e); }
        void OnResolutionChange(object sender, StringEventArgs e) { if (BoardOnResolutionChanged != null) BoardOnResolutionChanged(sender, e); }
        void OncropClick(object sender, StringEventArgs e) { if (BoardOnCrop != null) BoardOnCrop(sender, e); }
        void OnPageIndexChanged(object sender, StringEventArgs e) { if (BoardOnPageIndexChanged != null) BoardOnPageIndexChanged(sender, e); }
        void OnCopyPage(object sender, StringEventArgs e) { if (BoardOnCopyPage != null) BoardOnCopyPage(sender, e); }
        void OnEquationBorderColor(object sender, StringEventArgs e) { if (BoardOnEquationBorderColor != null) BoardOnEquationBorderColor(sender, e); }
        void OnEquationTextColor(object sender, StringEventArgs e) { if (BoardOnEquationTextColor != null) BoardOnEquationTextColor(sender, e); }
        void OnBoardCropImage(object sender, StringEventArgs e) { if (BoardOnCropImage != null) BoardOnCropImage(sender, e); }
        void OnBoardFreeHandObject(object sender, StringEventArgs e) { if (BoardOnFreeHandObjectSend != null) BoardOnFreeHandObjectSend(sender, e); }
        void OnReceiveFeedback(object sender, StringEventArgs e) { if (BoardOnFreeHandFeedback != null) BoardOnFreeHandFeedback(sender, e); }
        void OnFormulaWindowChange(object sender, StringEventArgs e) { if (BoardOnFormulaWindowChanged != null) BoardOnFormulaWindowChanged(sender, e); }
        void OnFormulaEdited(object sender, StringEventArgs e) { if (BoardOnFormulaEditedImageReceeved != null) BoardOnFormulaEditedImageReceeved(sender, e); }
        void OnFormulaIdReSet(object sender, StringEventArgs e) { if (BoardOnResetFormulaID != null) BoardOnResetFormulaID(sender, e); }
        void OnObjectPositionChange(object sender, StringEventArgs e) { if (BoardOnPosition != null) BoardOnPosition(sender, e); }
        void OnReSendFreehandObject(object sender, StringEventArgs e) { if (BoardOnFreeHandObjectResend != null) BoardOnFreeHandObjectResend(sender, e); }
        void OnResendFreehandObjectFeedback(object sender, StringEventArgs e) { if (BoardOnFreeHandObjectResendFeedback != null) BoardOnFreeHandObjectResendFeedback(sender, e); }
        void OnReceivedFeedbackQuestion(object sender, StringEventArgs e) { if (BoardOnReceivedQuestionFeedbak != null) BoardOnReceivedQuestionFeedbak(sender, e); }
        void OnDisplayNameEdited(object sender, StringEventArgs e) { if (BoardOnDisplayNamedChanged != null) BoardOnDisplayNamedChanged(sender, e); }
        void OnObjectSizeChanged(object sender, StringEventArgs e) { if (BoardOnObjectSize != null) BoardOnObjectSize(sender, e); }
        void OnUserLeaveBoard(object sender, StringEventArgs e) { if (BoardOnLeaveParticipant != null) BoardOnLeaveParticipant(sender, e); }
        void OnMoveToNext(object sender, StringEventArgs e) { if (BoardOnMoveNext != null) BoardOnMoveNext(sender, e); }
        void OnMoveToBack(object sender, StringEventArgs e) { if (BoardOnMovePrev != null) BoardOnMovePrev(sender, e); }
        void OnClearPage(object sender, StringEventArgs e) { if (BoardOnPageClear != null) BoardOnPageClear(sender, e); }
        void OnImageBorderWidth(object sender, StringEventArgs e) { if (BoardOnImageBorderWidthChanged != null) BoardOnImageBorderWidthChanged(sender, e); }
        void OnChangeScreenSize(object sender, StringEventArgs e) { if (BoardOnScreenSizeChanged != null) BoardOnScreenSizeChanged(sender, e); }
        void OnRenamePage(object sender, StringEventArgs e) { if (BoardOnRenamePage != null) BoardOnRenamePage(sender, e); }
        void OnCopyObjet(object sender, StringEventArgs e) { if (BoardOnCopy != null) BoardOnCopy(sender, e); }
        void OnCutObject(object sender, StringEventArgs e) { if (BoardOnCut != null) BoardOnCut(sender, e); }
        void OnPasteObject(object sender, StringEventArgs e) { if (BoardOnPhaste != null) BoardOnPhaste(sender, e); }
        void OnDrawObject(object sender, StringEventArgs e) { if (BoardOnDrawObject != null) BoardOnDrawObject(sender, e); }
        void OnImageID(object sender, StringEventArgs e) { if (BoardOnSendImageID != null) BoardOnSendImageID(sender, e); }
        void OnMoveObject(object sender, StringEventArgs e) { if (BoardOnObjectMove != null) BoardOnObjectMove(sender, e); }
        void OnShapeComboSelection(object sender, StringEventArgs e) { if (BoardOnShapeComboSelection != null) BoardOnShapeComboSelection(sender, e); }
        void OnShapeSelection(object sender, StringEventArgs e) { if (BoardOnShapeSelection != null) BoardOnShapeSelection(sender, e); }
        void OnToolSelection(object sender, StringEventArgs e) { if (BoardOnToolSelection != null) BoardOnToolSelection(sender, e); }
        void OnRotateTool(object sender, StringEventArgs e) { if (BoardOnRotateToolSelection != null) BoardOnRotateToolSelection(sender, e); }
        void OnMouseWheelPosition(object sender, StringEventArgs e) { if (BoardOnMousewheelPos != null) BoardOnMousewheelPos(sender, e); }
        void OnTrackBarPositionChanged(object sender, StringEventArgs e) { if (BoardOnZoomTrackBar != null) BoardOnZoomTrackBar(sender, e); }
        void OnInternetLink(object sender, StringEventArgs e) { if (BoardOnInternetLink != null) BoardOnInternetLink(sender, e); }
        void OnLocalLink(object sender, StringEventArgs e) { if (boardOnLocalLink != null) boardOnLocalLink(sender, e); }
        void OnRotationSyc(object sender, StringEventArgs e) { if (boardOnSyncRotation != null) boardOnSyncRotation(sender, e); }
        void OnImageSyc(object sender, StringEventArgs e) { if (boardOnSyncImage != null) boardOnSyncImage(sender, e); }
        void OnTextSyc(object sender, StringEventArgs e) { if (boardOnSyncText != null) boardOnSyncText(sender, e); }
        void OnCopyBook(object sender, StringEventArgs e) { if (copybookMobileText != null) copybookMobileText(sender, e); }
        void OnSendCourse(object sender, StringEventArgs e) { if (copybook_CourseSend != null) copybook_CourseSend(sender, e); }
        void OnSendLessons(object sender, StringEventArgs e) { if (copybook_LessonSend != null) copybook_LessonSend(sender, e); }
        void OnSendSymbols(object sender, StringEventArgs e) { if (copybook_SymbolSend != null) copybook_SymbolSend(sender, e); }
        void OnSendStdLessonsImages(object sender, StringEventArgs e) { if (copybook_SendStdLessonImage != null) copybook_SendStdLessonImage(sender, e); }
        void OnSendSymLessonsImages(object sender, StringEventArgs e) { if (copybook_SendSymLessonImage != null) copybook_SendSymLessonImage(sender, e); }
        void OnSendZoneLines(object sender, StringEventArgs e) { if (copybook_SendZooneLine != null) copybook_SendZooneLine(sender, e); }
        void OnSendGuideLines(object sender, StringEventArgs e) { if (copybook_SendGuideLine != null) copybook_SendGuideLine(sender, e); }
        void OnSendPPT(object sender, StringEventArgs e) { if (copybook_SendPPT != null) copybook_SendPPT(sender, e); }
    }
}
