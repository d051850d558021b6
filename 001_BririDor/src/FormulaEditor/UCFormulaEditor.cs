/*
 * Lays out a formula as a row of small multiline TextBoxes on this user control, mirrored by the
 * FormulaObject records in objectList, which the code matches to boxes by Name. AddFormulaCode
 * builds one box and one record per character at a point chosen from the checked script radio
 * button: superscripts sit at y 15, normal text at y 40 (or 18/62 in Style1), and subscripts at y
 * 80. Each x continues from the right edge of earlier items. Deletes mostly only flag records;
 * RedrawControls then removes every box and rebuilds the live ones in list order, recomputing all
 * positions from the items already placed. Button clicks, radio changes and moves or resizes are
 * published through custom events, while SetLocation, SetSize and UndoRemoteEvent change state
 * without echoing those events.
 */
using BririDor.Equation;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices; 
namespace FormulaEditor
{
    public partial class UCFormulaEditor : UserControl
    {
        /// <summary>
        /// These delegate types all share the EventHandler shape; FocusChanged differs in carrying
        /// a StringEventArgs1 built from the clicked box's name.
        /// </summary>
        public delegate void ChangedEventWrite(object sender, EventArgs e);
        public delegate void FormulaLocation(object sender, EventArgs e);
        public delegate void FormulaSize(object sender, EventArgs e);
        public delegate void FontScript(object sender, EventArgs e);
        public delegate void FocusChanged(object sender, StringEventArgs1 e);

        /// <summary>
        /// The formula model in display order; entries stay in the list after a delete with
        /// IsDeleted set, and only undo removes them outright.
        /// </summary>
        public List<FormulaObject> objectList = new List<FormulaObject>();
        /// <summary>
        /// Per-item width used only by GetWidth to estimate the control's total width.
        /// </summary>
        private int width = 30;
        /// <summary>
        /// Y of the normal text row outside Style1, and one third of the height GetHeight reports.
        /// </summary>
        private int height = 40;
        /// <summary>
        /// Horizontal step given to every new item's DrawWidth, so drawing coordinates advance 18
        /// per character while TextBoxes advance by their own Width.
        /// </summary>
        private int Drawwidth = 18;
        
        private int Row1Col;
        private int Row2Col;
        private int Row3Col;
        private int _ID;
        /// <summary>
        /// Cleared while SetLocation or SetSize run so the resulting LocationChanged and
        /// SizeChanged handlers do not raise the public location and size events.
        /// </summary>
        private bool isLocal = true;
        private event ChangedEventWrite write;
        private event ChangedEventWrite undo;
        /// <summary>
        /// The formula box that currently has focus, set and cleared by the focus handlers attached
        /// to every box.
        /// </summary>
        private TextBox focusedTb = null;
        /// <summary>
        /// Name of the box last clicked; while non-empty, the next AddFormulaCode inserts beside
        /// that box instead of appending, and most edit paths reset it to empty afterwards.
        /// </summary>
        public string focusControlName = "";
        /// <summary>
        /// Caret position inside the clicked box, captured at click time; insert, backspace and
        /// delete use it to decide whether to act before or after that box.
        /// </summary>
        public int SelectionStarts = 0;
        private  event FormulaLocation formulaLocationEvent; 
        private  event FormulaSize formulaSizeEvent;
        private  event FontScript normal;
        private  event FontScript subscript;
        private  event FontScript superscript;
        private event FocusChanged focusChangedEvent;
        private event FontScript supersub;
        /// <summary>
        /// Toggles on each Super-Sub character: false means the next one becomes the superscript
        /// half of a pair, true means it becomes the subscript half under it.
        /// </summary>
        private bool IsSuperscriptAdded = false;

        /// <summary>
        /// Win32 GetKeyState; for a toggle key such as Caps Lock the low-order bit of the result
        /// gives its on/off state.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetKeyState", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern short GetKeyState(int keyCode);

        public UCFormulaEditor()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the buttons and radios it touches must exist
            // first.
            SetCursor(); 
        }
        /// <summary>
        /// Gives the buttons and radio buttons the default arrow explicitly so they do not take on
        /// whatever Cursor is set on this control.
        /// </summary>
        public void SetCursor()
        {
            btnWrite.Cursor = System.Windows.Forms.Cursors.Default;
            rbSubscript.Cursor = System.Windows.Forms.Cursors.Default;
            rbSuperscript.Cursor = System.Windows.Forms.Cursors.Default;
            rbNormal.Cursor = System.Windows.Forms.Cursors.Default;
            btnUndo.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Custom accessors that update the private write delegate without locks.
        /// </summary>
        public event ChangedEventWrite Write
        {
            add
            {
                ChangedEventWrite changedEventWrite2 = this.write;
                ChangedEventWrite changedEventWrite;
                do
                {
                    changedEventWrite = changedEventWrite2;
                    ChangedEventWrite value2 = (ChangedEventWrite)System.Delegate.Combine(changedEventWrite, value);
                    // CompareExchange stores the combined delegate only if the field still holds
                    // the value read; if another thread changed it in between, the loop retries
                    // with the new value so no subscription is lost.
                    changedEventWrite2 = System.Threading.Interlocked.CompareExchange<ChangedEventWrite>(ref this.write, value2, changedEventWrite);
                }
                while (changedEventWrite2 != changedEventWrite);
            }
            remove
            {
                ChangedEventWrite changedEventWrite2 = this.write;
                ChangedEventWrite changedEventWrite;
                do
                {
                    changedEventWrite = changedEventWrite2;
                    // Remove mirrors add: Delegate.Remove drops the last matching handler, and the
                    // same compare-and-retry loop publishes the result.
                    ChangedEventWrite value2 = (ChangedEventWrite)System.Delegate.Remove(changedEventWrite, value);
                    changedEventWrite2 = System.Threading.Interlocked.CompareExchange<ChangedEventWrite>(ref this.write, value2, changedEventWrite);
                }
                while (changedEventWrite2 != changedEventWrite);
            }
        }
        /// <summary>
        /// Undo handlers run after UndoLastAction removes an item; they get the EventArgs passed to
        /// btnUndo_Click, which is null when the undo comes from BackspaceKeyPress.
        /// </summary>
        public event ChangedEventWrite Undo
        {
            add
            {
                ChangedEventWrite changedEventWrite2 = this.undo;
                ChangedEventWrite changedEventWrite;
                do
                {
                    changedEventWrite = changedEventWrite2;
                    ChangedEventWrite value2 = (ChangedEventWrite)System.Delegate.Combine(changedEventWrite, value);
                    changedEventWrite2 = System.Threading.Interlocked.CompareExchange<ChangedEventWrite>(ref this.undo, value2, changedEventWrite);
                }
                while (changedEventWrite2 != changedEventWrite);
            }
            remove
            {
                ChangedEventWrite changedEventWrite2 = this.undo;
                ChangedEventWrite changedEventWrite;
                do
                {
                    changedEventWrite = changedEventWrite2;
                    ChangedEventWrite value2 = (ChangedEventWrite)System.Delegate.Remove(changedEventWrite, value);
                    changedEventWrite2 = System.Threading.Interlocked.CompareExchange<ChangedEventWrite>(ref this.undo, value2, changedEventWrite);
                }
                while (changedEventWrite2 != changedEventWrite);
            }
        }
        /// <summary>
        /// Raised from LocationChanged when the control is moved by anything other than
        /// SetLocation; same compare-and-retry accessor pattern as Write.
        /// </summary>
        public event FormulaLocation FormulaLocationEvent
            {
                add
                {
                    FormulaLocation changedEventWrite2 = this.formulaLocationEvent;
                    FormulaLocation changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FormulaLocation value2 = (FormulaLocation)System.Delegate.Combine(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FormulaLocation>(ref this.formulaLocationEvent, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
                remove
                {
                    FormulaLocation changedEventWrite2 = this.formulaLocationEvent;
                    FormulaLocation changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FormulaLocation value2 = (FormulaLocation)System.Delegate.Remove(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FormulaLocation>(ref this.formulaLocationEvent, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
            }
        /// <summary>
        /// Raised from SizeChanged when the size changes by anything other than SetSize.
        /// </summary>
        public event FormulaSize FormulaSizeEvent
            {
                add
                {
                    FormulaSize changedEventWrite2 = this.formulaSizeEvent;
                    FormulaSize changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FormulaSize value2 = (FormulaSize)System.Delegate.Combine(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FormulaSize>(ref this.formulaSizeEvent, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
                remove
                {
                    FormulaSize changedEventWrite2 = this.formulaSizeEvent;
                    FormulaSize changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FormulaSize value2 = (FormulaSize)System.Delegate.Remove(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FormulaSize>(ref this.formulaSizeEvent, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
            }
        /// <summary>
        /// Raised when rbNormal becomes checked, including when SetFontScript checks it.
        /// </summary>
        public event FontScript Normal
            {
                add
                {
                    FontScript changedEventWrite2 = this.normal;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Combine(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.normal, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
                remove
                {
                    FontScript changedEventWrite2 = this.normal;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Remove(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.normal, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
            }
        /// <summary>
        /// Raised when rbSubscript becomes checked, which SetRadio and SetFontScript can trigger
        /// from code.
        /// </summary>
        public event FontScript Subscript
            {
                add
                {
                    FontScript changedEventWrite2 = this.subscript;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Combine(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.subscript, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
                remove
                {
                    FontScript changedEventWrite2 = this.subscript;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Remove(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.subscript, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
            }
        /// <summary>
        /// Raised when rbSuperscript becomes checked.
        /// </summary>
        public event FontScript Superscript
            {
                add
                {
                    FontScript changedEventWrite2 = this.superscript;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Combine(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.superscript, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
                remove
                {
                    FontScript changedEventWrite2 = this.superscript;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Remove(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.superscript, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
            }

        /// <summary>
        /// Raised on every click of a formula box, with the clicked box's name, after
        /// focusControlName and SelectionStarts have been updated.
        /// </summary>
        public event FocusChanged FocusChangedEvent
            {
                add
                {
                    FocusChanged changedEventWrite2 = this.focusChangedEvent;
                    FocusChanged changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FocusChanged value2 = (FocusChanged)System.Delegate.Combine(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FocusChanged>(ref this.focusChangedEvent, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
                remove
                {
                    FocusChanged changedEventWrite2 = this.focusChangedEvent;
                    FocusChanged changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FocusChanged value2 = (FocusChanged)System.Delegate.Remove(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FocusChanged>(ref this.focusChangedEvent, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
            }
        /// <summary>
        /// Raised on every CheckedChanged of rbSuperSub, so handlers see both the check and the
        /// uncheck.
        /// </summary>
        public event FontScript Supersub
            {
                add
                {
                    FontScript changedEventWrite2 = this.supersub;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Combine(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.supersub, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
                remove
                {
                    FontScript changedEventWrite2 = this.supersub;
                    FontScript changedEventWrite;
                    do
                    {
                        changedEventWrite = changedEventWrite2;
                        FontScript value2 = (FontScript)System.Delegate.Remove(changedEventWrite, value);
                        changedEventWrite2 = System.Threading.Interlocked.CompareExchange<FontScript>(ref this.supersub, value2, changedEventWrite);
                    }
                    while (changedEventWrite2 != changedEventWrite);
                }
            }
        public int ID
        {
            get
            {
                return _ID;
            }
            set {
                _ID = value;
             }
        }
        /// <summary>
        /// Y positions for FormulaPositionStyle.Style1: TopY places normal text in the upper row
        /// and BottomY in the lower one, picked through GetFocusControlType.
        /// </summary>
        int PositionStyle1LableY = 60;
        int PositionStyle1TopY = 18;
        int PositionStyle1BottomY = 62;
        /// <summary>
        /// Adds one character: picks or creates a unique name, builds the TextBox and
        /// FormulaObject, positions both from the script mode, sets the text from the code and
        /// keyboard state, then either appends the record or inserts it beside the clicked box.
        /// </summary>
        public void AddFormulaCode(EquationArgs ea,FormulaPositionStyle style)
        {
            // Caps Lock as the caller read it with the key (user32's GetKeyState is not there
            // under Mono).
            bool isCapsLocked = ea.IsCapsLockPressed;
            // Pixel units make FontSize a pixel height, independent of screen DPI; the sub- and
            // superscript branches below replace this font with their own sizes.
            System.Drawing.Font currentFont = new System.Drawing.Font(ea.FontName, ea.FontSize, FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            TextBox newTextBox = new TextBox();
            string name="";
            // An empty ControlName means a new character; a supplied one lets the caller recreate
            // a character under a known name.
            if (ea.ControlName==string.Empty)
            {
                 // Concatenates day, hour, minute, second and millisecond without padding: day 5,
                 // 14:03:09.027 gives "5143927".
                 name = DateTime.Now.Day.ToString() + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + DateTime.Now.Millisecond.ToString();
                // FindObject also matches deleted records, so a name is never reused while its
                // record is still in the list; each clash appends a "0" until the name is free.
                while (FindObject(name) != null)
                {
                    name = name + "0";
                }
                // Written back into the args so the caller learns the generated name.
                ea.ControlName = name;
            }
            else
            {
                name = ea.ControlName;
            }
            newTextBox.Name = name;
            newTextBox.Multiline = true;
            newTextBox.Size = new Size(ea.Width, ea.Height);
            newTextBox.Font = currentFont;
            // Code "32" is the space character; the "sp" tag lets GetfocusedControl skip empty
            // space boxes.
            if (ea.Code.Equals("32"))
            {
                newTextBox.Tag = "sp";
            }
            FormulaObject fo = new FormulaObject();
            // The normal-row position is the default; each checked script radio below overrides
            // both the box location and the drawing point.
            Point nextLocation = GetNextNormalPoint(false,style);
            Point nextDrawingPoint = GetNextNormalPoint(true, style);
            if (rbNormal.Checked)
            {
                fo.IsNormal = true;
            }
            // Subscript: row y 80, subscript font size.
            if (rbSubscript.Checked)
            {
                nextLocation = GetNextSubScriptPoint(false, style);
                nextDrawingPoint = GetNextSubScriptPoint(true, style);
                currentFont = new Font(ea.FontName, ea.SubsriptFontSize, FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                newTextBox.Font = currentFont;
                fo.IsSubscript = true;
            }
            // Superscript: row y 15, superscript font size.
            if (rbSuperscript.Checked)
            {
                nextLocation = GetNextPointForSuperScript(false, style);
                nextDrawingPoint = GetNextPointForSuperScript(true, style);
                currentFont = new Font(ea.FontName, ea.SuperscriptFontSzie, FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                newTextBox.Font = currentFont;
                fo.IsSuperscript = true;
            }
            // Super-Sub builds a pair over two calls; both halves are disabled boxes and keep
            // IsSuperSub so undo and delete can treat them together.
            if (rbSuperSub.Checked)
            {
                fo.IsSuperSub = true;
                newTextBox.Enabled = false;
                // First half of a pair becomes a superscript, and its name is kept in
                // SuperscriptName for the second half.
                if (IsSuperscriptAdded==false)
                {
                    nextLocation = GetNextPointForSuperScript(false, style);
                    nextDrawingPoint = GetNextPointForSuperScript(true, style);
                    currentFont = new Font(ea.FontName, ea.SuperscriptFontSzie, FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                    newTextBox.Font = currentFont;
                    IsSuperscriptAdded = true;
                    fo.IsSuperscript = true;
                    SuperscriptName = name;
                }
                else
                {
                    // Second half goes to y 80 at the left edge of the last live item, i.e.
                    // directly under the superscript half: after a normal box at x 0 with width
                    // 30, the superscript sits at x 30 and this subscript also at x 30.
                    nextLocation = GetNextPointForSubScript1(false);
                    nextDrawingPoint = GetNextPointForSubScript1(true);
                    currentFont = new Font(ea.FontName, ea.SubsriptFontSize, FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
                    newTextBox.Font = currentFont;
                    IsSuperscriptAdded = false;
                    fo.IsSubscript = true;
                    // Links the subscript half to its superscript, letting RemoveObjectFromList
                    // find it through FindObjectSuperscriptName; the shared field is then cleared
                    // for the next pair.
                    fo.SuperscriptName = SuperscriptName;
                    SuperscriptName = "";
                }
            }
            fo.DrawLocation = nextDrawingPoint;
            fo.DrawWidth = Drawwidth;
            newTextBox.Location = nextLocation;
            // Code holds a decimal character code here, e.g. "65" becomes "A" and "32" a space;
            // int.Parse throws on a non-numeric code.
            if (ea.IsAsciiCovNeed)
            {
                newTextBox.Text = Convert.ToChar(int.Parse(ea.Code)).ToString();
            }
            else
            {
                newTextBox.Text = ea.Code;
            }
            // Caps Lock and Shift each force upper case and never cancel each other; with neither,
            // keyboard text is forced to lower case. Text not from the keyboard keeps its case.
            if (ea.IsFromKeyBoard)
            {
                if (isCapsLocked)
                {
                    newTextBox.Text = newTextBox.Text.ToString().ToUpper();
                }
                else if (ea.IsShiftPressed)
                {
                    newTextBox.Text = newTextBox.Text.ToString().ToUpper();
                }
                else
                {
                    
                    newTextBox.Text = newTextBox.Text.ToString().ToLower();
                }
            }
            // MaxLength limits only what the user can type into the box, not the Text assigned
            // above.
            newTextBox.MaxLength = ea.Length;
            // Focusing a box records it and puts the caret after its text.
            newTextBox.GotFocus += delegate
            {
                this.focusedTb = newTextBox;
                newTextBox.SelectionStart = newTextBox.Text.Length;
            };
            newTextBox.LostFocus += delegate { this.focusedTb = null; };
            // A click records which box and caret position the next insert, backspace or delete
            // should act on, then notifies FocusChangedEvent, which is invoked without a null
            // check and so expects a subscriber.
            newTextBox.Click += delegate
            {
                focusControlName = newTextBox.Name;
                SelectionStarts = newTextBox.SelectionStart;
                StringEventArgs1 owea = new StringEventArgs1(newTextBox.Name);
                focusChangedEvent(this, owea);
            };
            // The box is added at its computed place even when it will be inserted; in that case
            // RedrawControls inside InsertFormulaItem removes it and rebuilds it in its list
            // position.
            this.Controls.Add(newTextBox);
            fo.Col = Row1Col;
            fo.Row = ea.RowNumber;
            fo.Location = nextLocation;
            fo.Font = currentFont;         
            fo.Text = newTextBox.Text;
            fo.Name = name;
            fo.MaxCharLength = ea.Length;
            fo.Width = ea.Width;
            fo.Height = ea.Height;
            // With no clicked box the record goes to the end; otherwise it is placed beside the
            // clicked one and everything is relaid.
            if (focusControlName == "")
            {
                objectList.Add(fo);
            }
            else
            {
                InsertFormulaItem(fo);
            }
            // Cleared so only the first character after a click is inserted there; later ones
            // append unless the user clicks again.
            focusControlName = "";
        }
        /// <summary>
        /// Returns one past the Index of the last record, or 0 for an empty list.
        /// </summary>
        private int GetNexIndex()
        {
            int index = 0;
            foreach(FormulaObject item in objectList)
            {
                 index = item.Index + 1;
            }
            return index;
        }
        /// <summary>
        /// Moves focus from the formula boxes to the radio button that is already checked and
        /// clears the clicked-box name, so the next character appends at the end.
        /// </summary>
        public void LostFocus1()
        {
            if (rbNormal.Checked) {rbNormal.Checked = true; rbNormal.Focus(); }
            if (rbSubscript.Checked){rbSubscript.Checked = true;rbSubscript.Focus(); }
            if (rbSuperscript.Checked){rbSuperscript.Checked = true; rbSuperscript.Focus(); }
            focusControlName = "";
        }
        /// <summary>
        /// Rebuilds the list with fo placed before the clicked item when its caret was at 0,
        /// otherwise after it; if no record has that name, fo is not added to the list at all.
        /// </summary>
        private void InsertFormulaItem(FormulaObject fo)
        {
            List<FormulaObject> tempList = new List<FormulaObject>();
            foreach (FormulaObject item in objectList)
            {
                if (item.Name == focusControlName)
                {
                    if (SelectionStarts==0)//add before the textbox
                    {
                        tempList.Add(fo);
                        tempList.Add(item);
                    }
                    else//add after the textbox
                    {
                        tempList.Add(item);
                        tempList.Add(fo);
                    }
                }
                else
                {
                    tempList.Add(item);
                }  
            }
            // Boxes are cleared while objectList still holds the old records, since ClearControls
            // finds boxes through the current list.
            ClearControls();
            objectList = tempList;
            // RedrawControls clears again using the new list, which includes fo, and so also
            // removes the box AddFormulaCode placed provisionally.
            RedrawControls();
        }
        private void UCFormulaEditor_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Removes any direct child box named "tbx" and then raises Write, which is invoked without
        /// a null check and so expects a subscriber.
        /// </summary>
        public void btnWrite_Click(object sender, EventArgs e)
        {
            Control[] controls = this.Controls.Find("tbx", false);
           
            foreach (var item in controls)
            {
                TextBox newTextBox = (TextBox)item;
                this.Controls.Remove(newTextBox);
            }
            write(this, e);
            
        }
          /// <summary>
          /// Multiplication binds first, so 4 records give 4 * 30 + 1 = 121; deleted records still
          /// count.
          /// </summary>
          public int GetWidth()
        {
            int totalWidth = objectList.Count() * width+1;
            return totalWidth;
        }
          /// <summary>
          /// Three rows of 40 pixels: 120.
          /// </summary>
          public int GetHeight()
          {
              return (this.height*3);
          }
        /// <summary>
        /// Rebuilds every box from objectList in order, skipping deleted records, and stores the
        /// newly computed Location and DrawLocation back into each record.
        /// </summary>
        public void RedrawControls()
        {
            ClearControls();
            // Holds the records already placed in this pass, so every position helper sees only
            // live items to the left of the current one.
            List<FormulaObject> objectList1 = new List<FormulaObject>();
            foreach (FormulaObject item in objectList)
            {
                if (!item.IsDeleted)
                {
                    TextBox newTextBox = new TextBox();
                    Point nextLocation = new Point();
                    Point nextDrawingLocation = new Point();
                    // Plain sub- and superscripts are tested before IsNormal and Super-Sub halves
                    // last; a record with none of these flags stays at (0, 0).
                    if (item.IsSuperSub == false && item.IsSubscript == true)
                    {
                        nextLocation = GetNextPointForSubScript(objectList1, false);
                        nextDrawingLocation = GetNextPointForSubScript(objectList1, true);
                    }
                    else if (item.IsSuperSub == false && item.IsSuperscript == true)
                    {
                        nextLocation = GetNextPointForSuperScript(objectList1, false);
                        nextDrawingLocation = GetNextPointForSuperScript(objectList1, true);
                    }
                    else if (item.IsNormal == true)
                    {
                        nextLocation = GetNextPointForNormal(objectList1,false);
                        nextDrawingLocation = GetNextPointForNormal(objectList1,true);
                    }
                    else if (item.IsSuperSub == true)
                    {
                        // Super-Sub halves stay disabled after a redraw, as when first added.
                        newTextBox.Enabled = false;
                        if (item.IsSuperscript == true)
                        {                            
                            nextLocation = GetNextPointForSuperScript(objectList1, false);
                            nextDrawingLocation = GetNextPointForSuperScript(objectList1, true);
                        }
                        else//subscript
                        {
                            nextLocation = GetNextPointForSubScript1(objectList1,false);
                            nextDrawingLocation = GetNextPointForSubScript1(objectList1, true);
                        }
                    }
                    item.Location = nextLocation;
                    item.DrawLocation = nextDrawingLocation;
                    objectList1.Add(item);
                    newTextBox.Name = item.Name;
                    newTextBox.Multiline = true;
                    newTextBox.Size = new Size(item.Width, item.Height);
                    newTextBox.Font = item.Font;
                    newTextBox.Location = nextLocation;
                    newTextBox.Text = item.Text;
                    newTextBox.MaxLength = item.MaxCharLength;
                    // New boxes need the same focus and click handlers AddFormulaCode attaches,
                    // because the old boxes were discarded.
                    newTextBox.GotFocus += delegate
                    {
                        this.focusedTb = newTextBox;
                        newTextBox.SelectionStart = newTextBox.Text.Length;
                    };
                    newTextBox.LostFocus += delegate { this.focusedTb = null; };
                    newTextBox.Click += delegate
                    {
                        focusControlName = newTextBox.Name;
                        SelectionStarts = newTextBox.SelectionStart;
                        StringEventArgs1 owea = new StringEventArgs1(focusControlName);
                        focusChangedEvent(this, owea);
                    };
  this.Controls.Add(newTextBox);
                }
            }
        }
        /// <summary>
        /// Returns the first record with this name, deleted or not, or null.
        /// </summary>
        private FormulaObject FindObject(string name)
        {
            foreach (FormulaObject item in objectList)
            {
                if (item.Name==name)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Finds the subscript half of a Super-Sub pair, whose SuperscriptName holds its
        /// superscript partner's name; null if none.
        /// </summary>
        private FormulaObject FindObjectSuperscriptName(string SuperscriptName)
        {
            foreach (FormulaObject item in objectList)
            {
                if (item.SuperscriptName == SuperscriptName)
                {
                    return item;
                }
            }
            return null;
        }
        /// <summary>
        /// Removes every direct child whose name matches a record in objectList, deleted records
        /// included; records are untouched.
        /// </summary>
        private void ClearControls()
        {
            foreach (FormulaObject objItem in objectList)
            {
                Control[] controls = this.Controls.Find(objItem.Name, false);

                foreach (var item in controls)
                {
                    TextBox newTextBox = (TextBox)item;
                    this.Controls.Remove(newTextBox);
                }
            }
        }
        /// <summary>
        /// Removes direct children with the given name; the result does not depend on the list's
        /// contents, only on it being non-empty, since with no records the loop body never runs.
        /// </summary>
        private void ClearControls(string name)
        {
            foreach (FormulaObject objItem in objectList)
            {
                Control[] controls = this.Controls.Find(name, false);

                foreach (var item in controls)
                {
                    TextBox newTextBox = (TextBox)item;
                    this.Controls.Remove(newTextBox);
                }
            }
        }
        /// <summary>
        /// Returns the focused box after clearing its text; otherwise the first empty box not
        /// tagged as a space, checking boxes in Controls order; null when neither is found.
        /// </summary>
        private TextBox GetfocusedControl()
        {
            foreach (TextBox control in this.Controls.OfType<TextBox>())
            {
                if (control.Focused)
                {
                    control.Text = "";
                    return control;
                }
                // A space box is empty once its character is gone, and its "sp" tag keeps it from
                // being picked here.
                if (control.Text == string.Empty && control.Tag == null)
                {
                    return control;
                }
                else if (control.Text == string.Empty && control.Tag.ToString() != "sp")
                {
                    return control;
                }

            }
            return null;
        }
        /// <summary>
        /// Name of the pending superscript half of a Super-Sub pair, empty when no pair is open.
        /// </summary>
        string SuperscriptName = "";
        /// <summary>
        /// Computes where the next normal character goes from objectList: x is the right edge of
        /// the last live record of any kind, either in box coordinates or in drawing coordinates
        /// when IsDrawPoint is set.
        /// </summary>
        private Point GetNextNormalPoint(bool IsDrawPoint,FormulaPositionStyle style)
        {
            int y = height;
            Point nextLocation = new Point(0, y);
            // In Style1 the row is 18 unless the clicked box's name contains "Style1Bottom", which
            // gives 62; with no click it is 18.
            if (style == FormulaPositionStyle.Style1)
            {
                if (GetFocusControlType() == FocusControlType.Style1Top)
                {
                    y = PositionStyle1TopY;
                    nextLocation = new Point(0, y);
                }
                if (GetFocusControlType() == FocusControlType.Style1Bottom)
                {
                    y = PositionStyle1BottomY;
                    nextLocation = new Point(0, y);
                }
            }
            
            // Only the last live record matters: a last box at x 60 with width 30 gives x 90, and
            // a last DrawLocation.X of 36 gives 36 + 18 = 54.
            foreach (FormulaObject item in objectList)
            {
                if (!item.IsDeleted)
                {
                    if (IsDrawPoint)
                    {
                        Point p = item.DrawLocation;
                         nextLocation = new Point(p.X + item.DrawWidth, y);
                    }
                    else
                    {
                        nextLocation = new Point(item.Location.X + item.Width, y);
                    }
                }
            }
            return nextLocation;
        }
        /// <summary>
        /// Type of the last live record in the given list, with Super-Sub taking precedence over
        /// its sub/super flag; Normal for an empty or fully deleted list.
        /// </summary>
        private FormulaObjectType FindLastObjectType(List<FormulaObject> objectList)
        {
            FormulaObjectType ft = FormulaObjectType.Normal;
            foreach (FormulaObject item in objectList)
            {
                if (!item.IsDeleted)
                {
                    ft = FormulaObjectType.Normal;
                    if (item.IsSubscript && item.IsSuperSub == false)
                    {
                        ft = FormulaObjectType.SubScript;
                    }
                    if (item.IsSuperscript && item.IsSuperSub == false)
                    {
                        ft = FormulaObjectType.SuperScript;
                    }
                    if (item.IsSuperSub)
                    {
                        ft = FormulaObjectType.SuperSub;
                    }
                }
              
            }
            return ft;
        }
        /// <summary>
        /// Redraw variant of the normal position, continuing after the last record already placed;
        /// the list holds only live items, so no IsDeleted check is needed.
        /// </summary>
        private Point GetNextPointForNormal(List<FormulaObject> objectList1,bool IsDrawPoint)
        {
            Point nextpoint = new Point(0, height);
            foreach (FormulaObject item in objectList1)
            {
                if (IsDrawPoint)
                {
                    Point p = item.DrawLocation;
                    nextpoint = new Point(p.X + item.DrawWidth, height);
                }
                else
                {
                    nextpoint = new Point(item.Location.X + item.Width, height);
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Superscripts go on row 15. After a normal or superscript item they continue right after
        /// the last live record; after a subscript or Super-Sub they start at the farther of the
        /// last normal's and last superscript's right edges.
        /// </summary>
        private Point GetNextPointForSuperScript(bool DrawPoint,FormulaPositionStyle Style)
        {
            Point nextpoint = new Point(0, 15);
            // The non-short-circuit | evaluates both calls, giving the same result as ||.
            if (FindLastObjectType(objectList) == FormulaObjectType.Normal | FindLastObjectType(objectList) == FormulaObjectType.SuperScript)
            {
                foreach (FormulaObject item in objectList)
                {
                    if (!item.IsDeleted)
                    {
                        if (DrawPoint)
                        {
                            Point p = item.DrawLocation;
                            nextpoint = new Point(p.X + item.DrawWidth, 15);
                        }
                        else
                        {
                            nextpoint = new Point(item.Location.X + item.Width, 15);
                        }  
                    }
                   
                }
            }
            else
            {
                 // This lets a superscript stack above a preceding subscript: normal at 30..60 and
                 // subscript at 60..90 give max(60, 0) = 60, so the superscript sits at x 60 above
                 // the subscript.
                 nextpoint = GetLastNormalPoint(DrawPoint, objectList);
                 Point point2 = GetLastSuperScriptPoint(DrawPoint, objectList);
                 if (point2.X > nextpoint.X)
                 {
                     nextpoint = new Point(point2.X, 15);
                 }
                 else
                 {
                     nextpoint = new Point(nextpoint.X, 15);
                 }
            }
           
            return nextpoint;
        }
        /// <summary>
        /// Same rule as the method above, applied to records already placed during RedrawControls.
        /// </summary>
        private Point GetNextPointForSuperScript(List<FormulaObject> objectList1, bool IsDrawPoint)
        {
            Point nextpoint = new Point(0, 15);
            if (FindLastObjectType(objectList1) == FormulaObjectType.Normal | FindLastObjectType(objectList1) == FormulaObjectType.SuperScript)
            {
                foreach (FormulaObject item in objectList1)
                {
                    if (IsDrawPoint)
                    {
                        Point p = item.DrawLocation;
                        nextpoint = new Point(p.X + item.DrawWidth, 15);
                    }
                    else
                    {
                        nextpoint = new Point(item.Location.X + item.Width, 15);
                    }
                }
            }
            else
            {
                nextpoint = GetLastNormalPoint(IsDrawPoint, objectList1);
                Point point2 = GetLastSuperScriptPoint(IsDrawPoint, objectList1);
                if (point2.X > nextpoint.X)
                {
                    nextpoint = new Point(point2.X, 15);
                }
                else
                {
                    nextpoint = new Point(nextpoint.X, 15);
                }
            }

            return nextpoint;
        }
        /// <summary>
        /// Returns the left edge of the last record in the list on row 15, or (0, 15) when it is
        /// empty.
        /// </summary>
        private Point GetNextPointForSuperScript1(List<FormulaObject> objectList1)
        {
            Point nextpoint = new Point(0, 15);

            foreach (FormulaObject item in objectList1)
            {
                nextpoint = new Point(item.Location.X, 15);
            }
            return nextpoint;
        }
        /// <summary>
        /// Right edge of the last live normal record on the normal row; (0, 40) when there is none.
        /// </summary>
        private Point GetLastNormalPoint(bool IsDrawPoint,List<FormulaObject> List1)
        {
            Point nextpoint = new Point(0, height);
            foreach (FormulaObject item in List1)
            {
                if (!item.IsDeleted && item.IsNormal)
                {
                    if (IsDrawPoint)
                    {
                        Point p = item.DrawLocation;
                        nextpoint = new Point(p.X + item.DrawWidth, height);
                    }
                    else
                    {
                        nextpoint = new Point(item.Location.X + item.Width, height);
                    }
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Right edge of the last live subscript, including Super-Sub subscript halves; (0, 80)
        /// when there is none. Callers take only its X and set the row themselves.
        /// </summary>
        private Point GetLastSubScriptPoint(bool IsDrawPoint, List<FormulaObject> List1)
        {
            Point nextpoint = new Point(0, 80);
            foreach (FormulaObject item in List1)
            {
                if (!item.IsDeleted && item.IsSubscript)
                {
                    if (IsDrawPoint)
                    {
                        Point p = item.DrawLocation;
                        nextpoint = new Point(p.X + item.DrawWidth, height);
                    }
                    else
                    {
                        nextpoint = new Point(item.Location.X + item.Width, 80);
                    }
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Right edge of the last live superscript, including Super-Sub superscript halves; as with
        /// the subscript version, callers use only X.
        /// </summary>
        private Point GetLastSuperScriptPoint(bool IsDrawPoint, List<FormulaObject> List1)
        {
            Point nextpoint = new Point(0, 80);
            foreach (FormulaObject item in List1)
            {
                if (!item.IsDeleted && item.IsSuperscript)
                {
                    if (IsDrawPoint)
                    {
                        Point p = item.DrawLocation;
                        nextpoint = new Point(p.X + item.DrawWidth, height);
                    }
                    else
                    {
                        nextpoint = new Point(item.Location.X + item.Width, 80);
                    }
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Subscript counterpart on row 80: after normal or subscript items it follows the last
        /// live record; otherwise normal at 0..30 and superscript at 30..60 give max(30, 0) = 30,
        /// placing the subscript under the superscript.
        /// </summary>
        private Point GetNextSubScriptPoint(bool IsDrawPoint, FormulaPositionStyle Style)
        {
            Point nextpoint = new Point(0, 80);
           
            if (FindLastObjectType(objectList) == FormulaObjectType.Normal | FindLastObjectType(objectList) == FormulaObjectType.SubScript)
            {
                foreach (FormulaObject item in objectList)
                {
                    if (!item.IsDeleted)
                    {
                        if (IsDrawPoint)
                        {
                            Point p = item.DrawLocation;
                            nextpoint = new Point(p.X + item.DrawWidth, 80);
                        }
                        else
                        {
                            nextpoint = new Point(item.Location.X + item.Width, 80);
                        }
                    }
                }
            }
            else
            {
                nextpoint = GetLastNormalPoint(IsDrawPoint,objectList);
                Point point2 = GetLastSubScriptPoint(IsDrawPoint, objectList);
                if (point2.X > nextpoint.X)
                {
                    nextpoint = new Point(point2.X, 80);
                }
                else
                {
                    nextpoint = new Point(nextpoint.X, 80);
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Left edge (not right edge) of the last live record on row 80, which puts a Super-Sub
        /// subscript half directly under the superscript half just added.
        /// </summary>
        private Point GetNextPointForSubScript1(bool IsDrawPoint)
        {
            Point nextpoint = new Point(0, 80);
            foreach (FormulaObject item in objectList)
            {
                if (!item.IsDeleted)
                {
                    if (IsDrawPoint)
                    {
                        Point p = item.DrawLocation;
                        nextpoint = new Point(p.X, 80);
                    }
                    else
                    {
                        nextpoint = new Point(item.Location.X, 80);
                    }
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Subscript rule from GetNextSubScriptPoint, applied to records already placed during
        /// RedrawControls.
        /// </summary>
        private Point GetNextPointForSubScript(List<FormulaObject> objectList1, bool IsDrawPoint)
        {
            Point nextpoint = new Point(0, 80);
            if (FindLastObjectType(objectList1) == FormulaObjectType.Normal | FindLastObjectType(objectList1) == FormulaObjectType.SubScript)
            {
                foreach (FormulaObject item in objectList1)
                {
                    if (IsDrawPoint)
                    {
                        Point p = item.DrawLocation;
                        nextpoint = new Point(p.X + item.DrawWidth, 80);
                    }
                    else
                    {
                        nextpoint = new Point(item.Location.X + item.Width, 80);
                    }
                }
            }
            else
            {
                nextpoint = GetLastNormalPoint(IsDrawPoint, objectList1);
                Point point2 = GetLastSubScriptPoint(IsDrawPoint, objectList1);
                if (point2.X > nextpoint.X)
                {
                    nextpoint = new Point(point2.X, 80);
                }
                else
                {
                    nextpoint = new Point(nextpoint.X, 80);
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Left-edge rule from GetNextPointForSubScript1 applied to records already placed; (0, 80)
        /// for an empty list.
        /// </summary>
        private Point GetNextPointForSubScript1(List<FormulaObject> objectList1, bool IsDrawPoint)
        {
            Point nextpoint = new Point(0, 80);
            foreach (FormulaObject item in objectList1)
            {
                if (IsDrawPoint)
                {
                    Point p = item.DrawLocation;
                    nextpoint = new Point(p.X, 80);
                }
                else
                {
                    nextpoint = new Point(item.Location.X, 80);
                }
            }
            return nextpoint;
        }
        /// <summary>
        /// Undoes the last record in objectList; a Super-Sub record triggers a second undo so the
        /// pair goes together, each undo raising the Undo event.
        /// </summary>
        public void btnUndo_Click(object sender, EventArgs e)
        {
            FormulaObject fo = FindLastControl();
            if(fo != null)
            {
                if(fo.IsSuperSub== false)
                {
                    UndoLastAction(e,fo);
                }
                else
                {
                    UndoLastAction(e, fo);
                    fo = FindLastControl();
                    UndoLastAction(e, fo);
                }
            }
        }
        /// <summary>
        /// Removes the record's box and the record itself from objectList (unlike the IsDeleted
        /// flag set by deletes), relays the rest, then raises Undo without a null check, so a
        /// subscriber is expected.
        /// </summary>
        private void UndoLastAction(EventArgs e,FormulaObject fo)
        {
            if (fo!= null)
            {
                ClearControls(fo.Name);
                if (fo != null)
                {
                    objectList.Remove(fo);
                    RedrawControls();
                }
                undo(this, e);
            }
        }
        /// <summary>
        /// Same removal of the last record as btnUndo_Click, but it raises no Undo event and
        /// removes only one record even for a Super-Sub pair.
        /// </summary>
        public void UndoRemoteEvent()
        {
            FormulaObject fo = FindLastControl();
            if(fo!=null)
            {
                ClearControls(fo.Name);
                if (fo != null)
                {
                    objectList.Remove(fo);
                    RedrawControls();
                }
            }
        }
        /// <summary>
        /// Returns the last record in list order, deleted or not; null for an empty list.
        /// </summary>
        private FormulaObject FindLastControl()
        {
            FormulaObject fo = null;
            foreach (FormulaObject item in objectList)
            {
                fo = item ;
            }
            return fo;
        }
        /// <summary>
        /// Checking the radio from code raises its CheckedChanged handler and so the Subscript
        /// event.
        /// </summary>
        public void SetRadio()
        {
            rbSubscript.Checked = true;
        }

        private void UCFormulaEditor_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Forwards moves to FormulaLocationEvent only when isLocal is set, so moves made through
        /// SetLocation stay silent.
        /// </summary>
        private void UCFormulaEditor_LocationChanged(object sender, EventArgs e)
        {
            if (isLocal)
            {
                Point p = this.Location;
                int x = p.X;
                string str = x.ToString() + "|" + this.Location.Y.ToString();
                if (formulaLocationEvent != null)
                {
                    formulaLocationEvent(this, e);
                }
            }
        }
        /// <summary>
        /// WinForms raises LocationChanged during the Location assignment, so the handler sees
        /// isLocal false and stays silent.
        /// </summary>
        public void SetLocation(int x, int y)
        {
            isLocal = false;
            this.Location = new Point(x, y);
            isLocal = true;
        }
        /// <summary>
        /// Width and Height each may raise SizeChanged; both happen while isLocal is false, so
        /// neither reaches FormulaSizeEvent.
        /// </summary>
        public void SetSize(int width,int height)
        {
            isLocal = false;
            this.Width = width;
            this.Height = height;
            isLocal = true;
        }
        /// <summary>
        /// Selects a script mode from its name; any other string leaves the radios unchanged.
        /// Checking a radio raises its own event, and changing rbSuperSub raises Supersub even when
        /// it is unchecked.
        /// </summary>
        public void SetFontScript(string script)
        {
            if (script.Equals("Normal"))
            {
                rbNormal.Checked = true;
                rbSubscript.Checked = false;
                rbSuperscript.Checked = false;
                rbSuperSub.Checked = false;
            }
            if (script.Equals("Subscript"))
            {
                rbNormal.Checked = false;
                rbSubscript.Checked = true;
                rbSuperscript.Checked = false;
                rbSuperSub.Checked = false;
            }
            if (script.Equals("Superscript"))
            {
                rbNormal.Checked = false;
                rbSubscript.Checked = false;
                rbSuperscript.Checked = true;
                rbSuperSub.Checked = false;
            }
            if (script.Equals("Supersub"))
            {
                rbNormal.Checked = false;
                rbSubscript.Checked = false;
                rbSuperscript.Checked = false;
                rbSuperSub.Checked = true;
            }
        }

        /// <summary>
        /// Forwards user-driven resizes; resizes made through SetSize are suppressed by isLocal.
        /// </summary>
        private void UCFormulaEditor_SizeChanged(object sender, EventArgs e)
        {
            if (isLocal)
            {
                if (formulaSizeEvent != null)
                {
                    formulaSizeEvent(this, e);
                }
            }
        }

        /// <summary>
        /// Unchecking also fires CheckedChanged, so the Checked test limits the event to the radio
        /// being selected; subscript is invoked without a null check.
        /// </summary>
        private void rbSubscript_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSubscript.Checked)
            {
                subscript(this, e);
            }
        }

        /// <summary>
        /// Same pattern for the normal mode; the normal delegate is invoked without a null check.
        /// </summary>
        private void rbNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (rbNormal.Checked)
            {
                normal(this, e);
            }
        }

        /// <summary>
        /// Same pattern for the superscript mode.
        /// </summary>
        private void rbSuperscript_CheckedChanged(object sender, EventArgs e)
        {
            if (rbSuperscript.Checked)
            {
                superscript(this, e);
            }
        }

        /// <summary>
        /// Flags the named record (and a Super-Sub partner) as deleted, then rebuilds the boxes
        /// without it.
        /// </summary>
        public void DeleteFromName(string name)
        {           
           RemoveObjectFromList(name);
            RedrawControls();
        }

        /// <summary>
        /// Removes the character before the caret of the focused box and returns its name; with no
        /// matching focused box it falls back to undoing the last record and returns an empty
        /// string.
        /// </summary>
        public string BackspaceKeyPress()
        {
            string name = "";
            // With a single record its box is removed first, so no focused formula box is normally
            // found below and the fallback undo removes that record.
            if (objectList.Count==1)//at least there must be one textbox as main
            {
                ClearControls();
            } 
            TextBox tbxPrevious = null;
            // Boxes are walked in Controls order, which follows objectList because boxes are
            // appended with their records and RedrawControls adds them in list order.
            foreach (TextBox control in this.Controls.OfType<TextBox>())
            {
                if (control.Focused)
                {
                    // A caret at 1 was after this box's single character, so the focused box
                    // itself is deleted.
                    if (SelectionStarts==1)
                    {
                        RemoveObjectFromList(control.Name);
                        RedrawControls();
                        focusControlName = "";
                        return control.Name;
                    }
                    else
                    {
                        // Otherwise the caret was before this character, so the box to its left
                        // goes; if the focused box is the first one, the loop runs on and ends in
                        // the undo fallback.
                        if (tbxPrevious != null)
                        {
                            RemoveObjectFromList(tbxPrevious.Name);
                            RedrawControls();
                            focusControlName = "";
                            return tbxPrevious.Name;
                        }
                    }
                }
                tbxPrevious = control;
            }
            // Passing null means Undo handlers receive null EventArgs.
            btnUndo_Click(this, null);
            focusControlName = "";
            return name;
        }
        /// <summary>
        /// Removes the character after the caret of the focused box and returns its name, or an
        /// empty string when nothing is removed; a lone record, deleted or not, is never removed
        /// here.
        /// </summary>
        public string DeleteKeyPress()
        {
            string name = "";
            if (objectList.Count == 1)//at least there must be one textbox as main
            {
                return name;
            }
            bool IsSelectionZero = false;
            foreach (TextBox control in this.Controls.OfType<TextBox>())
            {
                // Set on the previous pass when the caret was past the focused box's character, so
                // this next box is the one deleted.
                if (IsSelectionZero)
                {
                    RemoveObjectFromList(control.Name);
                    RedrawControls();
                    focusControlName = "";
                    return control.Name;
                }
                if (control.Focused)
                {
                    // A caret at 0 sits before the focused box's character, so that box itself is
                    // deleted.
                    if (SelectionStarts == 0)
                    {
                        RemoveObjectFromList(control.Name);
                        RedrawControls();
                        focusControlName = "";
                        return control.Name;
                    }
                    else
                    {
                        IsSelectionZero = true;
                    }
                }
            }
            // Reached when no box is focused or the focused box is the last one, leaving the list
            // unchanged.
            focusControlName = "";
            return name;
        }
        /// <summary>
        /// Style1Top unless the clicked box's name contains the text "Style1Bottom"; an empty name
        /// also gives Style1Top.
        /// </summary>
        private FocusControlType GetFocusControlType()
        {
            FocusControlType ft = FocusControlType.Style1Top;
            if (focusControlName.Contains(FocusControlType.Style1Bottom.ToString()))
            {
                ft = FocusControlType.Style1Bottom;
            }
            return ft;
        }
        /// <summary>
        /// Soft delete: sets IsDeleted on the named record so the next redraw skips it; unknown
        /// names do nothing.
        /// </summary>
        private void RemoveObjectFromList(string name)
        {
            
            FormulaObject fo = FindObject(name);
            if (fo!=null)
            {
                fo.IsDeleted = true;
                if (fo.IsSuperSub&&fo.IsSuperscript)//need to remove the second control too
                {
                    // The subscript half carries the superscript's name in SuperscriptName.
                    // Deleting a subscript half alone leaves its superscript in place.
                    FormulaObject fo1 = FindObjectSuperscriptName(fo.Name);
                    if (fo1!=null)
                    {
                        fo1.IsDeleted = true;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the other radio handlers, this one checks for subscribers and fires on both check
        /// and uncheck.
        /// </summary>
        private void rbSuperSub_CheckedChanged(object sender, EventArgs e)
        {
            if (supersub!=null)
            {
                supersub(this, e);
            }
        }
    }
}
