/*
 * Tool is the base of every drawing tool. DrawArea hands it mouse events, formula-editor actions
 * and remote drawing messages through virtual methods whose defaults do nothing, so a subclass
 * overrides only what it handles. Three events let a tool report text changes, editor focus loss
 * and formula editing to subscribers.
 */
namespace BririDor 
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using BririDor.Equation;

    /// <summary>Abstract class all our tools are derived from.</summary> 
	internal abstract class Tool
    {
        /// <summary>
        /// Subscribers are notified only through the protected On methods below, which a subclass
        /// may override to change or extend the notification.
        /// </summary>
        public event EventHandler<TextEventArgs> Changed;		// called when an object's changed
        public event EventHandler<FormulaEditor.StringEventArgs1> TextBoxLostFocus;		
		public event EventHandler<EventArgs> FormulaEditing;		
		
		public bool isImageAddedForImageTool=false;
		public bool isDrawImageObjectAdded=false;
		public int dx1=0;
        public int dy1=0;
		
		protected virtual void OnChanged(TextEventArgs e)
		{
			// Each raiser checks for subscribers first, since invoking an event with no handlers,
			// which is null, would throw NullReferenceException.
			if ( Changed != null )
				Changed( this, e );
		}
		protected virtual void OnTextBoxLostFocus(FormulaEditor.StringEventArgs1 e)
		{
			if ( TextBoxLostFocus != null )
				TextBoxLostFocus( this, e );			
		}
		protected virtual void OnFormulaEditing(EventArgs e)
		{
			if ( FormulaEditing != null )
				FormulaEditing( this, e );
		}		
		/// <summary>Handle mouse down on drawing area; passes back mouse event args.</summary> 
		public virtual void OnMouseDown(DrawArea drawArea, MouseEventArgs e) {}
		/// <summary>Handle mouse move on drawing area; passes back mouse event args.</summary> 
		public virtual void OnMouseMove(DrawArea drawArea, MouseEventArgs e) {}
		/// <summary>Handle mouse up on drawing area; passes back mouse event args.</summary> 
		public virtual void OnMouseUp(DrawArea drawArea, MouseEventArgs e) {}
		public virtual void ProcessTextData(DrawArea drawArea, string s, int RowNumber){}
		/// <summary>
		/// The default returns null, so callers must handle a tool that produces no EquationArgs.
		/// </summary>
		public virtual EquationArgs ProcessKeyBoardTextData(DrawArea drawArea, string s, int RowNumber, string FontName, bool CapsLock, 
				bool ShiftPress, FormulaEditor.FormulaPositionStyle style){
			return null;
		}
		public virtual void ProcessTextData(DrawArea drawArea, EquationArgs eg){}
		public virtual void ResetAskForFormulaEdit(){}
		public virtual void ResetIsFormulaControlAdded(){}
		public virtual void WriteFormula(DrawArea drawArea){}
        public virtual void UnDoFormula(DrawArea drawArea){}
        public virtual void DeleteFormulaItemByName(DrawArea drawArea, string name) { }
		public virtual void LostFocusFormulaEditor(DrawArea drawArea){}
		/// <summary>
		/// Backspace and delete both default to null, meaning no item text is returned.
		/// </summary>
		public virtual string BackspaceFormulaItem(DrawArea drawArea){return null;}
		public virtual string DeleteFormulaItem(DrawArea drawArea){return null;}
		public virtual void SetFormulaForcusedControl(DrawArea drawArea, string msg){}
		public virtual void FormulaLocationChange(DrawArea drawArea, string msg){}
		public virtual void FormulaSizeChange(DrawArea drawArea, string msg){}
		public virtual void FormulaFontScriptChanaged(DrawArea drawArea, string msg){}
        /// <summary>
        /// ToolCube overrides this to rebuild a cube from a ';'-separated rectangle; other tools
        /// ignore remote draw messages by default.
        /// </summary>
        public virtual void ProcessRemoteDrawMsg(DrawArea drawArea, string msg, int ObjectID) { }
        public virtual void ProcessFreeHandDrawMsgEx(DrawArea drawArea, string msg) { }
        /// <summary>
        /// The default places nothing and returns 0.
        /// </summary>
        public virtual int PlaceFormula(DrawArea drawArea, Point p, int width, int height) { return 0; }
		public virtual void HanddleRemoteMoveEvent(string data, DrawArea drawArea){}
	}
}
