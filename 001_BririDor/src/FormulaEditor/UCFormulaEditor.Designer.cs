namespace FormulaEditor
{
    partial class UCFormulaEditor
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

        private void InitializeComponent()
        {
            this.btnWrite = new System.Windows.Forms.Button();
            this.rbSubscript = new System.Windows.Forms.RadioButton();
            this.rbSuperscript = new System.Windows.Forms.RadioButton();
            this.rbNormal = new System.Windows.Forms.RadioButton();
            this.btnUndo = new System.Windows.Forms.Button();
            this.checkInsert = new System.Windows.Forms.CheckBox();
            this.rbSuperSub = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // btnWrite
            // 
            this.btnWrite.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnWrite.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnWrite.Location = new System.Drawing.Point(443, 131);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(72, 27);
            this.btnWrite.TabIndex = 0;
            this.btnWrite.Text = "write";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // rbSubscript
            // 
            this.rbSubscript.AutoSize = true;
            this.rbSubscript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSubscript.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rbSubscript.Location = new System.Drawing.Point(9, 135);
            this.rbSubscript.Name = "rbSubscript";
            this.rbSubscript.Size = new System.Drawing.Size(78, 17);
            this.rbSubscript.TabIndex = 3;
            this.rbSubscript.Text = "Subscript";
            this.rbSubscript.UseVisualStyleBackColor = true;
            this.rbSubscript.CheckedChanged += new System.EventHandler(this.rbSubscript_CheckedChanged);
            // 
            // rbSuperscript
            // 
            this.rbSuperscript.AutoSize = true;
            this.rbSuperscript.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSuperscript.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rbSuperscript.Location = new System.Drawing.Point(97, 136);
            this.rbSuperscript.Name = "rbSuperscript";
            this.rbSuperscript.Size = new System.Drawing.Size(89, 17);
            this.rbSuperscript.TabIndex = 4;
            this.rbSuperscript.Text = "Superscript";
            this.rbSuperscript.UseVisualStyleBackColor = true;
            this.rbSuperscript.CheckedChanged += new System.EventHandler(this.rbSuperscript_CheckedChanged);
            // 
            // rbNormal
            // 
            this.rbNormal.AutoSize = true;
            this.rbNormal.Checked = true;
            this.rbNormal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbNormal.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rbNormal.Location = new System.Drawing.Point(202, 136);
            this.rbNormal.Name = "rbNormal";
            this.rbNormal.Size = new System.Drawing.Size(64, 17);
            this.rbNormal.TabIndex = 5;
            this.rbNormal.TabStop = true;
            this.rbNormal.Text = "Normal";
            this.rbNormal.UseVisualStyleBackColor = true;
            this.rbNormal.CheckedChanged += new System.EventHandler(this.rbNormal_CheckedChanged);
            // 
            // btnUndo
            // 
            this.btnUndo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUndo.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnUndo.Location = new System.Drawing.Point(359, 131);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(72, 27);
            this.btnUndo.TabIndex = 6;
            this.btnUndo.Text = "Undo";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // checkInsert
            // 
            this.checkInsert.AutoSize = true;
            this.checkInsert.Location = new System.Drawing.Point(478, 3);
            this.checkInsert.Name = "checkInsert";
            this.checkInsert.Size = new System.Drawing.Size(52, 17);
            this.checkInsert.TabIndex = 7;
            this.checkInsert.Text = "Insert";
            this.checkInsert.UseVisualStyleBackColor = true;
            this.checkInsert.Visible = false;
            // 
            // rbSuperSub
            // 
            this.rbSuperSub.AutoSize = true;
            this.rbSuperSub.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbSuperSub.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rbSuperSub.Location = new System.Drawing.Point(269, 136);
            this.rbSuperSub.Name = "rbSuperSub";
            this.rbSuperSub.Size = new System.Drawing.Size(84, 17);
            this.rbSuperSub.TabIndex = 8;
            this.rbSuperSub.Text = "Super-Sub";
            this.rbSuperSub.UseVisualStyleBackColor = true;
            this.rbSuperSub.Visible = false;
            this.rbSuperSub.CheckedChanged += new System.EventHandler(this.rbSuperSub_CheckedChanged);
            // 
            // UCFormulaEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.rbSuperSub);
            this.Controls.Add(this.checkInsert);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.rbNormal);
            this.Controls.Add(this.rbSuperscript);
            this.Controls.Add(this.rbSubscript);
            this.Controls.Add(this.btnWrite);
            this.Name = "UCFormulaEditor";
            this.Size = new System.Drawing.Size(529, 176);
            this.Load += new System.EventHandler(this.UCFormulaEditor_Load);
            this.LocationChanged += new System.EventHandler(this.UCFormulaEditor_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.UCFormulaEditor_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.UCFormulaEditor_DragDrop);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnWrite;
        private System.Windows.Forms.RadioButton rbSubscript;
        private System.Windows.Forms.RadioButton rbSuperscript;
        private System.Windows.Forms.RadioButton rbNormal;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.CheckBox checkInsert;
        private System.Windows.Forms.RadioButton rbSuperSub;
    }
}
