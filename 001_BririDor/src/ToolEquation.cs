/*
 * A drawing tool that places a formula editor control on the drawing surface and turns what the
 * user writes in it into a drawn equation. A mouse-up creates the editor at the clicked point, and
 * AddControl links each of the editor's events to a DrawArea call that passes on a short text
 * message. The public overrides apply such messages, or keyboard input, to the editor named by
 * ActiveControlName, which they find again with Controls.Find. IsAdded allows only one editor per
 * placement until ResetIsFormulaControlAdded clears it. Messages use "X|Y", "W|H", "name;index" or
 * a fixed script word.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BririDor;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BririDor.Equation;
using FormulaEditor;

namespace BririDor
{
    /// <summary>
    /// Keeps one editor at a time active; the names it creates also go into fl, so later editors
    /// get higher numbers.
    /// </summary>
    internal class ToolEquation : ToolObject
    {
        /// <summary>
        /// Set by both AddControl overloads and cleared only by ResetIsFormulaControlAdded; while
        /// it is true, OnMouseUp does not create another editor.
        /// </summary>
        bool IsAdded;
        /// <summary>
        /// Win32 call that returns the handle of the window holding keyboard focus on the calling
        /// thread; GetFocusControl is what calls it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Auto)]
        internal static extern IntPtr GetFocus();
        /// <summary>
        /// Every editor created here is added to this list, and its count makes the next name: with
        /// two entries the new editor is "UCF3".
        /// </summary>
        FormulaList fl = new FormulaList();
        /// <summary>
        /// Name of the most recently created editor. While it is empty, before the first
        /// AddControl, all the message-handling overrides do nothing.
        /// </summary>
        string ActiveControlName = "";
        public ToolEquation()
        {
          
        }

        /// <summary>
        /// A press does nothing; the editor is placed on release.
        /// </summary>
        public override void OnMouseDown(DrawArea drawArea, MouseEventArgs e) { }

        public override void OnMouseMove(DrawArea drawArea, MouseEventArgs e)
        {
            // Shows this tool's cursor while it is over the area, and repaints while the left
            // button is held.
            drawArea.Cursor = Cursor;
            int current = drawArea.TheLayers.ActiveLayerIndex;
            if (e.Button == MouseButtons.Left)
                drawArea.Refresh();
        }

        public override void OnMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            // A click only places an editor when none is pending. The point is passed through
            // BackTrackMouse before use, so the editor goes where BackTrackMouse maps the click.
            if (!IsAdded)
            {
                Point p = drawArea.BackTrackMouse(new Point(e.X, e.Y));
                AddControl(drawArea, p, e);
                base.OnMouseUp(drawArea, e);
            }
            base.OnMouseUp(drawArea, e);
        }

        /// <summary>
        /// Creates an editor at p, links its events to DrawArea relay calls, adds it to the area,
        /// wires it to a BririDorBox and makes it active. Returns p unchanged.
        /// </summary>
        public Point AddControl(DrawArea drawArea, Point p,MouseEventArgs e)
        {
            BririDorBox box = new BririDorBox();
            FormulaEditor.UCFormulaEditor ucf = new FormulaEditor.UCFormulaEditor();
            ucf.Name = "UCF" + (fl.GetFormulaCount() + 1);
            ucf.Location = p;
            ActiveControlName = ucf.Name;
            // On Write, a DrawEquation is built from the area's current font, colours, border
            // setting and line width, plus the editor's object list, scroll-free location and
            // size. This must happen before the editor is removed below, because it reads all of
            // these from the editor.
            ucf.Write += (object sender, EventArgs eArgs) =>
                {
                    AddNewObject(drawArea, new DrawEquation(drawArea.Font, drawArea.EquationTextColor, drawArea.IsEquationBorderStrock, drawArea.LineWidth, drawArea.EquationBorderColor, ucf.objectList, Placed(drawArea, ucf), ucf.GetWidth(), ucf.GetHeight()));
                    
                    // Then the box and the editor are taken off the area, DrawArea is told the
                    // formula was written, and the base mouse-up handling and a repaint finish the
                    // placement.
                    box.Remove();
                    // Passing false searches direct children only; each match is cast to the
                    // editor type, so the name is expected to belong only to an editor.
                    Control[] controls = drawArea.Controls.Find(ucf.Name, false);
                    foreach (Control con in controls)
                    {
                        FormulaEditor.UCFormulaEditor ucf1 = (FormulaEditor.UCFormulaEditor)con;
                        drawArea.Controls.Remove(ucf1);
                    }
                    drawArea.FormulaWriteCall();
                    FinishMouseUp(drawArea, e);
                    drawArea.Refresh();
                };
            // Undo inside the editor is only relayed; the other end applies it through
            // UnDoFormula.
            ucf.Undo += (object sender, EventArgs eArgs) =>
            {
                drawArea.FormulaUnDoCall();
            };
            ucf.FormulaLocationEvent += (object sender, EventArgs eArgs) =>
                {
                    // Sent as "X|Y", for example "120|45", the place on the board that scrolling
                    // does not move; FormulaLocationChange reads the same form.
                    Point at = Placed(drawArea, ucf);
                    string msg = at.X + "|" + at.Y;
                    drawArea.FormulaLocationCall(msg);
                };
            // Size is sent as "W|H", for example "300|80", and FormulaSizeChange reads it back.
            // Unlike the location, it is not adjusted for scrolling.
            ucf.FormulaSizeEvent += (object sender, EventArgs eArgs) =>
                {
                    string msg = ucf.Width + "|" + ucf.Height;
                    drawArea.FormulaSizeChangedCall(msg);
                };
            // Each script button sends its fixed word ("Normal", "Subscript", "Superscript",
            // "Supersub"), which FormulaFontScriptChanaged passes to SetFontScript.
            ucf.Normal += (object sender, EventArgs eArgs) =>
            {
                string msg = "Normal";
                drawArea.FontScriptChangeCall(msg);
            };
            ucf.Subscript+= (object sender, EventArgs eArgs) =>
            {
                string msg = "Subscript";
                drawArea.FontScriptChangeCall(msg);
            };
            ucf.Superscript += (object sender, EventArgs eArgs) =>
            {
                string msg = "Superscript";
                drawArea.FontScriptChangeCall(msg);
            };
            ucf.Supersub += (object sender, EventArgs eArgs) =>
            {
                string msg = "Supersub";
                drawArea.FontScriptChangeCall(msg);
            };
            // Focus is sent as the editor's focused part name and caret index joined by ';', for
            // example "part;4", the form SetFormulaForcusedControl splits.
            ucf.FocusChangedEvent += (object sender, StringEventArgs1 eArgs) =>
            {
                string msg1 = ucf.focusControlName + ";" + ucf.SelectionStarts;
                drawArea.FormulaForcusChangedEventCall(msg1);
            };
            // The editor is added to the area's controls before it is wired to the box and
            // recorded in fl.
            drawArea.Controls.Add(ucf);
            box.WireControl(ucf);
            fl.AddToList(ucf);
            // Blocks further placement until the tool is reset.
            IsAdded = true;
            return p;
        }

        /// <summary>
        /// Rebuilds an editor from a received object list, for example a remote edit; unlike the
        /// click path it is not wired to an BririDorBox, and it takes focus.
        /// </summary>
        public void AddControl(DrawArea drawArea, Point p, string name,List<FormulaObject> FormulaObjectList, MouseEventArgs e)
        {
            // The editor is named the same way as in the click path, so it also becomes
            // ActiveControlName.
            BririDorBox box = new BririDorBox();
            FormulaEditor.UCFormulaEditor ucf = new FormulaEditor.UCFormulaEditor();
            ucf.Name = "UCF" + (fl.GetFormulaCount() + 1);
            ucf.Location = p;
            // The received objects are assigned before RedrawControls so the editor opens showing
            // that content.
            ucf.objectList = FormulaObjectList;
            ucf.RedrawControls();
            ActiveControlName = ucf.Name;
            // Same Write handling as the click path: the equation is captured first and the editor
            // is removed after.
            ucf.Write += (object sender, EventArgs eArgs) =>
            {
                AddNewObject(drawArea, new DrawEquation(drawArea.Font, drawArea.EquationTextColor, drawArea.IsEquationBorderStrock, drawArea.LineWidth, drawArea.EquationBorderColor, ucf.objectList, Placed(drawArea, ucf), ucf.GetWidth(), ucf.GetHeight()));

                box.Remove();
                Control[] controls = drawArea.Controls.Find(ucf.Name, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf1 = (FormulaEditor.UCFormulaEditor)con;
                    drawArea.Controls.Remove(ucf1);
                }
                drawArea.FormulaWriteCall();
                FinishMouseUp(drawArea, e);
                drawArea.Refresh();
            };
            ucf.Undo += (object sender, EventArgs eArgs) =>
            {
                drawArea.FormulaUnDoCall();
            };
            ucf.FormulaLocationEvent += (object sender, EventArgs eArgs) =>
            {
                Point at = Placed(drawArea, ucf);
                string msg = at.X + "|" + at.Y;
                drawArea.FormulaLocationCall(msg);
            };
            ucf.FormulaSizeEvent += (object sender, EventArgs eArgs) =>
            {
                string msg = ucf.Width + "|" + ucf.Height;
                drawArea.FormulaSizeChangedCall(msg);
            };
            ucf.Normal += (object sender, EventArgs eArgs) =>
            {
                string msg = "Normal";
                drawArea.FontScriptChangeCall(msg);
            };
            ucf.Subscript += (object sender, EventArgs eArgs) =>
            {
                string msg = "Subscript";
                drawArea.FontScriptChangeCall(msg);
            };
            ucf.Superscript += (object sender, EventArgs eArgs) =>
            {
                string msg = "Superscript";
                drawArea.FontScriptChangeCall(msg);
            };
            ucf.Supersub += (object sender, EventArgs eArgs) =>
            {
                string msg = "Supersub";
                drawArea.FontScriptChangeCall(msg);
            };
            ucf.FocusChangedEvent += (object sender, StringEventArgs1 eArgs) =>
            {
                string msg1 = ucf.focusControlName + ";" + ucf.SelectionStarts;
                drawArea.FormulaForcusChangedEventCall(msg1);
            };
            drawArea.Controls.Add(ucf);
            // Focus goes to the new editor before the repaint, so typed input reaches it.
            ucf.Focus();
            
            drawArea.Refresh();
            fl.AddToList(ucf);
            IsAdded = true;
        }

        /// <summary>
        /// Passes a prepared formula item to the active editor, using the style carried in the
        /// arguments.
        /// </summary>
        public override void ProcessTextData(DrawArea drawArea, EquationArgs ea)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.AddFormulaCode(ea,ea.Style);
                }
            }
        }

        /// <summary>
        /// Lets the next mouse-up place a new editor.
        /// </summary>
        public override void ResetIsFormulaControlAdded()
        {
            IsAdded = false;
        }

        /// <summary>
        /// Runs the active editor's write-button handler as if the button had been clicked.
        /// </summary>
        public override void WriteFormula(DrawArea drawArea)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.btnWrite_Click(this,new EventArgs());
                }
            }
        }

        /// <summary>
        /// Applies an undo that came from outside through UndoRemoteEvent.
        /// </summary>
        public override void UnDoFormula(DrawArea drawArea)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.UndoRemoteEvent();
                }
            }
        }

        /// <summary>
        /// Tells the active editor it has lost focus.
        /// </summary>
        public override void LostFocusFormulaEditor(DrawArea drawArea)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.LostFocus1();
                }
            }
        }

        public override void FormulaFontScriptChanaged(DrawArea drawArea,string msg)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.SetFontScript(msg);
                }
            }
        }

        /// <summary>
        /// Turns a board point back into a control position by adding the scroll offset, the
        /// reverse of Placed: "120|45" with AutoScrollPosition (0,-200) sets the editor to
        /// (120,-155). A message that does not split into two parts is ignored; a part that is not
        /// a number makes int.Parse throw.
        /// </summary>
        public override void FormulaLocationChange(DrawArea drawArea, string msg)
        {
            string[] s = msg.Split('|');
            if (s.Length != 2)
                return;
            int x = int.Parse(s[0]);
            int y = int.Parse(s[1]);

            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.SetLocation(x + drawArea.AutoScrollPosition.X, y + drawArea.AutoScrollPosition.Y);
                }
            }
        }

        /// <summary>
        /// Applies a "W|H" size to the active editor. It has the same two-part check as
        /// FormulaLocationChange and the same int.Parse behaviour.
        /// </summary>
        public override void FormulaSizeChange(DrawArea drawArea, string msg)
        {
            string[] s = msg.Split('|');
            if (s.Length != 2)
                return;
            int width = int.Parse(s[0]);
            int height = int.Parse(s[1]);

            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.SetSize(width, height);
                }
            }
        }

        /// <summary>
        /// Returns the string from the editor's backspace handling, or "" when no editor is active
        /// or found, so the caller can relay the edit.
        /// </summary>
        public override string BackspaceFormulaItem(DrawArea drawArea)
        {
            string msg = "";
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    msg = ucf.BackspaceKeyPress();
                }
            }
            return msg;
        }

        /// <summary>
        /// Expects "name;index": the part before ';' becomes the focused part name and the part
        /// after it becomes the caret index.
        /// </summary>
        public override void SetFormulaForcusedControl(DrawArea drawArea, string msg)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    string[] s = msg.Split(';');
                    ucf.focusControlName = s[0];
                    ucf.SelectionStarts = int.Parse(s[1]);
                }
            }
        }

        /// <summary>
        /// Removes the item with the given name from the active editor, which lets a received
        /// delete be applied by name.
        /// </summary>
        public override void DeleteFormulaItemByName(DrawArea drawArea, string name)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.DeleteFromName(name);
                }
            }
        }

        /// <summary>
        /// Same pattern as BackspaceFormulaItem, but runs the editor's delete-key handling.
        /// </summary>
        public override string DeleteFormulaItem(DrawArea drawArea)
        {
            string msg = "";
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    msg = ucf.DeleteKeyPress();
                }
            }
            return msg;
        }

        /// <summary>
        /// Builds the arguments for one typed character and applies them to the active editor. It
        /// returns the arguments so the caller can reuse them, or null when no editor is active.
        /// </summary>
        public override EquationArgs ProcessKeyBoardTextData(DrawArea drawArea, string s, int RowNumber, string FontName, bool CapsLock, bool ShiftPress, FormulaPositionStyle style)
        {
            if (ActiveControlName != null && ActiveControlName != string.Empty)
            {
                Control[] controls = drawArea.Controls.Find(ActiveControlName, false);
                EquationArgs ea = new EquationArgs();
                ea.Code = s;
				// Font, length, row, a 30 by 40 size and the Normal type are set to these fixed
				// values, along with the keyboard, shift and caps-lock flags.
				ea.FontName ="Times New Roman";
				ea.Length = 1;
				ea.RowNumber = 1;
				ea.IsAsciiCovNeed = true;
                ea.Width = 30;
                ea.Height = 40;
                ea.formulaObjectType = FormulaObjectType.Normal;
                ea.IsFromKeyBoard = true;
                ea.IsShiftPressed = ShiftPress;
                ea.IsCapsLockPressed = CapsLock;
                foreach (Control con in controls)
                {
                    FormulaEditor.UCFormulaEditor ucf = (FormulaEditor.UCFormulaEditor)con;
                    ucf.AddFormulaCode(ea, ea.Style);
                }
                return ea;
            }
            return null;
        }

        /// <summary>
        /// Looks up the control that holds keyboard focus. If that control has no name, the name of
        /// its parent's parent is returned instead.
        /// </summary>
        private string GetFocusControl()
        {
            Control focusControl = null;
            IntPtr focusHandle = ToolEquation.GetFocus();
            if (focusHandle != IntPtr.Zero)
            {
                // returns null if handle is not to a .NET control
                focusControl = Control.FromHandle(focusHandle);
            }
            if (focusControl.Name.ToString().Length == 0)
                return focusControl.Parent.Parent.Name.ToString();
            else
                return focusControl.Name.ToString();
        }

        /// <summary>
        /// Where the editor was placed on the board: scrolling moves the editor, not the drawing.
        /// </summary>
        static Point Placed(DrawArea drawArea, Control ucf)
        {
            // Subtracting the scroll offset gives a position that does not depend on scrolling: an
            // editor at (120,-155) with AutoScrollPosition (0,-200) gives (120,45).
            return ucf.Location - (Size)drawArea.AutoScrollPosition;
        }

        /// <summary>
        /// Runs the base mouse-up handling; the Write handlers call it after the editor has been
        /// removed.
        /// </summary>
        private void FinishMouseUp(DrawArea drawArea, MouseEventArgs e)
        {
            base.OnMouseUp(drawArea, e);
        }
    }
}
