using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BririDor.CMS;
using BririDor.XMPPLogic;
using BririDorToolkit;
using JabberChatModule;

namespace BririDor
{
    /// <summary>
    /// The whiteboard's main window: the board (DrawArea) between its two toolboxes, the drawing
    /// as a document (new, open, save), undo and redo, zoom, and a menu to the program's other
    /// forms. The toolboxes keep no state: every choice made there lands here and goes on to the
    /// board.
    /// </summary>
    partial class MainForm : Form
    {
        internal DocManager docManager = new DocManager();
        internal frmToolBoxLeft toolBoxLeft;
        internal frmToolBoxRight toolBoxRight;
        bool updatingPages;
        // The board session this user invites to; an acceptance names it.
        readonly string boardSessionId = Guid.NewGuid().ToString("N");
        // Where and how large the picture a peer inserts goes, sent ahead of the picture.
        string[] remoteImagePosition = { "0", "0" };
        string[] remoteImageSize = { "0", "0" };
        Form symbolPickers;

        public MainForm()
        {
            InitializeComponent();
            docManager.SaveEvent += docManager_SaveEvent;
            docManager.LoadEvent += docManager_LoadEvent;
            docManager.OpenEvent += docManager_OpenEvent;
            drawArea.Initialize(this, docManager);
            drawArea.skypeManager = new XMPPManager();

            toolBoxLeft = new frmToolBoxLeft(this);
            toolBoxRight = new frmToolBoxRight(this);
            foreach (Form box in new Form[] { toolBoxLeft, toolBoxRight })
            {
                box.TopLevel = false;
                box.FormBorderStyle = FormBorderStyle.None;
                Controls.Add(box);
                box.Show();
            }
            toolBoxLeft.Dock = DockStyle.Left;
            toolBoxRight.Dock = DockStyle.Right;
            menuStrip.SendToBack();
            drawArea.BringToFront();
            FillToolBoxLeft();
            ShowPage(0);
            viewMenu.DropDownOpening += delegate { panMenuItem.Checked = drawArea.Panning; };
            // A written formula leaves the formula tool free to place the next editor, and a board
            // whose own editor was just removed takes the keys back (a peer's write leaves them).
            drawArea.FormulaWrite += delegate { FormulaTool.ResetIsFormulaControlAdded(); RefreshPages(); if (!fromChat) drawArea.Focus(); };
            // The page's thumbnail follows what is drawn on it.
            drawArea.MouseUp += delegate { RefreshPages(); };
            // What is done on the board goes on to the session (only while in one).
            drawArea.BoardDown += (s, e) => ToChat(chat => chat.Down(MouseData(e)));
            drawArea.BoardMove += (s, e) => { if (e.Button != MouseButtons.None) ToChat(chat => chat.Move(MouseData(e))); };
            drawArea.BoardUp += (s, e) => ToChat(chat => chat.Up(MouseData(e)));
            drawArea.DrawObjectInRemotePCEvent += (s, e) => ToChat(chat => chat.SendDrawObjectForRemotePC(e.Message));
            drawArea.FreeHandPointsSendEvent += (s, e) => ToChat(chat => chat.FreeHandDrawObjectData(e.Message));
            drawArea.ImageIDSendEvent += (s, e) => ToChat(chat => chat.SendImageID(e.Message));
            drawArea.TextToolTextChanged += (s, e) => ToChat(chat => chat.SkypeToolTextChanged(e.Text));
            drawArea.TextToolLostFocus += (s, e) => ToChat(chat => chat.SkypeToolTextLostFocus(e.Message));
            drawArea.FormulaWrite += delegate { ToChat(chat => chat.SkypeFormulaWrite("")); };
            drawArea.FormulaUnDo += delegate { ToChat(chat => chat.FormulaUndo("")); };
            drawArea.FormulaLocation += (s, e) => ToChat(chat => chat.FormulaLocationChanged(e.Message));
            drawArea.FormulaSizeCall += (s, e) => ToChat(chat => chat.FormulaSizeChanged(e.Message));
            drawArea.FontScriptChange += (s, e) => ToChat(chat => chat.FormulaFontScript(e.Message));
            drawArea.FormulaForcusChangedEvent += (s, e) => ToChat(chat => chat.FormulaFocus(e.Message));
            FormClosed += delegate { ToChat(chat => { drawArea.skypeWrapper = null; chat.CloseMe(); }); };

            AddFormEntry("Add Feedback Question", () => new frmAddQuestion());
            AddFormEntry("Prepare Samples for the Standard", () => new BririDor.EV.frmEVMain(false));
            formsMenu.DropDownItems.Add("Train Lesson Networks", null, delegate { TrainLessons(); });
            AddFormEntry("Lessons and Evaluation (Teacher)", () => new BririDor.EV.frmEvaluate(false));
            AddFormEntry("Lessons and Evaluation (Learner)", () => new BririDor.EV.frmEvaluate(true));
            formsMenu.DropDownItems.Add("Conduct Classes", null, delegate { ConductClasses(); });
            AddFormEntry("Contacts", () => new frmContatcsView(ChatRoster()));
            AddFormEntry("Sync Drawing Objects", () => new frmSyncObject(drawArea));
            AddFormEntry("Counting", () => CountingActivity(new Random()));
            AddFormEntry("Trace a Number", () => TraceNumberActivity(new Random()));
            AddFormEntry("Fraction Shapes", () => FractionActivity(new Random()));
        }

        // The choices the left toolbox offers; its lists are empty in its designer.
        void FillToolBoxLeft()
        {
            foreach (FontFamily family in FontFamily.Families)
                toolBoxLeft.fontComboBox.Items.Add(family.Name);
            foreach (DrawingPens.PenType type in Enum.GetValues(typeof(DrawingPens.PenType)))
            {
                Bitmap image = new Bitmap(60, 12);
                using (Graphics g = Graphics.FromImage(image))
                using (Pen pen = DrawingPens.SetCurrentPen(type))
                    g.DrawLine(pen, 0, 6, 60, 6);
                toolBoxLeft.imagedCBLines.Items.Add(new ComboBoxItem(type, image));
            }
            for (DrawArea.DrawToolType type = DrawArea.DrawToolType.Triangle; type <= DrawArea.DrawToolType.CircularCallout; type++)
                toolBoxLeft.shapeComboBox.Items.Add(type);
            toolBoxLeft.shapeComboBox.Items.Add(DrawArea.DrawToolType.Dialog);
            toolBoxLeft.shapeComboBox.Items.Add(DrawArea.DrawToolType.Equation);
            toolBoxLeft.ddlCBLineColor.BackColor = drawArea.LineColor;
            toolBoxLeft.ddlCBFillColor.BackColor = drawArea.FillColor;
            toolBoxLeft.fontColorComboBox.BackColor = drawArea.TextColor;
            toolBoxLeft.trackBarLine.Value = drawArea.LineWidth;
            toolBoxLeft.textLine.Text = drawArea.LineWidth.ToString();
        }

        GraphicsList ActiveGraphics
        {
            get { return drawArea.TheLayers[drawArea.TheLayers.ActiveLayerIndex].Graphics; }
        }

        #region Tool commands (left toolbox)
        // The image tool places one picture per use: choosing it again allows the next one.
        void SetTool(DrawArea.DrawToolType tool)
        {
            drawArea.ActiveTool = tool;
            drawArea.IsNewCommand = true;
            drawArea.GetActiveTool().isDrawImageObjectAdded = false;
            drawArea.GetActiveTool().isImageAddedForImageTool = false;
            ToChat(chat => chat.ToolType(tool.ToString()));
        }

        public void CommandPointer() { SetTool(DrawArea.DrawToolType.Pointer); }
        public void CommandPolygon() { SetTool(DrawArea.DrawToolType.Polygon); }
        public void CommandLine() { SetTool(DrawArea.DrawToolType.Line); }
        public void ConnectorLine() { SetTool(DrawArea.DrawToolType.Connector); }
        public void CommandRectangle() { SetTool(DrawArea.DrawToolType.Rectangle); }
        public void CommandEllipse() { SetTool(DrawArea.DrawToolType.Ellipse); }
        public void CommanText() { SetTool(DrawArea.DrawToolType.Text); }
        public void CommandBezier() { SetTool(DrawArea.DrawToolType.Bezier); }
        public void CommandImage() { SetTool(DrawArea.DrawToolType.Image); }

        public void shapeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            object shape = ((ComboBox)sender).SelectedItem;
            if (shape != null)
                SetTool((DrawArea.DrawToolType)shape);
            if ((shape is DrawArea.DrawToolType.AsciiCode || shape is DrawArea.DrawToolType.Equation) && (symbolPickers == null || symbolPickers.IsDisposed))
            {
                symbolPickers = SymbolPickers();
                symbolPickers.Show(this);
            }
        }

        // The symbol pickers in a window of their own: the symbol chosen is the one the AsciiCode
        // tool draws next, and goes into the formula editor on the board.
        Form SymbolPickers()
        {
            BririDor.Equation.Compare compare = new BririDor.Equation.Compare();
            BririDor.Equation.Operators operators = new BririDor.Equation.Operators { Left = compare.Width };
            Panel pickers = new Panel { Size = new Size(compare.Width + operators.Width, Math.Max(compare.Height, operators.Height)) };
            pickers.Controls.AddRange(new Control[] { compare, operators });
            compare.Click += SymbolChosen;
            operators.Click += SymbolChosen;
            Form window = ActivityWindow("Symbols", pickers);
            window.StartPosition = FormStartPosition.Manual;
            window.Location = drawArea.PointToScreen(Point.Empty);
            // Typing goes on to the formula editor while the pickers have the focus.
            window.KeyPreview = true;
            window.KeyPress += MainForm_KeyPress;
            window.KeyDown += MainForm_KeyDown;
            return window;
        }

        // Each picker button is named after the character code it shows, e.g. btn61 for '='.
        void SymbolChosen(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            drawArea.FunctionAsciiCode = int.Parse(button.Name.Substring(3));
            BririDor.Equation.EquationArgs ea = new BririDor.Equation.EquationArgs { Code = drawArea.FunctionAsciiCode.ToString(), FontName = button.Font.Name, Length = 1, IsAsciiCovNeed = true, Width = 30, Height = 40 };
            FormulaTool.ProcessTextData(drawArea, ea);
            ToChat(chat => chat.SkypeFormulaButtonClick(FormulaData(ea)));
        }

        // Keys typed while a formula editor is on the board go into it, a character a box. Caps
        // Lock is read from the letter typed (upper case without Shift, lower case with it):
        // under Mono IsKeyLocked does not follow it.
        void MainForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar) || !ForFormula(sender))
                return;
            bool shift = (ModifierKeys & Keys.Shift) != 0;
            BririDor.Equation.EquationArgs ea = FormulaTool.ProcessKeyBoardTextData(drawArea, ((int)e.KeyChar).ToString(), 1, "Times New Roman", char.IsLetter(e.KeyChar) && char.IsUpper(e.KeyChar) != shift, shift, FormulaEditor.FormulaPositionStyle.General);
            ToChat(chat => chat.SkypeFormulaButtonClick(FormulaData(ea)));
            e.Handled = true;
        }

        // Backspace and Delete take a box out of the formula editor, and the same box out of the
        // peer's.
        void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Back && e.KeyCode != Keys.Delete) || !ForFormula(sender))
                return;
            string name = e.KeyCode == Keys.Back ? FormulaTool.BackspaceFormulaItem(drawArea) : FormulaTool.DeleteFormulaItem(drawArea);
            ToChat(chat => chat.FormulaBackspaceKey(name));
            e.SuppressKeyPress = true;
        }

        // A key is for the formula editor on the board unless a text box outside it has the focus.
        bool ForFormula(object window)
        {
            Control focused = (Control)window;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
                focused = ((ContainerControl)focused).ActiveControl;
            return drawArea.Controls.OfType<FormulaEditor.UCFormulaEditor>().Any() && !(focused is TextBoxBase && !(focused.Parent is FormulaEditor.UCFormulaEditor));
        }
        #endregion

        #region Line, fill and text settings (left toolbox)
        static Color PickColor(Control swatch)
        {
            using (ColorDialog dialog = new ColorDialog())
            {
                dialog.Color = swatch.BackColor;
                if (dialog.ShowDialog() == DialogResult.OK)
                    swatch.BackColor = dialog.Color;
            }
            return swatch.BackColor;
        }

        public void ddlCBLineColor_Click(object sender, EventArgs e)
        {
            SetLineColor(PickColor((Control)sender));
        }

        public void ddlCBFillColor_Click(object sender, EventArgs e)
        {
            SetFillColor(PickColor((Control)sender));
        }

        public void fontColorComboBox_Click(object sender, EventArgs e)
        {
            SetTextColor(PickColor((Control)sender));
        }

        // Each setting applies here and goes on to the session as it is now; a peer's setting
        // comes back in through the same methods and handlers (MainForm.Chat.cs).
        void SetLineColor(Color color)
        {
            drawArea.LineColor = toolBoxLeft.ddlCBLineColor.BackColor = color;
            ActiveGraphics.ValidateLineSelection(drawArea.LineColor);
            drawArea.Refresh();
            ToChat(chat => chat.SetLineColor(ColorData(color)));
        }

        void SetFillColor(Color color)
        {
            drawArea.FillColor = toolBoxLeft.ddlCBFillColor.BackColor = color;
            if (drawArea.DrawFilled)
                ActiveGraphics.ValidateFillSelection(drawArea.FillColor);
            drawArea.Refresh();
            ToChat(chat => chat.SkypeFillColor(ColorData(color)));
        }

        void SetTextColor(Color color)
        {
            drawArea.TextColor = toolBoxLeft.fontColorComboBox.BackColor = color;
            ToChat(chat => chat.SetTextColor(color.R, color.G, color.B));
        }

        public void cbxFill_CheckedChanged(object sender, EventArgs e)
        {
            drawArea.DrawFilled = ((CheckBox)sender).Checked;
            if (drawArea.DrawFilled)
                ActiveGraphics.ValidateFillSelection(drawArea.FillColor);
            drawArea.Refresh();
            ToChat(chat => chat.SkypeFill(drawArea.DrawFilled.ToString()));
        }

        public void cbxStrock_CheckedChanged(object sender, EventArgs e)
        {
            drawArea.IsStrock = ((CheckBox)sender).Checked;
            ToChat(chat => chat.IsStroke(drawArea.IsStrock.ToString()));
        }

        public void imagedCBLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem item = (ComboBoxItem)((ComboBox)sender).SelectedItem;
            drawArea.PenType = (DrawingPens.PenType)item.Value;
            drawArea.CurrentPen = DrawingPens.SetCurrentPen(drawArea.PenType);
            ActiveGraphics.ValidateLineTypeSelection(drawArea.LineColor, drawArea.PenType, drawArea.LineWidth);
            drawArea.Refresh();
            ToChat(chat => chat.SelectedLineType(((ComboBox)sender).SelectedIndex.ToString()));
        }

        public void trackBarLine_Scroll(object sender, EventArgs e)
        {
            drawArea.LineWidth = ((TrackBar)sender).Value;
            toolBoxLeft.textLine.Text = drawArea.LineWidth.ToString();
            ActiveGraphics.ValidateLineWidthSelection(drawArea.LineWidth);
            drawArea.Refresh();
            ToChat(chat => chat.SkypeSetLineWidth(drawArea.LineWidth.ToString()));
        }

        void SetTextFont()
        {
            drawArea.TextFont = new Font(drawArea.TextFontFamily, drawArea.TextSize, drawArea.TextFontStyle);
        }

        public void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawArea.TextFontFamily = new FontFamily((string)((ComboBox)sender).SelectedItem);
            SetTextFont();
            ToChat(chat => chat.TextFontType(drawArea.TextFontFamily.Name));
        }

        public void trackBarFontSize_Scroll(object sender, EventArgs e)
        {
            drawArea.TextSize = ((TrackBar)sender).Value;
            toolBoxLeft.textFontSize.Text = drawArea.TextSize.ToString();
            SetTextFont();
            ToChat(chat => chat.FontSize(drawArea.TextSize.ToString()));
        }

        // The style applies to the next text, and to the text box being typed in. The session
        // is told whether the style is now on.
        void ToggleTextStyle(FontStyle style, Action<XMPPCommunication, string> send)
        {
            drawArea.TextFontStyle ^= style;
            SetTextFont();
            ToChat(chat => send(chat, ((drawArea.TextFontStyle & style) != 0).ToString()));
            ToolText textTool = drawArea.GetActiveTool() as ToolText;
            if (textTool == null)
                return;
            if (style == FontStyle.Bold)
                textTool.SetBold(drawArea);
            else if (style == FontStyle.Italic)
                textTool.SetItalic(drawArea);
            else
                textTool.SetUnderline(drawArea);
        }

        public void boldButton_Click(object sender, EventArgs e) { ToggleTextStyle(FontStyle.Bold, (chat, on) => chat.FontBold(on)); }
        public void italicButton_Click(object sender, EventArgs e) { ToggleTextStyle(FontStyle.Italic, (chat, on) => chat.FontItalic(on)); }
        public void underlineButton_Click(object sender, EventArgs e) { ToggleTextStyle(FontStyle.Underline, (chat, on) => chat.FontUnderline(on)); }
        #endregion

        #region Pages (right toolbox)
        // Each layer is a page: the chosen one is shown and drawn on. Undo steps refer to the
        // page they were made on, so the history starts again on another page.
        void ShowPage(int index)
        {
            Layers layers = drawArea.TheLayers;
            layers.ActiveLayerIndex = index;
            for (int i = 0; i < layers.Count; i++)
            {
                layers[i].IsVisible = i == index;
                layers[i].Graphics.UnselectAll();
            }
            drawArea.ClearHistory();
            RefreshPages();
            drawArea.Refresh();
        }

        void RefreshPages()
        {
            updatingPages = true;
            ImageListBox list = toolBoxRight.imageLBLayes;
            list.Items.Clear();
            list.ImageList.Images.Clear();
            Size size = list.ImageList.ImageSize;
            for (int i = 0; i < drawArea.TheLayers.Count; i++)
            {
                Bitmap thumbnail = new Bitmap(size.Width, size.Height);
                using (Graphics g = Graphics.FromImage(thumbnail))
                {
                    g.Clear(Color.White);
                    g.ScaleTransform((float)size.Width / Math.Max(drawArea.Width, 1), (float)size.Height / Math.Max(drawArea.Height, 1));
                    drawArea.TheLayers[i].Graphics.Draw(g);
                }
                list.ImageList.Images.Add(thumbnail);
                list.Items.Add(new GListBoxItem(drawArea.TheLayers[i].LayerName + (i + 1), i));
            }
            list.SelectedIndex = drawArea.TheLayers.ActiveLayerIndex;
            updatingPages = false;
        }

        public void buttonAddLayer_Click(object sender, EventArgs e)
        {
            drawArea.TheLayers.CreateNewLayer("Page ");
            ShowPage(drawArea.TheLayers.Count - 1);
            ToChat(chat => chat.AddLayer(""));
        }

        public void buttonDeletePage_Click(object sender, EventArgs e)
        {
            Layers layers = drawArea.TheLayers;
            if (layers.Count < 2)
                return;
            ToChat(chat => chat.RemoveLayer(layers.ActiveLayerIndex.ToString()));
            layers.RemoveLayer(layers.ActiveLayerIndex);
            ShowPage(Math.Min(layers.ActiveLayerIndex, layers.Count - 1));
        }

        public void imageLBLayes_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = ((ListBox)sender).SelectedIndex;
            if (!updatingPages && index >= 0)
            {
                ShowPage(index);
                ToChat(chat => chat.PageIndexChange(index.ToString()));
            }
        }
        #endregion

        #region Document
        void docManager_SaveEvent(object sender, SerializationEventArgs e)
        {
            e.Formatter.Serialize(e.SerializationStream, drawArea.TheLayers);
        }

        void docManager_LoadEvent(object sender, SerializationEventArgs e)
        {
            drawArea.TheLayers.CopyFrom((Layers)e.Formatter.Deserialize(e.SerializationStream));
        }

        void docManager_OpenEvent(object sender, OpenFileEventArgs e)
        {
            Text = e.FileName == null ? "BririDor" : "BririDor - " + Path.GetFileName(e.FileName);
            ShowPage(drawArea.TheLayers.ActiveLayerIndex);
        }

        void newMenuItem_Click(object sender, EventArgs e)
        {
            Layers empty = new Layers();
            empty.CreateNewLayer("Page ");
            drawArea.TheLayers.CopyFrom(empty);
            docManager.NewDocument();
        }

        void openMenuItem_Click(object sender, EventArgs e)
        {
            docManager.OpenDocument(null);
        }

        void saveMenuItem_Click(object sender, EventArgs e)
        {
            docManager.SaveDocument(null);
        }

        void exitMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion

        #region Edit and view
        void undoMenuItem_Click(object sender, EventArgs e)
        {
            drawArea.Undo();
            RefreshPages();
            ToChat(chat => chat.Undo(""));
        }

        void redoMenuItem_Click(object sender, EventArgs e)
        {
            drawArea.Redo();
            RefreshPages();
            ToChat(chat => chat.SkypeRedo(""));
        }

        void deleteMenuItem_Click(object sender, EventArgs e)
        {
            CommandDelete command = new CommandDelete(drawArea.TheLayers);
            if (ActiveGraphics.DeleteSelection())
                drawArea.AddCommandToHistory(command);
            drawArea.Refresh();
            RefreshPages();
            ToChat(chat => chat.DelKey(""));
        }

        void selectAllMenuItem_Click(object sender, EventArgs e)
        {
            ActiveGraphics.SelectAll();
            drawArea.Refresh();
        }

        void bringToFrontMenuItem_Click(object sender, EventArgs e)
        {
            ActiveGraphics.MoveSelectionToFront();
            drawArea.Refresh();
        }

        void sendToBackMenuItem_Click(object sender, EventArgs e)
        {
            ActiveGraphics.MoveSelectionToBack();
            drawArea.Refresh();
        }

        // Zoom is about the middle of the board, the pivot the board keeps for its mouse input.
        void SetZoom(float zoom)
        {
            drawArea.LastMouseWheelPoint = new Point(drawArea.ClientSize.Width / 2, drawArea.ClientSize.Height / 2);
            drawArea.Zooming = true;
            drawArea.Zoom = zoom;
            drawArea.Refresh();
            ToChat(chat => chat.SkypeZoomInOut(zoom.ToString()));
        }

        void zoomInMenuItem_Click(object sender, EventArgs e) { SetZoom(drawArea.Zoom * 1.25f); }
        void zoomOutMenuItem_Click(object sender, EventArgs e) { SetZoom(drawArea.Zoom / 1.25f); }
        void zoomResetMenuItem_Click(object sender, EventArgs e) { SetZoom(1f); }

        // While panning, the scroll bars and a drag with the left button move the drawing.
        void panMenuItem_Click(object sender, EventArgs e)
        {
            SetPanning(!drawArea.Panning);
        }

        void SetPanning(bool panning)
        {
            drawArea.Panning = panning;
            drawArea.Refresh();
            ToChat(chat => { if (panning) chat.SetPan(""); else chat.ResetPan(""); });
        }

        // The drawing turns a quarter about the middle of the board; the fourth turn resets it.
        void rotateMenuItem_Click(object sender, EventArgs e)
        {
            drawArea.Rotation = (drawArea.Rotation + 90) % 360;
            drawArea.Refresh();
            ToChat(chat => { if (drawArea.Rotation == 0) chat.RorateReset(""); else chat.RorateRight(""); });
        }
        #endregion

        /// <summary>
        /// Trains the networks the evaluation scores with, lesson by lesson. A symbol whose samples
        /// don't train well enough opens in frmEVMain's review mode, and training stops there.
        /// </summary>
        internal void TrainLessons()
        {
            BririDor.EV.TrainNetworkAForge aforge = new BririDor.EV.TrainNetworkAForge();
            BririDor.EV.ECManager ecManager = new BririDor.EV.ECManager();
            Cursor = Cursors.WaitCursor;
            try
            {
                foreach (BririDor.EV.Course course in new BririDor.EV.CourseServices().GetAllCourse())
                    foreach (BririDor.EV.Standard standard in new BririDor.EV.StandardServices().GetAllTrainedStandard(course.ID))
                    {
                        string failed;
                        if (aforge.TrainNetPosition(standard.ID, out failed) < 0
                            || aforge.TrainNetPercentage(standard.ID, out failed) < 0
                            || aforge.TrainNetAvgVelocity(standard.ID, out failed) < 0
                            || ecManager.TrainNetWritingAngle(standard.ID, out failed) < 0)
                        {
                            string[] ids = failed.Split(';');
                            new BririDor.EV.frmEVMain(course.ID, standard.ID, int.Parse(ids[1]), true).Show(this);
                            return;
                        }
                    }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        // Participants online in the chat are marked; the class-book page chosen goes on the
        // board as a picture, and on to the session.
        void ConductClasses()
        {
            List<Contact> online = new List<Contact>();
            foreach (XMPPContact contact in ChatRoster())
                if (contact.IsOnline)
                    online.Add(new Contact { Name = contact.Handle });
            frmConductClasses form = new frmConductClasses(online);
            form.ShowDialog(this);
            if (form.OutBitMap == null)
                return;
            DrawImage page = new DrawImage(0, 0, drawArea.IsStrock, drawArea.LineColor, drawArea.LineWidth);
            page.TheImage = form.OutBitMap;
            page.ID = ToolObject.NextObjectID(drawArea);
            ActiveGraphics.UnselectAll();
            ActiveGraphics.Add(page);
            drawArea.AddCommandToHistory(new CommandAdd(page));
            drawArea.Refresh();
            RefreshPages();
            ToChat(chat => ToolImage.SyncImage(drawArea, page));
        }

        // The MELSATEC activities, each in a window of its own with numbers drawn at random.
        static Form ActivityWindow(string title, Control activity)
        {
            Form window = new Form { Text = title, ClientSize = activity.Size, StartPosition = FormStartPosition.CenterParent };
            window.Controls.Add(activity);
            return window;
        }

        internal static Form CountingActivity(Random random)
        {
            // The counting stops at 10, so the two numbers add up to 10 at most.
            BririDor.MELSATEC.ucCounting counting = new BririDor.MELSATEC.ucCounting { SucessMsg = "Welldone", FailMsg = "Try again." };
            counting.Number1 = random.Next(1, 10);
            counting.Number2 = random.Next(1, 11 - counting.Number1);
            Form window = ActivityWindow("Counting", counting);
            counting.CommandClose += delegate { window.Close(); };
            window.Shown += delegate { counting.DrawNumbers(); };
            return window;
        }

        internal static Form TraceNumberActivity(Random random)
        {
            // The number to trace is shown above the pads; Check reads the pads and says there how
            // it went.
            BririDor.MELSATEC.ucTraceNumber trace = new BririDor.MELSATEC.ucTraceNumber();
            string number = random.Next(1, 1000).ToString();
            trace.CustomizeUI(number);
            Form window = ActivityWindow("Trace a Number", trace);
            Label shown = new Label { Text = "Trace " + number, Dock = DockStyle.Top, TextAlign = ContentAlignment.MiddleCenter };
            Button check = new Button { Text = "Check", Dock = DockStyle.Bottom };
            window.ClientSize = new Size(trace.Width, trace.Height + shown.Height + check.Height);
            trace.Dock = DockStyle.Fill;
            window.Controls.Add(shown);
            window.Controls.Add(check);
            check.Click += delegate { shown.Text = "Trace " + number + " - " + (trace.GetNumber() == number ? "Welldone" : "Try again."); };
            return window;
        }

        internal static Form FractionActivity(Random random)
        {
            // The learner shades the numerator's share of the slices by clicking them.
            BririDor.MELSATEC.drawShape shape = new BririDor.MELSATEC.drawShape(false, false, true);
            shape.Denominator = random.Next(2, 9);
            shape.Numerator = random.Next(1, shape.Denominator + 1);
            Form window = ActivityWindow("Fraction Shapes: shade " + shape.Numerator + "/" + shape.Denominator, shape);
            string title = window.Text;
            shape.MessageEvent += (s, e) => window.Text = title + " - " + e.Message;
            shape.ClearMessageEvent += delegate { window.Text = title; };
            shape.DrawDenominatorNumerator();
            return window;
        }

        // One entry of the Forms menu: opens the form create makes.
        internal void AddFormEntry(string text, Func<Form> create)
        {
            formsMenu.DropDownItems.Add(text, null, delegate { create().Show(this); });
        }
    }
}
