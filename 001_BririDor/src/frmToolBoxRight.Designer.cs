namespace BririDor
{
    partial class frmToolBoxRight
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmToolBoxRight));
            this.panelRight = new System.Windows.Forms.Panel();
            this.splitContainerRight = new System.Windows.Forms.SplitContainer();
            this.imageListBox1 = new BririDor.ImageListBox();
            this.panelSkypeRightT = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelSkypeRightB = new System.Windows.Forms.Panel();
            this.buttonAddSkypeUser = new System.Windows.Forms.Button();
            this.textBoxMessages = new System.Windows.Forms.TextBox();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.buttonSendMessage = new System.Windows.Forms.Button();
            this.imageLBLayes = new BririDor.ImageListBox();
            this.panelPageRightT = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panelPageRightB = new System.Windows.Forms.Panel();
            this.buttonAddLayer = new System.Windows.Forms.Button();
            this.buttonDeletePage = new System.Windows.Forms.Button();
            this.panelRight.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).BeginInit();
            this.splitContainerRight.Panel1.SuspendLayout();
            this.splitContainerRight.Panel2.SuspendLayout();
            this.splitContainerRight.SuspendLayout();
            this.panelSkypeRightT.SuspendLayout();
            this.panelSkypeRightB.SuspendLayout();
            this.panelPageRightT.SuspendLayout();
            this.panelPageRightB.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRight
            // 
            this.panelRight.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelRight.Controls.Add(this.splitContainerRight);
            this.panelRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelRight.Location = new System.Drawing.Point(-2, 0);
            this.panelRight.Name = "panelRight";
            this.panelRight.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.panelRight.Size = new System.Drawing.Size(179, 545);
            this.panelRight.TabIndex = 6;
            // 
            // splitContainerRight
            // 
            this.splitContainerRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerRight.Location = new System.Drawing.Point(4, 0);
            this.splitContainerRight.Name = "splitContainerRight";
            this.splitContainerRight.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerRight.Panel1
            // 
            this.splitContainerRight.Panel1.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitContainerRight.Panel1.Controls.Add(this.imageListBox1);
            this.splitContainerRight.Panel1.Controls.Add(this.textBoxMessages);
            this.splitContainerRight.Panel1.Controls.Add(this.panelSkypeRightT);
            this.splitContainerRight.Panel1.Controls.Add(this.panelSkypeRightB);
            this.splitContainerRight.Panel1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            // 
            // splitContainerRight.Panel2
            // 
            this.splitContainerRight.Panel2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.splitContainerRight.Panel2.Controls.Add(this.imageLBLayes);
            this.splitContainerRight.Panel2.Controls.Add(this.panelPageRightT);
            this.splitContainerRight.Panel2.Controls.Add(this.panelPageRightB);
            this.splitContainerRight.Panel2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.splitContainerRight.Size = new System.Drawing.Size(171, 545);
            this.splitContainerRight.SplitterDistance = 252;
            this.splitContainerRight.TabIndex = 5;
            // 
            // imageListBox1
            // 
            this.imageListBox1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.imageListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageListBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.imageListBox1.FormattingEnabled = true;
            this.imageListBox1.IntegralHeight = false;
            this.imageListBox1.ItemHeight = 65;
            this.imageListBox1.Location = new System.Drawing.Point(0, 25);
            this.imageListBox1.Name = "imageListBox1";
            this.imageListBox1.Size = new System.Drawing.Size(171, 202);
            this.imageListBox1.TabIndex = 8;
            // 
            // panelSkypeRightT
            // 
            this.panelSkypeRightT.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelSkypeRightT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSkypeRightT.Controls.Add(this.label1);
            this.panelSkypeRightT.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSkypeRightT.Location = new System.Drawing.Point(0, 0);
            this.panelSkypeRightT.Name = "panelSkypeRightT";
            this.panelSkypeRightT.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.panelSkypeRightT.Size = new System.Drawing.Size(171, 25);
            this.panelSkypeRightT.TabIndex = 6;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Latha", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label1.Location = new System.Drawing.Point(30, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(95, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = "Skype Participant";
            // 
            // panelSkypeRightB
            // 
            this.panelSkypeRightB.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelSkypeRightB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSkypeRightB.Controls.Add(this.textBoxMessage);
            this.panelSkypeRightB.Controls.Add(this.buttonSendMessage);
            this.panelSkypeRightB.Controls.Add(this.buttonAddSkypeUser);
            this.panelSkypeRightB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSkypeRightB.Location = new System.Drawing.Point(0, 227);
            this.panelSkypeRightB.Name = "panelSkypeRightB";
            this.panelSkypeRightB.Size = new System.Drawing.Size(171, 25);
            this.panelSkypeRightB.TabIndex = 5;
            // 
            // buttonAddSkypeUser
            // 
            this.buttonAddSkypeUser.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAddSkypeUser.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddSkypeUser.Image")));
            this.buttonAddSkypeUser.Location = new System.Drawing.Point(0, 0);
            this.buttonAddSkypeUser.Name = "buttonAddSkypeUser";
            this.buttonAddSkypeUser.Size = new System.Drawing.Size(29, 23);
            this.buttonAddSkypeUser.TabIndex = 0;
            this.buttonAddSkypeUser.UseVisualStyleBackColor = true;
            this.buttonAddSkypeUser.Click += new System.EventHandler(this.buttonAddSkypeUser_Click);
            // 
            // textBoxMessages
            // 
            this.textBoxMessages.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBoxMessages.Multiline = true;
            this.textBoxMessages.Name = "textBoxMessages";
            this.textBoxMessages.ReadOnly = true;
            this.textBoxMessages.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessages.Size = new System.Drawing.Size(171, 80);
            this.textBoxMessages.TabIndex = 9;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.TabIndex = 1;
            // 
            // buttonSendMessage
            // 
            this.buttonSendMessage.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonSendMessage.Name = "buttonSendMessage";
            this.buttonSendMessage.Size = new System.Drawing.Size(40, 23);
            this.buttonSendMessage.TabIndex = 2;
            this.buttonSendMessage.Text = "Send";
            this.buttonSendMessage.UseVisualStyleBackColor = true;
            this.buttonSendMessage.Click += new System.EventHandler(this.buttonSendMessage_Click);
            // 
            // imageLBLayes
            // 
            this.imageLBLayes.BackColor = System.Drawing.SystemColors.MenuBar;
            this.imageLBLayes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imageLBLayes.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.imageLBLayes.FormattingEnabled = true;
            this.imageLBLayes.IntegralHeight = false;
            this.imageLBLayes.ItemHeight = 65;
            this.imageLBLayes.Location = new System.Drawing.Point(0, 25);
            this.imageLBLayes.Name = "imageLBLayes";
            this.imageLBLayes.Size = new System.Drawing.Size(171, 237);
            this.imageLBLayes.TabIndex = 7;
            this.imageLBLayes.SelectedIndexChanged += new System.EventHandler(this.imageLBLayes_SelectedIndexChanged);
            // 
            // panelPageRightT
            // 
            this.panelPageRightT.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelPageRightT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPageRightT.Controls.Add(this.label2);
            this.panelPageRightT.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPageRightT.Location = new System.Drawing.Point(0, 0);
            this.panelPageRightT.Name = "panelPageRightT";
            this.panelPageRightT.Size = new System.Drawing.Size(171, 25);
            this.panelPageRightT.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Latha", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(54, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 17);
            this.label2.TabIndex = 1;
            this.label2.Text = "Pages";
            // 
            // panelPageRightB
            // 
            this.panelPageRightB.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.panelPageRightB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelPageRightB.Controls.Add(this.buttonAddLayer);
            this.panelPageRightB.Controls.Add(this.buttonDeletePage);
            this.panelPageRightB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelPageRightB.Location = new System.Drawing.Point(0, 262);
            this.panelPageRightB.Name = "panelPageRightB";
            this.panelPageRightB.Size = new System.Drawing.Size(171, 27);
            this.panelPageRightB.TabIndex = 6;
            // 
            // buttonAddLayer
            // 
            this.buttonAddLayer.Dock = System.Windows.Forms.DockStyle.Left;
            this.buttonAddLayer.Image = ((System.Drawing.Image)(resources.GetObject("buttonAddLayer.Image")));
            this.buttonAddLayer.Location = new System.Drawing.Point(0, 0);
            this.buttonAddLayer.Name = "buttonAddLayer";
            this.buttonAddLayer.Size = new System.Drawing.Size(29, 25);
            this.buttonAddLayer.TabIndex = 3;
            this.buttonAddLayer.UseVisualStyleBackColor = true;
            this.buttonAddLayer.Click += new System.EventHandler(this.buttonAddLayer_Click);
            // 
            // buttonDeletePage
            // 
            this.buttonDeletePage.Dock = System.Windows.Forms.DockStyle.Right;
            this.buttonDeletePage.Image = ((System.Drawing.Image)(resources.GetObject("buttonDeletePage.Image")));
            this.buttonDeletePage.Location = new System.Drawing.Point(146, 0);
            this.buttonDeletePage.Name = "buttonDeletePage";
            this.buttonDeletePage.Size = new System.Drawing.Size(23, 25);
            this.buttonDeletePage.TabIndex = 2;
            this.buttonDeletePage.UseVisualStyleBackColor = true;
            this.buttonDeletePage.Click += new System.EventHandler(this.buttonDeletePage_Click);
            // 
            // frmToolBoxRight
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(177, 545);
            this.Controls.Add(this.panelRight);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Location = new System.Drawing.Point(1000, 50);
            this.MaximizeBox = false;
            this.Name = "frmToolBoxRight";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.panelRight.ResumeLayout(false);
            this.splitContainerRight.Panel1.ResumeLayout(false);
            this.splitContainerRight.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerRight)).EndInit();
            this.splitContainerRight.ResumeLayout(false);
            this.panelSkypeRightT.ResumeLayout(false);
            this.panelSkypeRightT.PerformLayout();
            this.panelSkypeRightB.ResumeLayout(false);
            this.panelSkypeRightB.PerformLayout();
            this.panelPageRightT.ResumeLayout(false);
            this.panelPageRightT.PerformLayout();
            this.panelPageRightB.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelRight;
        private System.Windows.Forms.SplitContainer splitContainerRight;
        private System.Windows.Forms.Panel panelSkypeRightT;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelSkypeRightB;
        private System.Windows.Forms.Button buttonAddSkypeUser;
        public ImageListBox imageLBLayes;
        private System.Windows.Forms.Panel panelPageRightT;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelPageRightB;
        private System.Windows.Forms.Button buttonAddLayer;
        private System.Windows.Forms.Button buttonDeletePage;
        public ImageListBox imageListBox1;
        public System.Windows.Forms.TextBox textBoxMessages;
        public System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button buttonSendMessage;
    }
}
