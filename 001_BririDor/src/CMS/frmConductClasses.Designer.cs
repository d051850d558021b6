namespace BririDor.CMS
{
    partial class frmConductClasses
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConductClasses));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbSortBy = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gridViewActiveSession = new System.Windows.Forms.DataGridView();
            this.Name1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RealName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.chkShowOldClasses = new System.Windows.Forms.CheckBox();
            this.gridViewClasses = new System.Windows.Forms.DataGridView();
            this.ClassID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.gridPages = new System.Windows.Forms.DataGridView();
            this.ID1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PageID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select4 = new System.Windows.Forms.DataGridViewImageColumn();
            this.gridClassBooks = new System.Windows.Forms.DataGridView();
            this.ClassBookID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BookName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Select3 = new System.Windows.Forms.DataGridViewImageColumn();
            this.btnClose = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewActiveSession)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewClasses)).BeginInit();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPages)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridClassBooks)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbSortBy);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbGroup);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.gridViewActiveSession);
            this.panel1.Location = new System.Drawing.Point(12, 31);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(551, 588);
            this.panel1.TabIndex = 0;
            // 
            // cmbSortBy
            // 
            this.cmbSortBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSortBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSortBy.FormattingEnabled = true;
            this.cmbSortBy.Items.AddRange(new object[] {
            "",
            "Contact Name",
            "Real Name"});
            this.cmbSortBy.Location = new System.Drawing.Point(321, 11);
            this.cmbSortBy.Name = "cmbSortBy";
            this.cmbSortBy.Size = new System.Drawing.Size(143, 21);
            this.cmbSortBy.TabIndex = 22;
            this.cmbSortBy.SelectedIndexChanged += new System.EventHandler(this.cmbSortBy_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(263, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 13);
            this.label5.TabIndex = 23;
            this.label5.Text = "Sort By";
            // 
            // cmbGroup
            // 
            this.cmbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbGroup.FormattingEnabled = true;
            this.cmbGroup.Location = new System.Drawing.Point(50, 9);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(200, 21);
            this.cmbGroup.TabIndex = 22;
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Group";
            // 
            // gridViewActiveSession
            // 
            this.gridViewActiveSession.AllowUserToAddRows = false;
            this.gridViewActiveSession.AllowUserToDeleteRows = false;
            this.gridViewActiveSession.AllowUserToOrderColumns = true;
            this.gridViewActiveSession.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewActiveSession.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Name1,
            this.RealName,
            this.Select});
            this.gridViewActiveSession.Location = new System.Drawing.Point(3, 67);
            this.gridViewActiveSession.Name = "gridViewActiveSession";
            this.gridViewActiveSession.RowHeadersVisible = false;
            this.gridViewActiveSession.Size = new System.Drawing.Size(534, 562);
            this.gridViewActiveSession.TabIndex = 0;
            this.gridViewActiveSession.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewActiveSession_CellContentClick);
            this.gridViewActiveSession.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.gridViewActiveSession_CellFormatting);
            // 
            // Name1
            // 
            this.Name1.DataPropertyName = "DisplayName";
            this.Name1.HeaderText = "Contact Name";
            this.Name1.Name = "Name1";
            this.Name1.Width = 250;
            // 
            // RealName
            // 
            this.RealName.DataPropertyName = "RealName";
            this.RealName.HeaderText = "Real Name";
            this.RealName.Name = "RealName";
            this.RealName.Width = 200;
            // 
            // Select
            // 
            this.Select.HeaderText = "Select";
            this.Select.Image = ((System.Drawing.Image)(resources.GetObject("Select.Image")));
            this.Select.Name = "Select";
            this.Select.Width = 50;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.chkShowOldClasses);
            this.panel2.Controls.Add(this.gridViewClasses);
            this.panel2.Location = new System.Drawing.Point(569, 34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(339, 606);
            this.panel2.TabIndex = 1;
            // 
            // chkShowOldClasses
            // 
            this.chkShowOldClasses.AutoSize = true;
            this.chkShowOldClasses.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShowOldClasses.Location = new System.Drawing.Point(7, 6);
            this.chkShowOldClasses.Name = "chkShowOldClasses";
            this.chkShowOldClasses.Size = new System.Drawing.Size(131, 17);
            this.chkShowOldClasses.TabIndex = 1;
            this.chkShowOldClasses.Text = "Show past classes";
            this.chkShowOldClasses.UseVisualStyleBackColor = true;
            // 
            // gridViewClasses
            // 
            this.gridViewClasses.AllowUserToAddRows = false;
            this.gridViewClasses.AllowUserToDeleteRows = false;
            this.gridViewClasses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridViewClasses.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClassID,
            this.ClassDate,
            this.ClassName,
            this.Select1});
            this.gridViewClasses.Location = new System.Drawing.Point(7, 27);
            this.gridViewClasses.Name = "gridViewClasses";
            this.gridViewClasses.RowHeadersVisible = false;
            this.gridViewClasses.Size = new System.Drawing.Size(329, 569);
            this.gridViewClasses.TabIndex = 0;
            this.gridViewClasses.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridViewClasses_CellContentClick);
            // 
            // ClassID
            // 
            this.ClassID.DataPropertyName = "ClassID";
            this.ClassID.HeaderText = "ClassID";
            this.ClassID.Name = "ClassID";
            this.ClassID.Visible = false;
            // 
            // ClassDate
            // 
            this.ClassDate.DataPropertyName = "ClassDate";
            this.ClassDate.HeaderText = "Class Date";
            this.ClassDate.Name = "ClassDate";
            // 
            // ClassName
            // 
            this.ClassName.DataPropertyName = "ClassName";
            this.ClassName.HeaderText = "Class Name";
            this.ClassName.Name = "ClassName";
            this.ClassName.Width = 150;
            // 
            // Select1
            // 
            this.Select1.HeaderText = "Select";
            this.Select1.Image = ((System.Drawing.Image)(resources.GetObject("Select1.Image")));
            this.Select1.Name = "Select1";
            this.Select1.Width = 50;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.gridPages);
            this.panel3.Controls.Add(this.gridClassBooks);
            this.panel3.Location = new System.Drawing.Point(933, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(337, 606);
            this.panel3.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 249);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Click on a page to use in the board";
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // gridPages
            // 
            this.gridPages.AllowUserToAddRows = false;
            this.gridPages.AllowUserToDeleteRows = false;
            this.gridPages.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridPages.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID1,
            this.PageID,
            this.Select4});
            this.gridPages.Location = new System.Drawing.Point(6, 265);
            this.gridPages.Name = "gridPages";
            this.gridPages.RowHeadersVisible = false;
            this.gridPages.Size = new System.Drawing.Size(328, 322);
            this.gridPages.TabIndex = 1;
            this.gridPages.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridPages_CellContentClick);
            // 
            // ID1
            // 
            this.ID1.DataPropertyName = "ID";
            this.ID1.HeaderText = "ID";
            this.ID1.Name = "ID1";
            this.ID1.Visible = false;
            // 
            // PageID
            // 
            this.PageID.DataPropertyName = "PageID";
            this.PageID.HeaderText = "Page";
            this.PageID.Name = "PageID";
            this.PageID.Width = 200;
            // 
            // Select4
            // 
            this.Select4.HeaderText = "Select";
            this.Select4.Image = ((System.Drawing.Image)(resources.GetObject("Select4.Image")));
            this.Select4.Name = "Select4";
            this.Select4.Width = 50;
            // 
            // gridClassBooks
            // 
            this.gridClassBooks.AllowUserToAddRows = false;
            this.gridClassBooks.AllowUserToDeleteRows = false;
            this.gridClassBooks.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridClassBooks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ClassBookID,
            this.BookName,
            this.Select3});
            this.gridClassBooks.Location = new System.Drawing.Point(3, 6);
            this.gridClassBooks.Name = "gridClassBooks";
            this.gridClassBooks.RowHeadersVisible = false;
            this.gridClassBooks.Size = new System.Drawing.Size(331, 240);
            this.gridClassBooks.TabIndex = 0;
            this.gridClassBooks.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridClassBooks_CellContentClick);
            // 
            // ClassBookID
            // 
            this.ClassBookID.DataPropertyName = "ID";
            this.ClassBookID.HeaderText = "ClassBookID";
            this.ClassBookID.Name = "ClassBookID";
            this.ClassBookID.Visible = false;
            // 
            // BookName
            // 
            this.BookName.DataPropertyName = "BookName";
            this.BookName.HeaderText = "Book Name";
            this.BookName.Name = "BookName";
            this.BookName.Width = 250;
            // 
            // Select3
            // 
            this.Select3.HeaderText = "Select";
            this.Select3.Image = ((System.Drawing.Image)(resources.GetObject("Select3.Image")));
            this.Select3.Name = "Select3";
            this.Select3.Width = 50;
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(12, 628);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(85, 35);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmConductClasses
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1294, 672);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmConductClasses";
            this.Text = "Conduct Classes";
            this.Load += new System.EventHandler(this.frmConductClasses_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewActiveSession)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewClasses)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPages)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridClassBooks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DataGridView gridViewActiveSession;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView gridViewClasses;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.DataGridView gridClassBooks;
        private System.Windows.Forms.CheckBox chkShowOldClasses;
        private System.Windows.Forms.DataGridView gridPages;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbSortBy;
        private System.Windows.Forms.DataGridViewTextBoxColumn Name1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RealName;
        private System.Windows.Forms.DataGridViewImageColumn Select;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassName;
        private System.Windows.Forms.DataGridViewImageColumn Select1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID1;
        private System.Windows.Forms.DataGridViewTextBoxColumn PageID;
        private System.Windows.Forms.DataGridViewImageColumn Select4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ClassBookID;
        private System.Windows.Forms.DataGridViewTextBoxColumn BookName;
        private System.Windows.Forms.DataGridViewImageColumn Select3;
        private System.Windows.Forms.Button btnClose;
    }
}
