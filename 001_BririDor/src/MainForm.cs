using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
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
            drawArea.LineColor = PickColor((Control)sender);
            ActiveGraphics.ValidateLineSelection(drawArea.LineColor);
            drawArea.Refresh();
        }

        public void ddlCBFillColor_Click(object sender, EventArgs e)
        {
            drawArea.FillColor = PickColor((Control)sender);
            if (drawArea.DrawFilled)
                ActiveGraphics.ValidateFillSelection(drawArea.FillColor);
            drawArea.Refresh();
        }

        public void fontColorComboBox_Click(object sender, EventArgs e)
        {
            drawArea.TextColor = PickColor((Control)sender);
        }

        public void cbxFill_CheckedChanged(object sender, EventArgs e)
        {
            drawArea.DrawFilled = ((CheckBox)sender).Checked;
            if (drawArea.DrawFilled)
                ActiveGraphics.ValidateFillSelection(drawArea.FillColor);
            drawArea.Refresh();
        }

        public void cbxStrock_CheckedChanged(object sender, EventArgs e)
        {
            drawArea.IsStrock = ((CheckBox)sender).Checked;
        }

        public void imagedCBLines_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBoxItem item = (ComboBoxItem)((ComboBox)sender).SelectedItem;
            drawArea.PenType = (DrawingPens.PenType)item.Value;
            drawArea.CurrentPen = DrawingPens.SetCurrentPen(drawArea.PenType);
            ActiveGraphics.ValidateLineTypeSelection(drawArea.LineColor, drawArea.PenType, drawArea.LineWidth);
            drawArea.Refresh();
        }

        public void trackBarLine_Scroll(object sender, EventArgs e)
        {
            drawArea.LineWidth = ((TrackBar)sender).Value;
            toolBoxLeft.textLine.Text = drawArea.LineWidth.ToString();
            ActiveGraphics.ValidateLineWidthSelection(drawArea.LineWidth);
            drawArea.Refresh();
        }

        void SetTextFont()
        {
            drawArea.TextFont = new Font(drawArea.TextFontFamily, drawArea.TextSize, drawArea.TextFontStyle);
        }

        public void fontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            drawArea.TextFontFamily = new FontFamily((string)((ComboBox)sender).SelectedItem);
            SetTextFont();
        }

        public void trackBarFontSize_Scroll(object sender, EventArgs e)
        {
            drawArea.TextSize = ((TrackBar)sender).Value;
            toolBoxLeft.textFontSize.Text = drawArea.TextSize.ToString();
            SetTextFont();
        }

        // The style applies to the next text, and to the text box being typed in.
        void ToggleTextStyle(FontStyle style)
        {
            drawArea.TextFontStyle ^= style;
            SetTextFont();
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

        public void boldButton_Click(object sender, EventArgs e) { ToggleTextStyle(FontStyle.Bold); }
        public void italicButton_Click(object sender, EventArgs e) { ToggleTextStyle(FontStyle.Italic); }
        public void underlineButton_Click(object sender, EventArgs e) { ToggleTextStyle(FontStyle.Underline); }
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
        }

        public void buttonDeletePage_Click(object sender, EventArgs e)
        {
            Layers layers = drawArea.TheLayers;
            if (layers.Count < 2)
                return;
            layers.RemoveLayer(layers.ActiveLayerIndex);
            ShowPage(Math.Min(layers.ActiveLayerIndex, layers.Count - 1));
        }

        public void imageLBLayes_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = ((ListBox)sender).SelectedIndex;
            if (!updatingPages && index >= 0)
                ShowPage(index);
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
        }

        void redoMenuItem_Click(object sender, EventArgs e)
        {
            drawArea.Redo();
            RefreshPages();
        }

        void deleteMenuItem_Click(object sender, EventArgs e)
        {
            CommandDelete command = new CommandDelete(drawArea.TheLayers);
            if (ActiveGraphics.DeleteSelection())
                drawArea.AddCommandToHistory(command);
            drawArea.Refresh();
            RefreshPages();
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
        }

        void zoomInMenuItem_Click(object sender, EventArgs e) { SetZoom(drawArea.Zoom * 1.25f); }
        void zoomOutMenuItem_Click(object sender, EventArgs e) { SetZoom(drawArea.Zoom / 1.25f); }
        void zoomResetMenuItem_Click(object sender, EventArgs e) { SetZoom(1f); }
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
        // board as a picture.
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
