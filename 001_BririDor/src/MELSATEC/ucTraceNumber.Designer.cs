namespace BririDor.MELSATEC {
    partial class ucTraceNumber {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.pnNumber1 = new System.Windows.Forms.Panel();
            this.pnNumber2 = new System.Windows.Forms.Panel();
            this.pnNumber3 = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // pnNumber1
            // 
            this.pnNumber1.BackColor = System.Drawing.Color.White;
            this.pnNumber1.Location = new System.Drawing.Point(16, 25);
            this.pnNumber1.Name = "pnNumber1";
            this.pnNumber1.Size = new System.Drawing.Size(84, 110);
            this.pnNumber1.TabIndex = 31;
            // 
            // pnNumber2
            // 
            this.pnNumber2.BackColor = System.Drawing.Color.White;
            this.pnNumber2.Location = new System.Drawing.Point(110, 25);
            this.pnNumber2.Name = "pnNumber2";
            this.pnNumber2.Size = new System.Drawing.Size(84, 110);
            this.pnNumber2.TabIndex = 32;
            // 
            // pnNumber3
            // 
            this.pnNumber3.BackColor = System.Drawing.Color.White;
            this.pnNumber3.Location = new System.Drawing.Point(203, 24);
            this.pnNumber3.Name = "pnNumber3";
            this.pnNumber3.Size = new System.Drawing.Size(84, 110);
            this.pnNumber3.TabIndex = 33;
            // 
            // ucTraceNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnNumber3);
            this.Controls.Add(this.pnNumber2);
            this.Controls.Add(this.pnNumber1);
            this.Name = "ucTraceNumber";
            this.Size = new System.Drawing.Size(303, 140);
            this.Load += new System.EventHandler(this.ucTraceNumber_Load);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel pnNumber1;
        private System.Windows.Forms.Panel pnNumber2;
        private System.Windows.Forms.Panel pnNumber3;
    }
}
