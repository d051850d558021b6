namespace BririDor.MELSATEC
{
    partial class ucCounting
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucCounting));
            this.pnNumber1 = new System.Windows.Forms.Panel();
            this.pnNumber2 = new System.Windows.Forms.Panel();
            this.rbOne = new System.Windows.Forms.RadioButton();
            this.rbtwo = new System.Windows.Forms.RadioButton();
            this.lblCounting = new System.Windows.Forms.Label();
            this.picCounting = new System.Windows.Forms.PictureBox();
            this.btnCount = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTextBox1 = new System.Windows.Forms.TextBox();
            this.picCheckAnswer = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblCounting1 = new System.Windows.Forms.Label();
            this.picCounting1 = new System.Windows.Forms.PictureBox();
            this.lblCounting2 = new System.Windows.Forms.Label();
            this.picCounting2 = new System.Windows.Forms.PictureBox();
            this.lblCounting3 = new System.Windows.Forms.Label();
            this.picCounting3 = new System.Windows.Forms.PictureBox();
            this.lblCounting4 = new System.Windows.Forms.Label();
            this.picCounting4 = new System.Windows.Forms.PictureBox();
            this.lblCounting9 = new System.Windows.Forms.Label();
            this.picCounting9 = new System.Windows.Forms.PictureBox();
            this.lblCounting8 = new System.Windows.Forms.Label();
            this.picCounting8 = new System.Windows.Forms.PictureBox();
            this.lblCounting7 = new System.Windows.Forms.Label();
            this.picCounting7 = new System.Windows.Forms.PictureBox();
            this.lblCounting6 = new System.Windows.Forms.Label();
            this.picCounting6 = new System.Windows.Forms.PictureBox();
            this.lblCounting5 = new System.Windows.Forms.Label();
            this.picCounting5 = new System.Windows.Forms.PictureBox();
            this.picCounting10 = new System.Windows.Forms.PictureBox();
            this.lblCounting10 = new System.Windows.Forms.Label();
            this.pnNumerator = new System.Windows.Forms.Panel();
            this.lblCount = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckAnswer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting10)).BeginInit();
            this.SuspendLayout();
            // 
            // pnNumber1
            // 
            this.pnNumber1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnNumber1.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnNumber1.Location = new System.Drawing.Point(69, 100);
            this.pnNumber1.Name = "pnNumber1";
            this.pnNumber1.Size = new System.Drawing.Size(143, 111);
            this.pnNumber1.TabIndex = 0;
            this.pnNumber1.Paint += new System.Windows.Forms.PaintEventHandler(this.pnNumber1_Paint);
            // 
            // pnNumber2
            // 
            this.pnNumber2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pnNumber2.Location = new System.Drawing.Point(292, 100);
            this.pnNumber2.Name = "pnNumber2";
            this.pnNumber2.Size = new System.Drawing.Size(143, 111);
            this.pnNumber2.TabIndex = 1;
            this.pnNumber2.Paint += new System.Windows.Forms.PaintEventHandler(this.pnNumber2_Paint);
            // 
            // rbOne
            // 
            this.rbOne.AutoSize = true;
            this.rbOne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbOne.Location = new System.Drawing.Point(94, 217);
            this.rbOne.Name = "rbOne";
            this.rbOne.Size = new System.Drawing.Size(92, 20);
            this.rbOne.TabIndex = 2;
            this.rbOne.TabStop = true;
            this.rbOne.Text = "Number 1";
            this.rbOne.UseVisualStyleBackColor = true;
            this.rbOne.CheckedChanged += new System.EventHandler(this.rbOne_CheckedChanged);
            // 
            // rbtwo
            // 
            this.rbtwo.AutoSize = true;
            this.rbtwo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbtwo.Location = new System.Drawing.Point(306, 217);
            this.rbtwo.Name = "rbtwo";
            this.rbtwo.Size = new System.Drawing.Size(92, 20);
            this.rbtwo.TabIndex = 3;
            this.rbtwo.TabStop = true;
            this.rbtwo.Text = "Number 2";
            this.rbtwo.UseVisualStyleBackColor = true;
            this.rbtwo.CheckedChanged += new System.EventHandler(this.rbtwo_CheckedChanged);
            // 
            // lblCounting
            // 
            this.lblCounting.AutoSize = true;
            this.lblCounting.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting.Location = new System.Drawing.Point(34, 403);
            this.lblCounting.Name = "lblCounting";
            this.lblCounting.Size = new System.Drawing.Size(0, 25);
            this.lblCounting.TabIndex = 1;
            // 
            // picCounting
            // 
            this.picCounting.Location = new System.Drawing.Point(12, 336);
            this.picCounting.Name = "picCounting";
            this.picCounting.Size = new System.Drawing.Size(78, 78);
            this.picCounting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting.TabIndex = 0;
            this.picCounting.TabStop = false;
            // 
            // btnCount
            // 
            this.btnCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCount.Location = new System.Drawing.Point(12, 254);
            this.btnCount.Name = "btnCount";
            this.btnCount.Size = new System.Drawing.Size(174, 64);
            this.btnCount.TabIndex = 5;
            this.btnCount.Text = "Let us Count ";
            this.btnCount.UseVisualStyleBackColor = true;
            this.btnCount.Click += new System.EventHandler(this.btnCount_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(224, 147);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 55);
            this.label1.TabIndex = 6;
            this.label1.Text = "+";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(67, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(293, 24);
            this.label2.TabIndex = 7;
            this.label2.Text = "Select Big Number  and Count";
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMsg.ForeColor = System.Drawing.Color.White;
            this.lblMsg.Location = new System.Drawing.Point(784, 169);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(49, 24);
            this.lblMsg.TabIndex = 8;
            this.lblMsg.Text = "msg";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 36F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(457, 156);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 55);
            this.label3.TabIndex = 9;
            this.label3.Text = "=";
            // 
            // txtTextBox1
            // 
            this.txtTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTextBox1.Location = new System.Drawing.Point(513, 170);
            this.txtTextBox1.Name = "txtTextBox1";
            this.txtTextBox1.Size = new System.Drawing.Size(124, 26);
            this.txtTextBox1.TabIndex = 10;
            this.txtTextBox1.TextChanged += new System.EventHandler(this.txtTextBox1_TextChanged);
            // 
            // picCheckAnswer
            // 
            this.picCheckAnswer.Location = new System.Drawing.Point(643, 100);
            this.picCheckAnswer.Name = "picCheckAnswer";
            this.picCheckAnswer.Size = new System.Drawing.Size(135, 122);
            this.picCheckAnswer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCheckAnswer.TabIndex = 11;
            this.picCheckAnswer.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Image = ((System.Drawing.Image)(resources.GetObject("btnClose.Image")));
            this.btnClose.Location = new System.Drawing.Point(962, 521);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(44, 47);
            this.btnClose.TabIndex = 37;
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(15, 443);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(17, 24);
            this.lblDescription.TabIndex = 38;
            this.lblDescription.Text = "-";
            // 
            // lblCounting1
            // 
            this.lblCounting1.AutoSize = true;
            this.lblCounting1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting1.Location = new System.Drawing.Point(113, 403);
            this.lblCounting1.Name = "lblCounting1";
            this.lblCounting1.Size = new System.Drawing.Size(0, 25);
            this.lblCounting1.TabIndex = 40;
            // 
            // picCounting1
            // 
            this.picCounting1.Location = new System.Drawing.Point(91, 336);
            this.picCounting1.Name = "picCounting1";
            this.picCounting1.Size = new System.Drawing.Size(78, 78);
            this.picCounting1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting1.TabIndex = 39;
            this.picCounting1.TabStop = false;
            // 
            // lblCounting2
            // 
            this.lblCounting2.AutoSize = true;
            this.lblCounting2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting2.Location = new System.Drawing.Point(192, 403);
            this.lblCounting2.Name = "lblCounting2";
            this.lblCounting2.Size = new System.Drawing.Size(0, 25);
            this.lblCounting2.TabIndex = 42;
            // 
            // picCounting2
            // 
            this.picCounting2.Location = new System.Drawing.Point(170, 336);
            this.picCounting2.Name = "picCounting2";
            this.picCounting2.Size = new System.Drawing.Size(78, 78);
            this.picCounting2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting2.TabIndex = 41;
            this.picCounting2.TabStop = false;
            // 
            // lblCounting3
            // 
            this.lblCounting3.AutoSize = true;
            this.lblCounting3.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting3.Location = new System.Drawing.Point(271, 403);
            this.lblCounting3.Name = "lblCounting3";
            this.lblCounting3.Size = new System.Drawing.Size(0, 25);
            this.lblCounting3.TabIndex = 44;
            // 
            // picCounting3
            // 
            this.picCounting3.Location = new System.Drawing.Point(249, 336);
            this.picCounting3.Name = "picCounting3";
            this.picCounting3.Size = new System.Drawing.Size(78, 78);
            this.picCounting3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting3.TabIndex = 43;
            this.picCounting3.TabStop = false;
            // 
            // lblCounting4
            // 
            this.lblCounting4.AutoSize = true;
            this.lblCounting4.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting4.Location = new System.Drawing.Point(350, 403);
            this.lblCounting4.Name = "lblCounting4";
            this.lblCounting4.Size = new System.Drawing.Size(0, 25);
            this.lblCounting4.TabIndex = 46;
            // 
            // picCounting4
            // 
            this.picCounting4.Location = new System.Drawing.Point(328, 336);
            this.picCounting4.Name = "picCounting4";
            this.picCounting4.Size = new System.Drawing.Size(78, 78);
            this.picCounting4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting4.TabIndex = 45;
            this.picCounting4.TabStop = false;
            // 
            // lblCounting9
            // 
            this.lblCounting9.AutoSize = true;
            this.lblCounting9.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting9.Location = new System.Drawing.Point(750, 403);
            this.lblCounting9.Name = "lblCounting9";
            this.lblCounting9.Size = new System.Drawing.Size(0, 25);
            this.lblCounting9.TabIndex = 56;
            // 
            // picCounting9
            // 
            this.picCounting9.Location = new System.Drawing.Point(728, 336);
            this.picCounting9.Name = "picCounting9";
            this.picCounting9.Size = new System.Drawing.Size(78, 78);
            this.picCounting9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting9.TabIndex = 55;
            this.picCounting9.TabStop = false;
            // 
            // lblCounting8
            // 
            this.lblCounting8.AutoSize = true;
            this.lblCounting8.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting8.Location = new System.Drawing.Point(671, 403);
            this.lblCounting8.Name = "lblCounting8";
            this.lblCounting8.Size = new System.Drawing.Size(0, 25);
            this.lblCounting8.TabIndex = 54;
            // 
            // picCounting8
            // 
            this.picCounting8.Location = new System.Drawing.Point(649, 336);
            this.picCounting8.Name = "picCounting8";
            this.picCounting8.Size = new System.Drawing.Size(78, 78);
            this.picCounting8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting8.TabIndex = 53;
            this.picCounting8.TabStop = false;
            // 
            // lblCounting7
            // 
            this.lblCounting7.AutoSize = true;
            this.lblCounting7.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting7.Location = new System.Drawing.Point(592, 403);
            this.lblCounting7.Name = "lblCounting7";
            this.lblCounting7.Size = new System.Drawing.Size(0, 25);
            this.lblCounting7.TabIndex = 52;
            // 
            // picCounting7
            // 
            this.picCounting7.Location = new System.Drawing.Point(570, 336);
            this.picCounting7.Name = "picCounting7";
            this.picCounting7.Size = new System.Drawing.Size(78, 78);
            this.picCounting7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting7.TabIndex = 51;
            this.picCounting7.TabStop = false;
            // 
            // lblCounting6
            // 
            this.lblCounting6.AutoSize = true;
            this.lblCounting6.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting6.Location = new System.Drawing.Point(513, 403);
            this.lblCounting6.Name = "lblCounting6";
            this.lblCounting6.Size = new System.Drawing.Size(0, 25);
            this.lblCounting6.TabIndex = 50;
            // 
            // picCounting6
            // 
            this.picCounting6.Location = new System.Drawing.Point(491, 336);
            this.picCounting6.Name = "picCounting6";
            this.picCounting6.Size = new System.Drawing.Size(78, 78);
            this.picCounting6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting6.TabIndex = 49;
            this.picCounting6.TabStop = false;
            // 
            // lblCounting5
            // 
            this.lblCounting5.AutoSize = true;
            this.lblCounting5.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting5.Location = new System.Drawing.Point(434, 403);
            this.lblCounting5.Name = "lblCounting5";
            this.lblCounting5.Size = new System.Drawing.Size(0, 25);
            this.lblCounting5.TabIndex = 48;
            // 
            // picCounting5
            // 
            this.picCounting5.Location = new System.Drawing.Point(412, 336);
            this.picCounting5.Name = "picCounting5";
            this.picCounting5.Size = new System.Drawing.Size(78, 78);
            this.picCounting5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting5.TabIndex = 47;
            this.picCounting5.TabStop = false;
            // 
            // picCounting10
            // 
            this.picCounting10.Location = new System.Drawing.Point(807, 336);
            this.picCounting10.Name = "picCounting10";
            this.picCounting10.Size = new System.Drawing.Size(78, 78);
            this.picCounting10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picCounting10.TabIndex = 57;
            this.picCounting10.TabStop = false;
            // 
            // lblCounting10
            // 
            this.lblCounting10.AutoSize = true;
            this.lblCounting10.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCounting10.Location = new System.Drawing.Point(833, 403);
            this.lblCounting10.Name = "lblCounting10";
            this.lblCounting10.Size = new System.Drawing.Size(0, 25);
            this.lblCounting10.TabIndex = 58;
            // 
            // pnNumerator
            // 
            this.pnNumerator.BackColor = System.Drawing.Color.Silver;
            this.pnNumerator.Location = new System.Drawing.Point(582, 431);
            this.pnNumerator.Name = "pnNumerator";
            this.pnNumerator.Size = new System.Drawing.Size(303, 127);
            this.pnNumerator.TabIndex = 59;
            this.pnNumerator.Visible = false;
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCount.ForeColor = System.Drawing.Color.White;
            this.lblCount.Location = new System.Drawing.Point(213, 271);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(2, 31);
            this.lblCount.TabIndex = 60;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(257, 263);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(103, 40);
            this.btnSubmit.TabIndex = 61;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // ucCounting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.lblCount);
            this.Controls.Add(this.pnNumerator);
            this.Controls.Add(this.lblCounting10);
            this.Controls.Add(this.picCounting10);
            this.Controls.Add(this.lblCounting9);
            this.Controls.Add(this.picCounting9);
            this.Controls.Add(this.lblCounting8);
            this.Controls.Add(this.picCounting8);
            this.Controls.Add(this.lblCounting7);
            this.Controls.Add(this.picCounting7);
            this.Controls.Add(this.lblCounting6);
            this.Controls.Add(this.picCounting6);
            this.Controls.Add(this.lblCounting5);
            this.Controls.Add(this.picCounting5);
            this.Controls.Add(this.lblCounting4);
            this.Controls.Add(this.picCounting4);
            this.Controls.Add(this.lblCounting3);
            this.Controls.Add(this.picCounting3);
            this.Controls.Add(this.lblCounting2);
            this.Controls.Add(this.picCounting2);
            this.Controls.Add(this.lblCounting1);
            this.Controls.Add(this.picCounting1);
            this.Controls.Add(this.lblCounting);
            this.Controls.Add(this.picCounting);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.picCheckAnswer);
            this.Controls.Add(this.txtTextBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCount);
            this.Controls.Add(this.rbtwo);
            this.Controls.Add(this.rbOne);
            this.Controls.Add(this.pnNumber2);
            this.Controls.Add(this.pnNumber1);
            this.Name = "ucCounting";
            this.Size = new System.Drawing.Size(1009, 566);
            this.Load += new System.EventHandler(this.ucCounting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picCounting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCheckAnswer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picCounting10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnNumber1;
        private System.Windows.Forms.Panel pnNumber2;
        private System.Windows.Forms.RadioButton rbOne;
        private System.Windows.Forms.RadioButton rbtwo;
        private System.Windows.Forms.Button btnCount;
        private System.Windows.Forms.Label lblCounting;
        private System.Windows.Forms.PictureBox picCounting;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTextBox1;
        private System.Windows.Forms.PictureBox picCheckAnswer;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.Label lblCounting1;
        private System.Windows.Forms.PictureBox picCounting1;
        private System.Windows.Forms.Label lblCounting2;
        private System.Windows.Forms.PictureBox picCounting2;
        private System.Windows.Forms.Label lblCounting3;
        private System.Windows.Forms.PictureBox picCounting3;
        private System.Windows.Forms.Label lblCounting4;
        private System.Windows.Forms.PictureBox picCounting4;
        private System.Windows.Forms.Label lblCounting9;
        private System.Windows.Forms.PictureBox picCounting9;
        private System.Windows.Forms.Label lblCounting8;
        private System.Windows.Forms.PictureBox picCounting8;
        private System.Windows.Forms.Label lblCounting7;
        private System.Windows.Forms.PictureBox picCounting7;
        private System.Windows.Forms.Label lblCounting6;
        private System.Windows.Forms.PictureBox picCounting6;
        private System.Windows.Forms.Label lblCounting5;
        private System.Windows.Forms.PictureBox picCounting5;
        private System.Windows.Forms.PictureBox picCounting10;
        private System.Windows.Forms.Label lblCounting10;
        private System.Windows.Forms.Panel pnNumerator;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Button btnSubmit;
    }
}
