namespace BririDor
{
    partial class frmToolBoxLeft
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.Button italicButton;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToolBoxLeft));
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelShapes = new System.Windows.Forms.Panel();
            this.toolStripShape = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.shapeComboBox = new System.Windows.Forms.ComboBox();
            this.panelTextLeft = new System.Windows.Forms.Panel();
            this.toolStrip4 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel7 = new System.Windows.Forms.ToolStripLabel();
            this.fontColorComboBox = new System.Windows.Forms.ComboBox();
            this.fontComboBox = new System.Windows.Forms.ComboBox();
            this.underlineButton = new System.Windows.Forms.Button();
            italicButton = new System.Windows.Forms.Button();
            this.boldButton = new System.Windows.Forms.Button();
            this.trackBarFontSize = new System.Windows.Forms.TrackBar();
            this.textFontSize = new System.Windows.Forms.TextBox();
            this.panelFillLeft = new System.Windows.Forms.Panel();
            this.cbxFill = new System.Windows.Forms.CheckBox();
            this.toolStrip5 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel8 = new System.Windows.Forms.ToolStripLabel();
            this.ddlCBFillColor = new System.Windows.Forms.ComboBox();
            this.panelLineLeft = new System.Windows.Forms.Panel();
            this.cbxStrock = new System.Windows.Forms.CheckBox();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel6 = new System.Windows.Forms.ToolStripLabel();
            this.ddlCBLineColor = new System.Windows.Forms.ComboBox();
            this.imagedCBLines = new ImagedComboBox();
            this.trackBarLine = new System.Windows.Forms.TrackBar();
            this.textLine = new System.Windows.Forms.TextBox();
            this.panelLeftButton = new System.Windows.Forms.Panel();
            this.tableLayoutPanelToolsLeft = new System.Windows.Forms.TableLayoutPanel();
            this.buttonFormula = new System.Windows.Forms.Button();
            this.buttonLinex = new System.Windows.Forms.Button();
            this.buttonPencil = new System.Windows.Forms.Button();
            this.buttonEllipse = new System.Windows.Forms.Button();
            this.buttonRectangle = new System.Windows.Forms.Button();
            this.buttonPointer = new System.Windows.Forms.Button();
            this.buttonConnector = new System.Windows.Forms.Button();
            this.buttonBezier = new System.Windows.Forms.Button();
            this.buttonText = new System.Windows.Forms.Button();
            this.buttonImage = new System.Windows.Forms.Button();
            this.buttonShape = new System.Windows.Forms.Button();
            this.panelLeft.SuspendLayout();
            this.panelShapes.SuspendLayout();
            this.toolStripShape.SuspendLayout();
            this.panelTextLeft.SuspendLayout();
            this.toolStrip4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFontSize)).BeginInit();
            this.panelFillLeft.SuspendLayout();
            this.toolStrip5.SuspendLayout();
            this.panelLineLeft.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLine)).BeginInit();
            this.panelLeftButton.SuspendLayout();
            this.tableLayoutPanelToolsLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelLeft.Controls.Add(this.panelShapes);
            this.panelLeft.Controls.Add(this.panelTextLeft);
            this.panelLeft.Controls.Add(this.panelFillLeft);
            this.panelLeft.Controls.Add(this.panelLineLeft);
            this.panelLeft.Controls.Add(this.panelLeftButton);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(156, 545);
            this.panelLeft.TabIndex = 8;
            // 
            // panelShapes
            // 
            this.panelShapes.Controls.Add(this.toolStripShape);
            this.panelShapes.Controls.Add(this.shapeComboBox);
            this.panelShapes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelShapes.Location = new System.Drawing.Point(0, 463);
            this.panelShapes.Margin = new System.Windows.Forms.Padding(0);
            this.panelShapes.Name = "panelShapes";
            this.panelShapes.Size = new System.Drawing.Size(156, 65);
            this.panelShapes.TabIndex = 5;
            // 
            // toolStripShape
            // 
            this.toolStripShape.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStripShape.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripShape.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.toolStripShape.Location = new System.Drawing.Point(0, 0);
            this.toolStripShape.Name = "toolStripShape";
            this.toolStripShape.Size = new System.Drawing.Size(156, 25);
            this.toolStripShape.TabIndex = 14;
            this.toolStripShape.Text = "Shape";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(39, 22);
            this.toolStripLabel1.Text = "Shape";
            // 
            // shapeComboBox
            // 
            this.shapeComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.shapeComboBox.FormattingEnabled = true;
            this.shapeComboBox.ItemHeight = 15;
            this.shapeComboBox.Location = new System.Drawing.Point(8, 30);
            this.shapeComboBox.MaxDropDownItems = 2;
            this.shapeComboBox.Name = "shapeComboBox";
            this.shapeComboBox.Size = new System.Drawing.Size(140, 21);
            this.shapeComboBox.TabIndex = 12;
            this.shapeComboBox.SelectedIndexChanged += new System.EventHandler(this.shapeComboBox_SelectedIndexChanged);
            // 
            // panelTextLeft
            // 
            this.panelTextLeft.Controls.Add(this.toolStrip4);
            this.panelTextLeft.Controls.Add(this.fontColorComboBox);
            this.panelTextLeft.Controls.Add(this.fontComboBox);
            this.panelTextLeft.Controls.Add(this.underlineButton);
            this.panelTextLeft.Controls.Add(italicButton);
            this.panelTextLeft.Controls.Add(this.boldButton);
            this.panelTextLeft.Controls.Add(this.trackBarFontSize);
            this.panelTextLeft.Controls.Add(this.textFontSize);
            this.panelTextLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTextLeft.Location = new System.Drawing.Point(0, 309);
            this.panelTextLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelTextLeft.Name = "panelTextLeft";
            this.panelTextLeft.Size = new System.Drawing.Size(156, 154);
            this.panelTextLeft.TabIndex = 3;
            // 
            // toolStrip4
            // 
            this.toolStrip4.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel7});
            this.toolStrip4.Location = new System.Drawing.Point(0, 0);
            this.toolStrip4.Name = "toolStrip4";
            this.toolStrip4.Size = new System.Drawing.Size(156, 25);
            this.toolStrip4.TabIndex = 14;
            this.toolStrip4.Text = "toolStrip4";
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel7.Text = "Text";
            // 
            // fontColorComboBox
            // 
            this.fontColorComboBox.BackColor = System.Drawing.Color.Black;
            this.fontColorComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.fontColorComboBox.DropDownHeight = 1;
            this.fontColorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontColorComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fontColorComboBox.FormattingEnabled = true;
            this.fontColorComboBox.IntegralHeight = false;
            this.fontColorComboBox.ItemHeight = 25;
            this.fontColorComboBox.Location = new System.Drawing.Point(101, 98);
            this.fontColorComboBox.Name = "fontColorComboBox";
            this.fontColorComboBox.Size = new System.Drawing.Size(45, 31);
            this.fontColorComboBox.TabIndex = 13;
            this.fontColorComboBox.Click += new System.EventHandler(this.fontColorComboBox_Click);
            // 
            // fontComboBox
            // 
            this.fontComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.fontComboBox.FormattingEnabled = true;
            this.fontComboBox.ItemHeight = 15;
            this.fontComboBox.Location = new System.Drawing.Point(8, 30);
            this.fontComboBox.MaxDropDownItems = 2;
            this.fontComboBox.Name = "fontComboBox";
            this.fontComboBox.Size = new System.Drawing.Size(140, 21);
            this.fontComboBox.TabIndex = 12;
            this.fontComboBox.SelectedIndexChanged += new System.EventHandler(this.fontComboBox_SelectedIndexChanged);
            // 
            // underlineButton
            // 
            this.underlineButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.underlineButton.Image = ((System.Drawing.Image)(resources.GetObject("underlineButton.Image")));
            this.underlineButton.Location = new System.Drawing.Point(66, 99);
            this.underlineButton.Name = "underlineButton";
            this.underlineButton.Size = new System.Drawing.Size(29, 30);
            this.underlineButton.TabIndex = 11;
            this.underlineButton.UseVisualStyleBackColor = false;
            this.underlineButton.Click += new System.EventHandler(this.underlineButton_Click);
            // 
            // italicButton
            // 
            italicButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            italicButton.Image = ((System.Drawing.Image)(resources.GetObject("italicButton.Image")));
            italicButton.Location = new System.Drawing.Point(36, 99);
            italicButton.Name = "italicButton";
            italicButton.Size = new System.Drawing.Size(29, 30);
            italicButton.TabIndex = 10;
            italicButton.UseVisualStyleBackColor = false;
            italicButton.Click += new System.EventHandler(this.italicButton_Click);
            // 
            // boldButton
            // 
            this.boldButton.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.boldButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.boldButton.Image = ((System.Drawing.Image)(resources.GetObject("boldButton.Image")));
            this.boldButton.Location = new System.Drawing.Point(6, 99);
            this.boldButton.Name = "boldButton";
            this.boldButton.Size = new System.Drawing.Size(29, 30);
            this.boldButton.TabIndex = 9;
            this.boldButton.UseVisualStyleBackColor = false;
            this.boldButton.Click += new System.EventHandler(this.boldButton_Click);
            // 
            // trackBarFontSize
            // 
            this.trackBarFontSize.Location = new System.Drawing.Point(48, 57);
            this.trackBarFontSize.Maximum = 60;
            this.trackBarFontSize.Minimum = 8;
            this.trackBarFontSize.Name = "trackBarFontSize";
            this.trackBarFontSize.Size = new System.Drawing.Size(108, 45);
            this.trackBarFontSize.TabIndex = 7;
            this.trackBarFontSize.Value = 8;
            this.trackBarFontSize.Scroll += new System.EventHandler(this.trackBarFontSize_Scroll);
            // 
            // textFontSize
            // 
            this.textFontSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textFontSize.Location = new System.Drawing.Point(8, 60);
            this.textFontSize.Name = "textFontSize";
            this.textFontSize.Size = new System.Drawing.Size(27, 20);
            this.textFontSize.TabIndex = 6;
            this.textFontSize.Text = "8";
            // 
            // panelFillLeft
            // 
            this.panelFillLeft.Controls.Add(this.cbxFill);
            this.panelFillLeft.Controls.Add(this.toolStrip5);
            this.panelFillLeft.Controls.Add(this.ddlCBFillColor);
            this.panelFillLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFillLeft.Location = new System.Drawing.Point(0, 239);
            this.panelFillLeft.Name = "panelFillLeft";
            this.panelFillLeft.Size = new System.Drawing.Size(156, 70);
            this.panelFillLeft.TabIndex = 2;
            // 
            // cbxFill
            // 
            this.cbxFill.AutoSize = true;
            this.cbxFill.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.cbxFill.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxFill.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxFill.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.cbxFill.Location = new System.Drawing.Point(1, 32);
            this.cbxFill.Name = "cbxFill";
            this.cbxFill.Padding = new System.Windows.Forms.Padding(8, 0, 0, 0);
            this.cbxFill.Size = new System.Drawing.Size(47, 17);
            this.cbxFill.TabIndex = 16;
            this.cbxFill.Text = "Fill";
            this.cbxFill.UseVisualStyleBackColor = false;
            this.cbxFill.CheckedChanged += new System.EventHandler(this.cbxFill_CheckedChanged);
            // 
            // toolStrip5
            // 
            this.toolStrip5.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip5.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel8});
            this.toolStrip5.Location = new System.Drawing.Point(0, 0);
            this.toolStrip5.Name = "toolStrip5";
            this.toolStrip5.Size = new System.Drawing.Size(156, 25);
            this.toolStrip5.TabIndex = 15;
            this.toolStrip5.Text = "Fill";
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(22, 22);
            this.toolStripLabel8.Text = "Fill";
            // 
            // ddlCBFillColor
            // 
            this.ddlCBFillColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ddlCBFillColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlCBFillColor.DropDownWidth = 121;
            this.ddlCBFillColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ddlCBFillColor.FormattingEnabled = true;
            this.ddlCBFillColor.IntegralHeight = false;
            this.ddlCBFillColor.ItemHeight = 25;
            this.ddlCBFillColor.Location = new System.Drawing.Point(72, 31);
            this.ddlCBFillColor.Name = "ddlCBFillColor";
            this.ddlCBFillColor.Size = new System.Drawing.Size(73, 31);
            this.ddlCBFillColor.TabIndex = 13;
            this.ddlCBFillColor.Click += new System.EventHandler(this.ddlCBFillColor_Click);
            // 
            // panelLineLeft
            // 
            this.panelLineLeft.Controls.Add(this.cbxStrock);
            this.panelLineLeft.Controls.Add(this.toolStrip6);
            this.panelLineLeft.Controls.Add(this.ddlCBLineColor);
            this.panelLineLeft.Controls.Add(this.imagedCBLines);
            this.panelLineLeft.Controls.Add(this.trackBarLine);
            this.panelLineLeft.Controls.Add(this.textLine);
            this.panelLineLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLineLeft.Location = new System.Drawing.Point(0, 91);
            this.panelLineLeft.Name = "panelLineLeft";
            this.panelLineLeft.Size = new System.Drawing.Size(156, 148);
            this.panelLineLeft.TabIndex = 1;
            // 
            // cbxStrock
            // 
            this.cbxStrock.AutoSize = true;
            this.cbxStrock.Checked = true;
            this.cbxStrock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxStrock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxStrock.Location = new System.Drawing.Point(8, 75);
            this.cbxStrock.Name = "cbxStrock";
            this.cbxStrock.Size = new System.Drawing.Size(54, 17);
            this.cbxStrock.TabIndex = 17;
            this.cbxStrock.Text = "Strock";
            this.cbxStrock.UseVisualStyleBackColor = true;
            this.cbxStrock.CheckedChanged += new System.EventHandler(this.cbxStrock_CheckedChanged);
            // 
            // toolStrip6
            // 
            this.toolStrip6.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip6.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel6});
            this.toolStrip6.Location = new System.Drawing.Point(0, 0);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(156, 25);
            this.toolStrip6.TabIndex = 16;
            this.toolStrip6.Text = "toolStrip6";
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(29, 22);
            this.toolStripLabel6.Text = "Line";
            // 
            // ddlCBLineColor
            // 
            this.ddlCBLineColor.BackColor = System.Drawing.Color.Black;
            this.ddlCBLineColor.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ddlCBLineColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlCBLineColor.DropDownWidth = 121;
            this.ddlCBLineColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ddlCBLineColor.FormattingEnabled = true;
            this.ddlCBLineColor.IntegralHeight = false;
            this.ddlCBLineColor.ItemHeight = 25;
            this.ddlCBLineColor.Location = new System.Drawing.Point(75, 71);
            this.ddlCBLineColor.Name = "ddlCBLineColor";
            this.ddlCBLineColor.Size = new System.Drawing.Size(73, 31);
            this.ddlCBLineColor.TabIndex = 13;
            this.ddlCBLineColor.Click += new System.EventHandler(this.ddlCBLineColor_Click);
            // 
            // imagedCBLines
            // 
            this.imagedCBLines.AllowDrop = true;
            this.imagedCBLines.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.imagedCBLines.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.imagedCBLines.DropDownWidth = 141;
            this.imagedCBLines.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.imagedCBLines.FormattingEnabled = true;
            this.imagedCBLines.ItemHeight = 25;
            this.imagedCBLines.Location = new System.Drawing.Point(7, 32);
            this.imagedCBLines.Name = "imagedCBLines";
            this.imagedCBLines.Size = new System.Drawing.Size(141, 31);
            this.imagedCBLines.TabIndex = 6;
            this.imagedCBLines.SelectedIndexChanged += new System.EventHandler(this.imagedCBLines_SelectedIndexChanged);
            // 
            // trackBarLine
            // 
            this.trackBarLine.Location = new System.Drawing.Point(47, 104);
            this.trackBarLine.Maximum = 15;
            this.trackBarLine.Minimum = 1;
            this.trackBarLine.Name = "trackBarLine";
            this.trackBarLine.Size = new System.Drawing.Size(108, 45);
            this.trackBarLine.TabIndex = 5;
            this.trackBarLine.Value = 1;
            this.trackBarLine.Scroll += new System.EventHandler(this.trackBarLine_Scroll);
            // 
            // textLine
            // 
            this.textLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textLine.Location = new System.Drawing.Point(9, 107);
            this.textLine.Name = "textLine";
            this.textLine.Size = new System.Drawing.Size(27, 20);
            this.textLine.TabIndex = 4;
            this.textLine.Text = "1";
            // 
            // panelLeftButton
            // 
            this.panelLeftButton.Controls.Add(this.tableLayoutPanelToolsLeft);
            this.panelLeftButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLeftButton.Location = new System.Drawing.Point(0, 0);
            this.panelLeftButton.Name = "panelLeftButton";
            this.panelLeftButton.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.panelLeftButton.Size = new System.Drawing.Size(156, 91);
            this.panelLeftButton.TabIndex = 0;
            // 
            // tableLayoutPanelToolsLeft
            // 
            this.tableLayoutPanelToolsLeft.ColumnCount = 5;
            this.tableLayoutPanelToolsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelToolsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelToolsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanelToolsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanelToolsLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonFormula, 0, 2);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonLinex, 2, 0);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonPencil, 1, 0);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonEllipse, 1, 1);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonRectangle, 0, 1);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonPointer, 0, 0);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonConnector, 3, 0);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonBezier, 4, 0);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonText, 2, 1);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonImage, 4, 1);
            this.tableLayoutPanelToolsLeft.Controls.Add(this.buttonShape, 3, 1);
            this.tableLayoutPanelToolsLeft.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelToolsLeft.Location = new System.Drawing.Point(0, 4);
            this.tableLayoutPanelToolsLeft.Name = "tableLayoutPanelToolsLeft";
            this.tableLayoutPanelToolsLeft.RowCount = 3;
            this.tableLayoutPanelToolsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 49.27536F));
            this.tableLayoutPanelToolsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50.72464F));
            this.tableLayoutPanelToolsLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelToolsLeft.Size = new System.Drawing.Size(156, 84);
            this.tableLayoutPanelToolsLeft.TabIndex = 0;
            // 
            // buttonFormula
            // 
            this.buttonFormula.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonFormula.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonFormula.Image = global::BririDor.Properties.Resources.imgFormula;
            this.buttonFormula.Location = new System.Drawing.Point(3, 66);
            this.buttonFormula.Name = "buttonFormula";
            this.buttonFormula.Size = new System.Drawing.Size(24, 15);
            this.buttonFormula.TabIndex = 12;
            this.buttonFormula.UseVisualStyleBackColor = true;
            this.buttonFormula.Click += new System.EventHandler(this.buttonFormula_Click);
            // 
            // buttonLinex
            // 
            this.buttonLinex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonLinex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonLinex.Image = global::BririDor.Properties.Resources.imgLine;
            this.buttonLinex.Location = new System.Drawing.Point(63, 3);
            this.buttonLinex.Name = "buttonLinex";
            this.buttonLinex.Size = new System.Drawing.Size(26, 25);
            this.buttonLinex.TabIndex = 7;
            this.buttonLinex.UseVisualStyleBackColor = true;
            this.buttonLinex.Click += new System.EventHandler(this.buttonLinex_Click);
            // 
            // buttonPencil
            // 
            this.buttonPencil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPencil.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPencil.Image = global::BririDor.Properties.Resources.imgFreehand;
            this.buttonPencil.Location = new System.Drawing.Point(33, 3);
            this.buttonPencil.Name = "buttonPencil";
            this.buttonPencil.Size = new System.Drawing.Size(24, 25);
            this.buttonPencil.TabIndex = 6;
            this.buttonPencil.UseVisualStyleBackColor = true;
            this.buttonPencil.Click += new System.EventHandler(this.buttonPencil_Click);
            // 
            // buttonEllipse
            // 
            this.buttonEllipse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonEllipse.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonEllipse.Image = global::BririDor.Properties.Resources.imgEllipse;
            this.buttonEllipse.Location = new System.Drawing.Point(33, 34);
            this.buttonEllipse.Name = "buttonEllipse";
            this.buttonEllipse.Size = new System.Drawing.Size(24, 26);
            this.buttonEllipse.TabIndex = 4;
            this.buttonEllipse.UseVisualStyleBackColor = true;
            this.buttonEllipse.Click += new System.EventHandler(this.buttonEllipse_Click);
            // 
            // buttonRectangle
            // 
            this.buttonRectangle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonRectangle.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonRectangle.Image = global::BririDor.Properties.Resources.imgRectangle;
            this.buttonRectangle.Location = new System.Drawing.Point(3, 34);
            this.buttonRectangle.Name = "buttonRectangle";
            this.buttonRectangle.Size = new System.Drawing.Size(24, 26);
            this.buttonRectangle.TabIndex = 3;
            this.buttonRectangle.UseVisualStyleBackColor = true;
            this.buttonRectangle.Click += new System.EventHandler(this.buttonRectangle_Click);
            // 
            // buttonPointer
            // 
            this.buttonPointer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonPointer.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonPointer.Image = ((System.Drawing.Image)(resources.GetObject("buttonPointer.Image")));
            this.buttonPointer.Location = new System.Drawing.Point(3, 3);
            this.buttonPointer.Name = "buttonPointer";
            this.buttonPointer.Size = new System.Drawing.Size(24, 25);
            this.buttonPointer.TabIndex = 0;
            this.buttonPointer.UseVisualStyleBackColor = true;
            this.buttonPointer.Click += new System.EventHandler(this.buttonPointer_Click);
            // 
            // buttonConnector
            // 
            this.buttonConnector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonConnector.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonConnector.Image = global::BririDor.Properties.Resources.imgPolygon;
            this.buttonConnector.Location = new System.Drawing.Point(95, 3);
            this.buttonConnector.Name = "buttonConnector";
            this.buttonConnector.Size = new System.Drawing.Size(28, 25);
            this.buttonConnector.TabIndex = 5;
            this.buttonConnector.UseVisualStyleBackColor = true;
            this.buttonConnector.Click += new System.EventHandler(this.buttonConnector_Click);
            // 
            // buttonBezier
            // 
            this.buttonBezier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonBezier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonBezier.Image = ((System.Drawing.Image)(resources.GetObject("buttonBezier.Image")));
            this.buttonBezier.Location = new System.Drawing.Point(129, 3);
            this.buttonBezier.Name = "buttonBezier";
            this.buttonBezier.Size = new System.Drawing.Size(24, 25);
            this.buttonBezier.TabIndex = 10;
            this.buttonBezier.UseVisualStyleBackColor = true;
            this.buttonBezier.Click += new System.EventHandler(this.buttonBezier_Click);
            // 
            // buttonText
            // 
            this.buttonText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonText.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonText.Image = global::BririDor.Properties.Resources.imgText;
            this.buttonText.Location = new System.Drawing.Point(63, 34);
            this.buttonText.Name = "buttonText";
            this.buttonText.Size = new System.Drawing.Size(26, 26);
            this.buttonText.TabIndex = 9;
            this.buttonText.UseVisualStyleBackColor = true;
            this.buttonText.Click += new System.EventHandler(this.buttonText_Click);
            // 
            // buttonImage
            // 
            this.buttonImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonImage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonImage.Image = ((System.Drawing.Image)(resources.GetObject("buttonImage.Image")));
            this.buttonImage.Location = new System.Drawing.Point(129, 34);
            this.buttonImage.Name = "buttonImage";
            this.buttonImage.Size = new System.Drawing.Size(24, 26);
            this.buttonImage.TabIndex = 8;
            this.buttonImage.UseVisualStyleBackColor = true;
            this.buttonImage.Click += new System.EventHandler(this.buttonImage_Click);
            // 
            // buttonShape
            // 
            this.buttonShape.Dock = System.Windows.Forms.DockStyle.Fill;
            this.buttonShape.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonShape.Image = global::BririDor.Properties.Resources.imageShape;
            this.buttonShape.Location = new System.Drawing.Point(95, 34);
            this.buttonShape.Name = "buttonShape";
            this.buttonShape.Size = new System.Drawing.Size(28, 26);
            this.buttonShape.TabIndex = 11;
            this.buttonShape.UseVisualStyleBackColor = true;
            this.buttonShape.Click += new System.EventHandler(this.buttonShape_Click);
            // 
            // frmToolBoxLeft
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(155, 545);
            this.Controls.Add(this.panelLeft);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(100, 50);
            this.MaximizeBox = false;
            this.Name = "frmToolBoxLeft";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.panelLeft.ResumeLayout(false);
            this.panelShapes.ResumeLayout(false);
            this.panelShapes.PerformLayout();
            this.toolStripShape.ResumeLayout(false);
            this.toolStripShape.PerformLayout();
            this.panelTextLeft.ResumeLayout(false);
            this.panelTextLeft.PerformLayout();
            this.toolStrip4.ResumeLayout(false);
            this.toolStrip4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarFontSize)).EndInit();
            this.panelFillLeft.ResumeLayout(false);
            this.panelFillLeft.PerformLayout();
            this.toolStrip5.ResumeLayout(false);
            this.toolStrip5.PerformLayout();
            this.panelLineLeft.ResumeLayout(false);
            this.panelLineLeft.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarLine)).EndInit();
            this.panelLeftButton.ResumeLayout(false);
            this.tableLayoutPanelToolsLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelTextLeft;
        private System.Windows.Forms.ToolStrip toolStrip4;
        private System.Windows.Forms.ToolStripLabel toolStripLabel7;
        public System.Windows.Forms.ComboBox fontColorComboBox;
        public System.Windows.Forms.ComboBox fontComboBox;
        private System.Windows.Forms.Button underlineButton;
        private System.Windows.Forms.Button boldButton;
        public System.Windows.Forms.TrackBar trackBarFontSize;
        public System.Windows.Forms.TextBox textFontSize;
        private System.Windows.Forms.Panel panelFillLeft;
        public System.Windows.Forms.CheckBox cbxFill;
        private System.Windows.Forms.ToolStrip toolStrip5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel8;
        public System.Windows.Forms.ComboBox ddlCBFillColor;
        private System.Windows.Forms.Panel panelLineLeft;
        public System.Windows.Forms.CheckBox cbxStrock;
        private System.Windows.Forms.ToolStrip toolStrip6;
        private System.Windows.Forms.ToolStripLabel toolStripLabel6;
        public System.Windows.Forms.ComboBox ddlCBLineColor;
        public ImagedComboBox imagedCBLines;
        public System.Windows.Forms.TrackBar trackBarLine;
        public System.Windows.Forms.TextBox textLine;
        private System.Windows.Forms.Panel panelLeftButton;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelToolsLeft;
        private System.Windows.Forms.Button buttonFormula;
        private System.Windows.Forms.Button buttonLinex;
        private System.Windows.Forms.Button buttonPencil;
        private System.Windows.Forms.Button buttonEllipse;
        private System.Windows.Forms.Button buttonRectangle;
        private System.Windows.Forms.Button buttonPointer;
        private System.Windows.Forms.Button buttonConnector;
        private System.Windows.Forms.Button buttonBezier;
        private System.Windows.Forms.Button buttonText;
        private System.Windows.Forms.Button buttonImage;
        private System.Windows.Forms.Button buttonShape;
        private System.Windows.Forms.Panel panelShapes;
        private System.Windows.Forms.ToolStrip toolStripShape;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        public System.Windows.Forms.ComboBox shapeComboBox;
    }
}
