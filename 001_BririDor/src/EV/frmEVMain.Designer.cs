namespace BririDor.EV
{
    partial class frmEVMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEVMain));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.lblNo = new System.Windows.Forms.Label();
            this.lblSampleNo = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SampleNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Distance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.View = new System.Windows.Forms.DataGridViewImageColumn();
            this.Delete = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbCourse = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnUndo1 = new System.Windows.Forms.Button();
            this.cmbStandard = new System.Windows.Forms.ComboBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btnReplay = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnClearAnimated = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnMarkUndo = new System.Windows.Forms.Button();
            this.buttonBezier = new System.Windows.Forms.Button();
            this.buttonLinex = new System.Windows.Forms.Button();
            this.lblSegmentName = new System.Windows.Forms.Label();
            this.lblNoOfStrokes = new System.Windows.Forms.Label();
            this.btnCheckStandard = new System.Windows.Forms.Button();
            this.pnCheckSeg = new System.Windows.Forms.Panel();
            this.lblWriteHeader = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.chkZone = new System.Windows.Forms.CheckBox();
            this.chkShowGuide = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.lblPenWidth = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnUndoLast1 = new System.Windows.Forms.Button();
            this.btnUndoLast = new System.Windows.Forms.Button();
            this.btnConfirm1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.btnTrain = new System.Windows.Forms.Button();
            this.lblAniimage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.groupBox3.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(314, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(150, 180);
            this.panel1.TabIndex = 0;
            // 
            // btnConfirm
            // 
            this.btnConfirm.Enabled = false;
            this.btnConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnConfirm.Location = new System.Drawing.Point(285, 230);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(94, 41);
            this.btnConfirm.TabIndex = 3;
            this.btnConfirm.Text = "Confirm";
            this.btnConfirm.UseVisualStyleBackColor = true;
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Enabled = false;
            this.btnUndo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUndo.Location = new System.Drawing.Point(405, 230);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(94, 41);
            this.btnUndo.TabIndex = 4;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // lblNo
            // 
            this.lblNo.AutoSize = true;
            this.lblNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNo.Location = new System.Drawing.Point(25, 491);
            this.lblNo.Name = "lblNo";
            this.lblNo.Size = new System.Drawing.Size(227, 13);
            this.lblNo.TabIndex = 7;
            this.lblNo.Text = "We suggest to have at least 5 samples";
            // 
            // lblSampleNo
            // 
            this.lblSampleNo.AutoSize = true;
            this.lblSampleNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSampleNo.Location = new System.Drawing.Point(126, 493);
            this.lblSampleNo.Name = "lblSampleNo";
            this.lblSampleNo.Size = new System.Drawing.Size(14, 13);
            this.lblSampleNo.TabIndex = 8;
            this.lblSampleNo.Text = "1";
            this.lblSampleNo.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.SampleNo,
            this.Distance,
            this.View,
            this.Delete});
            this.dataGridView1.Location = new System.Drawing.Point(25, 162);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(448, 307);
            this.dataGridView1.TabIndex = 9;
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyUp);
            // 
            // ID
            // 
            this.ID.DataPropertyName = "ID";
            this.ID.HeaderText = "ID";
            this.ID.MinimumWidth = 2;
            this.ID.Name = "ID";
            this.ID.Width = 2;
            // 
            // SampleNo
            // 
            this.SampleNo.DataPropertyName = "SampleNo";
            this.SampleNo.HeaderText = "Sample No";
            this.SampleNo.Name = "SampleNo";
            this.SampleNo.Width = 150;
            // 
            // Distance
            // 
            this.Distance.DataPropertyName = "DistanceStr";
            this.Distance.HeaderText = "Score(%)";
            this.Distance.MinimumWidth = 3;
            this.Distance.Name = "Distance";
            // 
            // View
            // 
            this.View.HeaderText = "View";
            this.View.Image = ((System.Drawing.Image)(resources.GetObject("View.Image")));
            this.View.ImageLayout = System.Windows.Forms.DataGridViewImageCellLayout.Zoom;
            this.View.Name = "View";
            this.View.Width = 90;
            // 
            // Delete
            // 
            this.Delete.HeaderText = "Delete";
            this.Delete.Image = ((System.Drawing.Image)(resources.GetObject("Delete.Image")));
            this.Delete.Name = "Delete";
            this.Delete.Width = 90;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClose.Location = new System.Drawing.Point(962, 579);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(94, 41);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(25, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Course";
            // 
            // cmbCourse
            // 
            this.cmbCourse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCourse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cmbCourse.FormattingEnabled = true;
            this.cmbCourse.Location = new System.Drawing.Point(129, 30);
            this.cmbCourse.Name = "cmbCourse";
            this.cmbCourse.Size = new System.Drawing.Size(284, 24);
            this.cmbCourse.TabIndex = 14;
            this.cmbCourse.SelectedIndexChanged += new System.EventHandler(this.cmbCourse_SelectedIndexChanged);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(19, 28);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 180);
            this.panel2.TabIndex = 19;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClear.Location = new System.Drawing.Point(492, 83);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(94, 37);
            this.btnClear.TabIndex = 20;
            this.btnClear.Text = "New Sample";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnUndo1
            // 
            this.btnUndo1.Enabled = false;
            this.btnUndo1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUndo1.Location = new System.Drawing.Point(137, 230);
            this.btnUndo1.Name = "btnUndo1";
            this.btnUndo1.Size = new System.Drawing.Size(94, 41);
            this.btnUndo1.TabIndex = 21;
            this.btnUndo1.Text = "Undo";
            this.btnUndo1.UseVisualStyleBackColor = true;
            this.btnUndo1.Click += new System.EventHandler(this.btnUndo1_Click);
            // 
            // cmbStandard
            // 
            this.cmbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cmbStandard.FormattingEnabled = true;
            this.cmbStandard.Location = new System.Drawing.Point(129, 71);
            this.cmbStandard.Name = "cmbStandard";
            this.cmbStandard.Size = new System.Drawing.Size(284, 24);
            this.cmbStandard.TabIndex = 23;
            this.cmbStandard.SelectedIndexChanged += new System.EventHandler(this.cmbStandard_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 1500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnReplay
            // 
            this.btnReplay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnReplay.Location = new System.Drawing.Point(203, 83);
            this.btnReplay.Name = "btnReplay";
            this.btnReplay.Size = new System.Drawing.Size(94, 35);
            this.btnReplay.TabIndex = 25;
            this.btnReplay.Text = "Replay";
            this.btnReplay.UseVisualStyleBackColor = true;
            this.btnReplay.Click += new System.EventHandler(this.btnReplay_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnClearAnimated);
            this.groupBox3.Controls.Add(this.panel3);
            this.groupBox3.Controls.Add(this.lblWriteHeader);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.button2);
            this.groupBox3.Controls.Add(this.chkZone);
            this.groupBox3.Controls.Add(this.chkShowGuide);
            this.groupBox3.Controls.Add(this.button1);
            this.groupBox3.Controls.Add(this.lblPenWidth);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.trackBar1);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.btnUndoLast1);
            this.groupBox3.Controls.Add(this.btnUndoLast);
            this.groupBox3.Controls.Add(this.btnConfirm1);
            this.groupBox3.Controls.Add(this.btnConfirm);
            this.groupBox3.Controls.Add(this.btnUndo);
            this.groupBox3.Controls.Add(this.btnUndo1);
            this.groupBox3.Controls.Add(this.btnReplay);
            this.groupBox3.Controls.Add(this.btnClear);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox3.Location = new System.Drawing.Point(501, 15);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(735, 558);
            this.groupBox3.TabIndex = 26;
            this.groupBox3.TabStop = false;
            this.groupBox3.Enter += new System.EventHandler(this.groupBox3_Enter);
            // 
            // btnClearAnimated
            // 
            this.btnClearAnimated.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClearAnimated.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnClearAnimated.Image = ((System.Drawing.Image)(resources.GetObject("btnClearAnimated.Image")));
            this.btnClearAnimated.Location = new System.Drawing.Point(492, 171);
            this.btnClearAnimated.Name = "btnClearAnimated";
            this.btnClearAnimated.Size = new System.Drawing.Size(94, 37);
            this.btnClearAnimated.TabIndex = 54;
            this.btnClearAnimated.Text = "Clear Animated";
            this.btnClearAnimated.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClearAnimated.UseVisualStyleBackColor = true;
            this.btnClearAnimated.Visible = false;
            this.btnClearAnimated.Click += new System.EventHandler(this.btnClearAnimated_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnMarkUndo);
            this.panel3.Controls.Add(this.buttonBezier);
            this.panel3.Controls.Add(this.buttonLinex);
            this.panel3.Controls.Add(this.lblSegmentName);
            this.panel3.Controls.Add(this.lblNoOfStrokes);
            this.panel3.Controls.Add(this.btnCheckStandard);
            this.panel3.Controls.Add(this.pnCheckSeg);
            this.panel3.Location = new System.Drawing.Point(505, 230);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(224, 322);
            this.panel3.TabIndex = 53;
            // 
            // btnMarkUndo
            // 
            this.btnMarkUndo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMarkUndo.Image = ((System.Drawing.Image)(resources.GetObject("btnMarkUndo.Image")));
            this.btnMarkUndo.Location = new System.Drawing.Point(14, 164);
            this.btnMarkUndo.Name = "btnMarkUndo";
            this.btnMarkUndo.Size = new System.Drawing.Size(34, 34);
            this.btnMarkUndo.TabIndex = 58;
            this.btnMarkUndo.UseVisualStyleBackColor = true;
            this.btnMarkUndo.Visible = false;
            this.btnMarkUndo.Click += new System.EventHandler(this.btnMarkUndo_Click);
            // 
            // buttonBezier
            // 
            this.buttonBezier.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonBezier.Image = ((System.Drawing.Image)(resources.GetObject("buttonBezier.Image")));
            this.buttonBezier.Location = new System.Drawing.Point(15, 123);
            this.buttonBezier.Name = "buttonBezier";
            this.buttonBezier.Size = new System.Drawing.Size(34, 34);
            this.buttonBezier.TabIndex = 57;
            this.buttonBezier.UseVisualStyleBackColor = false;
            this.buttonBezier.Visible = false;
            this.buttonBezier.Click += new System.EventHandler(this.buttonBezier_Click);
            // 
            // buttonLinex
            // 
            this.buttonLinex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.buttonLinex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonLinex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonLinex.Image = ((System.Drawing.Image)(resources.GetObject("buttonLinex.Image")));
            this.buttonLinex.Location = new System.Drawing.Point(15, 83);
            this.buttonLinex.Name = "buttonLinex";
            this.buttonLinex.Size = new System.Drawing.Size(34, 34);
            this.buttonLinex.TabIndex = 56;
            this.buttonLinex.UseVisualStyleBackColor = true;
            this.buttonLinex.Visible = false;
            this.buttonLinex.Click += new System.EventHandler(this.buttonLinex_Click);
            // 
            // lblSegmentName
            // 
            this.lblSegmentName.AutoSize = true;
            this.lblSegmentName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblSegmentName.Location = new System.Drawing.Point(11, 49);
            this.lblSegmentName.Name = "lblSegmentName";
            this.lblSegmentName.Size = new System.Drawing.Size(0, 16);
            this.lblSegmentName.TabIndex = 54;
            // 
            // lblNoOfStrokes
            // 
            this.lblNoOfStrokes.AutoSize = true;
            this.lblNoOfStrokes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNoOfStrokes.Location = new System.Drawing.Point(3, 270);
            this.lblNoOfStrokes.Name = "lblNoOfStrokes";
            this.lblNoOfStrokes.Size = new System.Drawing.Size(0, 13);
            this.lblNoOfStrokes.TabIndex = 53;
            // 
            // btnCheckStandard
            // 
            this.btnCheckStandard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnCheckStandard.Location = new System.Drawing.Point(32, -1);
            this.btnCheckStandard.Name = "btnCheckStandard";
            this.btnCheckStandard.Size = new System.Drawing.Size(150, 41);
            this.btnCheckStandard.TabIndex = 52;
            this.btnCheckStandard.Text = "Check Standard";
            this.btnCheckStandard.UseVisualStyleBackColor = true;
            this.btnCheckStandard.Click += new System.EventHandler(this.btnCheckStandard_Click);
            // 
            // pnCheckSeg
            // 
            this.pnCheckSeg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnCheckSeg.Location = new System.Drawing.Point(63, 83);
            this.pnCheckSeg.Name = "pnCheckSeg";
            this.pnCheckSeg.Size = new System.Drawing.Size(150, 180);
            this.pnCheckSeg.TabIndex = 51;
            // 
            // lblWriteHeader
            // 
            this.lblWriteHeader.AutoSize = true;
            this.lblWriteHeader.Location = new System.Drawing.Point(25, 11);
            this.lblWriteHeader.Name = "lblWriteHeader";
            this.lblWriteHeader.Size = new System.Drawing.Size(150, 13);
            this.lblWriteHeader.TabIndex = 50;
            this.lblWriteHeader.Text = "Write Character Samples Here";
            this.lblWriteHeader.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(311, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 13);
            this.label5.TabIndex = 49;
            this.label5.Text = "Write Character Samples Here";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(66, 287);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 32);
            this.button2.TabIndex = 48;
            this.button2.Text = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // chkZone
            // 
            this.chkZone.AutoSize = true;
            this.chkZone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkZone.Location = new System.Drawing.Point(470, 57);
            this.chkZone.Name = "chkZone";
            this.chkZone.Size = new System.Drawing.Size(96, 17);
            this.chkZone.TabIndex = 47;
            this.chkZone.Text = "Show Zones";
            this.chkZone.UseVisualStyleBackColor = true;
            this.chkZone.Visible = false;
            this.chkZone.CheckedChanged += new System.EventHandler(this.chkZone_CheckedChanged);
            // 
            // chkShowGuide
            // 
            this.chkShowGuide.AutoSize = true;
            this.chkShowGuide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.chkShowGuide.Location = new System.Drawing.Point(470, 30);
            this.chkShowGuide.Name = "chkShowGuide";
            this.chkShowGuide.Size = new System.Drawing.Size(128, 17);
            this.chkShowGuide.TabIndex = 46;
            this.chkShowGuide.Text = "Show Guide Lines";
            this.chkShowGuide.UseVisualStyleBackColor = true;
            this.chkShowGuide.Visible = false;
            this.chkShowGuide.CheckedChanged += new System.EventHandler(this.chkShowGuide_CheckedChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(229, 286);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(68, 35);
            this.button1.TabIndex = 33;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // lblPenWidth
            // 
            this.lblPenWidth.AutoSize = true;
            this.lblPenWidth.Location = new System.Drawing.Point(399, 328);
            this.lblPenWidth.Name = "lblPenWidth";
            this.lblPenWidth.Size = new System.Drawing.Size(13, 13);
            this.lblPenWidth.TabIndex = 32;
            this.lblPenWidth.Text = "4";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(40, 328);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 13);
            this.label2.TabIndex = 31;
            this.label2.Text = "Pen Width";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(112, 319);
            this.trackBar1.Maximum = 30;
            this.trackBar1.Minimum = 2;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(281, 45);
            this.trackBar1.TabIndex = 30;
            this.trackBar1.Value = 4;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // textBox1
            // 
            this.textBox1.Enabled = false;
            this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.textBox1.Location = new System.Drawing.Point(25, 382);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(398, 47);
            this.textBox1.TabIndex = 29;
            this.textBox1.Text = "Sample ranking score is calculated relative to the symbol image (if it created by " +
                "the system) or relative to  the first sample for uploaded images";
            // 
            // btnUndoLast1
            // 
            this.btnUndoLast1.Enabled = false;
            this.btnUndoLast1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUndoLast1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUndoLast1.Image = ((System.Drawing.Image)(resources.GetObject("btnUndoLast1.Image")));
            this.btnUndoLast1.Location = new System.Drawing.Point(492, 126);
            this.btnUndoLast1.Name = "btnUndoLast1";
            this.btnUndoLast1.Size = new System.Drawing.Size(94, 37);
            this.btnUndoLast1.TabIndex = 27;
            this.btnUndoLast1.Text = "Undo Stroke";
            this.btnUndoLast1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndoLast1.UseVisualStyleBackColor = true;
            this.btnUndoLast1.Click += new System.EventHandler(this.btnUndoLast1_Click);
            // 
            // btnUndoLast
            // 
            this.btnUndoLast.Enabled = false;
            this.btnUndoLast.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnUndoLast.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnUndoLast.Image = ((System.Drawing.Image)(resources.GetObject("btnUndoLast.Image")));
            this.btnUndoLast.Location = new System.Drawing.Point(203, 137);
            this.btnUndoLast.Name = "btnUndoLast";
            this.btnUndoLast.Size = new System.Drawing.Size(94, 37);
            this.btnUndoLast.TabIndex = 26;
            this.btnUndoLast.Text = "Undo Stroke";
            this.btnUndoLast.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUndoLast.UseVisualStyleBackColor = true;
            this.btnUndoLast.Click += new System.EventHandler(this.btnUndoLast_Click);
            // 
            // btnConfirm1
            // 
            this.btnConfirm1.Enabled = false;
            this.btnConfirm1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnConfirm1.Location = new System.Drawing.Point(25, 230);
            this.btnConfirm1.Name = "btnConfirm1";
            this.btnConfirm1.Size = new System.Drawing.Size(94, 41);
            this.btnConfirm1.TabIndex = 5;
            this.btnConfirm1.Text = "Review";
            this.btnConfirm1.UseVisualStyleBackColor = true;
            this.btnConfirm1.Click += new System.EventHandler(this.btnConfirm1_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(25, 76);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 27;
            this.label4.Text = "Lesson";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(25, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Symbol";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(129, 109);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(284, 24);
            this.cmbSymbol.TabIndex = 29;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged_1);
            // 
            // btnTrain
            // 
            this.btnTrain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.btnTrain.Location = new System.Drawing.Point(849, 579);
            this.btnTrain.Name = "btnTrain";
            this.btnTrain.Size = new System.Drawing.Size(94, 41);
            this.btnTrain.TabIndex = 30;
            this.btnTrain.Text = "Train Another";
            this.btnTrain.UseVisualStyleBackColor = true;
            this.btnTrain.Visible = false;
            this.btnTrain.Click += new System.EventHandler(this.btnTrain_Click);
            // 
            // lblAniimage
            // 
            this.lblAniimage.AutoSize = true;
            this.lblAniimage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblAniimage.ForeColor = System.Drawing.Color.Blue;
            this.lblAniimage.Location = new System.Drawing.Point(111, 594);
            this.lblAniimage.Name = "lblAniimage";
            this.lblAniimage.Size = new System.Drawing.Size(718, 16);
            this.lblAniimage.TabIndex = 26;
            this.lblAniimage.Text = "If you cannot see animated image properly, please review number of strokes in upl" +
                "oad contents section";
            this.lblAniimage.Click += new System.EventHandler(this.label2_Click);
            // 
            // frmEVMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1259, 625);
            this.Controls.Add(this.lblAniimage);
            this.Controls.Add(this.btnTrain);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cmbStandard);
            this.Controls.Add(this.cmbCourse);
            this.Controls.Add(this.lblSampleNo);
            this.Controls.Add(this.lblNo);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.groupBox3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmEVMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Prepare Samples for the Standard";
            this.Load += new System.EventHandler(this.frmEVMain_Load);
            this.Shown += new System.EventHandler(this.frmEVMain_Shown);
            this.Resize += new System.EventHandler(this.frmEVMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Label lblNo;
        private System.Windows.Forms.Label lblSampleNo;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnUndo1;
        private System.Windows.Forms.ComboBox cmbStandard;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnReplay;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnConfirm1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Button btnTrain;
        private System.Windows.Forms.Label lblAniimage;
        private System.Windows.Forms.Button btnUndoLast1;
        private System.Windows.Forms.Button btnUndoLast;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblPenWidth;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SampleNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Distance;
        private System.Windows.Forms.DataGridViewImageColumn View;
        private System.Windows.Forms.DataGridViewImageColumn Delete;
        private System.Windows.Forms.CheckBox chkShowGuide;
        private System.Windows.Forms.CheckBox chkZone;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblWriteHeader;
        private System.Windows.Forms.Panel pnCheckSeg;
        private System.Windows.Forms.Button btnCheckStandard;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblNoOfStrokes;
        private System.Windows.Forms.Label lblSegmentName;

        private System.Windows.Forms.Button buttonLinex;
        private System.Windows.Forms.Button buttonBezier;
        private System.Windows.Forms.Button btnMarkUndo;
        private System.Windows.Forms.Button btnClearAnimated;
    }
}
