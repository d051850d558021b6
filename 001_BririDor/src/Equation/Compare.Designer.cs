namespace BririDor.Equation
{
    partial class Compare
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn61 = new System.Windows.Forms.Button();
            this.btn60 = new System.Windows.Forms.Button();
            this.btn62 = new System.Windows.Forms.Button();
            this.btn163 = new System.Windows.Forms.Button();
            this.btn179 = new System.Windows.Forms.Button();
            this.btn185 = new System.Windows.Forms.Button();
            this.btn204 = new System.Windows.Forms.Button();
            this.btn203 = new System.Windows.Forms.Button();
            this.btn202 = new System.Windows.Forms.Button();
            this.btn201 = new System.Windows.Forms.Button();
            this.btn200 = new System.Windows.Forms.Button();
            this.btn199 = new System.Windows.Forms.Button();
            this.btn207 = new System.Windows.Forms.Button();
            this.btn206 = new System.Windows.Forms.Button();
            this.btn205 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn61
            // 
            this.btn61.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn61.Location = new System.Drawing.Point(3, 3);
            this.btn61.Name = "btn61";
            this.btn61.Size = new System.Drawing.Size(34, 30);
            this.btn61.TabIndex = 0;
            this.btn61.Text = "button1";
            this.btn61.UseVisualStyleBackColor = true;
            this.btn61.Click += new System.EventHandler(this.btn61_Click);
            // 
            // btn60
            // 
            this.btn60.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn60.Location = new System.Drawing.Point(49, 3);
            this.btn60.Name = "btn60";
            this.btn60.Size = new System.Drawing.Size(34, 30);
            this.btn60.TabIndex = 1;
            this.btn60.Text = "button1";
            this.btn60.UseVisualStyleBackColor = true;
            this.btn60.Click += new System.EventHandler(this.btn60_Click);
            // 
            // btn62
            // 
            this.btn62.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn62.Location = new System.Drawing.Point(95, 3);
            this.btn62.Name = "btn62";
            this.btn62.Size = new System.Drawing.Size(34, 30);
            this.btn62.TabIndex = 2;
            this.btn62.Text = "button1";
            this.btn62.UseVisualStyleBackColor = true;
            this.btn62.Click += new System.EventHandler(this.btn62_Click);
            // 
            // btn163
            // 
            this.btn163.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn163.Location = new System.Drawing.Point(3, 39);
            this.btn163.Name = "btn163";
            this.btn163.Size = new System.Drawing.Size(34, 30);
            this.btn163.TabIndex = 3;
            this.btn163.Text = "button1";
            this.btn163.UseVisualStyleBackColor = true;
            this.btn163.Click += new System.EventHandler(this.btn163_Click);
            // 
            // btn179
            // 
            this.btn179.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn179.Location = new System.Drawing.Point(49, 39);
            this.btn179.Name = "btn179";
            this.btn179.Size = new System.Drawing.Size(34, 30);
            this.btn179.TabIndex = 4;
            this.btn179.Text = "button1";
            this.btn179.UseVisualStyleBackColor = true;
            this.btn179.Click += new System.EventHandler(this.btn179_Click);
            // 
            // btn185
            // 
            this.btn185.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn185.Location = new System.Drawing.Point(95, 39);
            this.btn185.Name = "btn185";
            this.btn185.Size = new System.Drawing.Size(34, 30);
            this.btn185.TabIndex = 5;
            this.btn185.Text = "button1";
            this.btn185.UseVisualStyleBackColor = true;
            this.btn185.Click += new System.EventHandler(this.btn185_Click);
            // 
            // btn204
            // 
            this.btn204.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn204.Location = new System.Drawing.Point(95, 108);
            this.btn204.Name = "btn204";
            this.btn204.Size = new System.Drawing.Size(34, 30);
            this.btn204.TabIndex = 11;
            this.btn204.Text = "button1";
            this.btn204.UseVisualStyleBackColor = true;
            this.btn204.Click += new System.EventHandler(this.btn204_Click);
            // 
            // btn203
            // 
            this.btn203.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn203.Location = new System.Drawing.Point(49, 107);
            this.btn203.Name = "btn203";
            this.btn203.Size = new System.Drawing.Size(34, 30);
            this.btn203.TabIndex = 10;
            this.btn203.Text = "button1";
            this.btn203.UseVisualStyleBackColor = true;
            this.btn203.Click += new System.EventHandler(this.btn203_Click);
            // 
            // btn202
            // 
            this.btn202.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn202.Location = new System.Drawing.Point(3, 107);
            this.btn202.Name = "btn202";
            this.btn202.Size = new System.Drawing.Size(34, 30);
            this.btn202.TabIndex = 9;
            this.btn202.Text = "button1";
            this.btn202.UseVisualStyleBackColor = true;
            this.btn202.Click += new System.EventHandler(this.btn202_Click);
            // 
            // btn201
            // 
            this.btn201.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn201.Location = new System.Drawing.Point(95, 74);
            this.btn201.Name = "btn201";
            this.btn201.Size = new System.Drawing.Size(34, 30);
            this.btn201.TabIndex = 8;
            this.btn201.Text = "button1";
            this.btn201.UseVisualStyleBackColor = true;
            this.btn201.Click += new System.EventHandler(this.btn201_Click);
            // 
            // btn200
            // 
            this.btn200.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn200.Location = new System.Drawing.Point(49, 74);
            this.btn200.Name = "btn200";
            this.btn200.Size = new System.Drawing.Size(34, 30);
            this.btn200.TabIndex = 7;
            this.btn200.Text = "button1";
            this.btn200.UseVisualStyleBackColor = true;
            this.btn200.Click += new System.EventHandler(this.btn200_Click);
            // 
            // btn199
            // 
            this.btn199.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn199.Location = new System.Drawing.Point(3, 74);
            this.btn199.Name = "btn199";
            this.btn199.Size = new System.Drawing.Size(34, 30);
            this.btn199.TabIndex = 6;
            this.btn199.Text = "button1";
            this.btn199.UseVisualStyleBackColor = true;
            this.btn199.Click += new System.EventHandler(this.btn199_Click);
            // 
            // btn207
            // 
            this.btn207.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn207.Location = new System.Drawing.Point(95, 144);
            this.btn207.Name = "btn207";
            this.btn207.Size = new System.Drawing.Size(34, 30);
            this.btn207.TabIndex = 14;
            this.btn207.Text = "button1";
            this.btn207.UseVisualStyleBackColor = true;
            this.btn207.Click += new System.EventHandler(this.btn207_Click);
            // 
            // btn206
            // 
            this.btn206.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn206.Location = new System.Drawing.Point(49, 144);
            this.btn206.Name = "btn206";
            this.btn206.Size = new System.Drawing.Size(34, 30);
            this.btn206.TabIndex = 13;
            this.btn206.Text = "button1";
            this.btn206.UseVisualStyleBackColor = true;
            this.btn206.Click += new System.EventHandler(this.btn206_Click);
            // 
            // btn205
            // 
            this.btn205.Font = new System.Drawing.Font("Symbol", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn205.Location = new System.Drawing.Point(3, 144);
            this.btn205.Name = "btn205";
            this.btn205.Size = new System.Drawing.Size(34, 30);
            this.btn205.TabIndex = 12;
            this.btn205.Text = "button1";
            this.btn205.UseVisualStyleBackColor = true;
            this.btn205.Click += new System.EventHandler(this.btn205_Click);
            // 
            // Compare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn207);
            this.Controls.Add(this.btn206);
            this.Controls.Add(this.btn205);
            this.Controls.Add(this.btn204);
            this.Controls.Add(this.btn203);
            this.Controls.Add(this.btn202);
            this.Controls.Add(this.btn201);
            this.Controls.Add(this.btn200);
            this.Controls.Add(this.btn199);
            this.Controls.Add(this.btn185);
            this.Controls.Add(this.btn179);
            this.Controls.Add(this.btn163);
            this.Controls.Add(this.btn62);
            this.Controls.Add(this.btn60);
            this.Controls.Add(this.btn61);
            this.Name = "Compare";
            this.Size = new System.Drawing.Size(147, 193);
            this.Load += new System.EventHandler(this.Compare_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn61;
        private System.Windows.Forms.Button btn60;
        private System.Windows.Forms.Button btn62;
        private System.Windows.Forms.Button btn163;
        private System.Windows.Forms.Button btn179;
        private System.Windows.Forms.Button btn185;
        private System.Windows.Forms.Button btn204;
        private System.Windows.Forms.Button btn203;
        private System.Windows.Forms.Button btn202;
        private System.Windows.Forms.Button btn201;
        private System.Windows.Forms.Button btn200;
        private System.Windows.Forms.Button btn199;
        private System.Windows.Forms.Button btn207;
        private System.Windows.Forms.Button btn206;
        private System.Windows.Forms.Button btn205;
    }
}
