namespace BririDor.Equation
{
    partial class Operators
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
            this.btn43 = new System.Windows.Forms.Button();
            this.btn42 = new System.Windows.Forms.Button();
            this.btn47 = new System.Windows.Forms.Button();
            this.btn45 = new System.Windows.Forms.Button();
            this.btn37 = new System.Windows.Forms.Button();
            this.btn177 = new System.Windows.Forms.Button();
            this.btn81 = new System.Windows.Forms.Button();
            this.btn185 = new System.Windows.Forms.Button();
            this.btn187 = new System.Windows.Forms.Button();
            this.btn198 = new System.Windows.Forms.Button();
            this.btn197 = new System.Windows.Forms.Button();
            this.btn196 = new System.Windows.Forms.Button();
            this.btn191 = new System.Windows.Forms.Button();
            this.btn183 = new System.Windows.Forms.Button();
            this.btn126 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btn43
            // 
            this.btn43.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn43.Location = new System.Drawing.Point(3, 3);
            this.btn43.Name = "btn43";
            this.btn43.Size = new System.Drawing.Size(34, 30);
            this.btn43.TabIndex = 0;
            this.btn43.Text = "button1";
            this.btn43.UseVisualStyleBackColor = true;
            this.btn43.Click += new System.EventHandler(this.btn43_Click);
            // 
            // btn42
            // 
            this.btn42.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn42.Location = new System.Drawing.Point(47, 3);
            this.btn42.Name = "btn42";
            this.btn42.Size = new System.Drawing.Size(34, 30);
            this.btn42.TabIndex = 1;
            this.btn42.Text = "button1";
            this.btn42.UseVisualStyleBackColor = true;
            this.btn42.Click += new System.EventHandler(this.btn42_Click);
            // 
            // btn47
            // 
            this.btn47.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn47.Location = new System.Drawing.Point(93, 3);
            this.btn47.Name = "btn47";
            this.btn47.Size = new System.Drawing.Size(34, 30);
            this.btn47.TabIndex = 2;
            this.btn47.Text = "button1";
            this.btn47.UseVisualStyleBackColor = true;
            this.btn47.Click += new System.EventHandler(this.btn47_Click);
            // 
            // btn45
            // 
            this.btn45.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn45.Location = new System.Drawing.Point(3, 36);
            this.btn45.Name = "btn45";
            this.btn45.Size = new System.Drawing.Size(34, 30);
            this.btn45.TabIndex = 3;
            this.btn45.Text = "button1";
            this.btn45.UseVisualStyleBackColor = true;
            this.btn45.Click += new System.EventHandler(this.btn45_Click);
            // 
            // btn37
            // 
            this.btn37.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn37.Location = new System.Drawing.Point(47, 35);
            this.btn37.Name = "btn37";
            this.btn37.Size = new System.Drawing.Size(34, 30);
            this.btn37.TabIndex = 4;
            this.btn37.Text = "button1";
            this.btn37.UseVisualStyleBackColor = true;
            this.btn37.Click += new System.EventHandler(this.btn37_Click);
            // 
            // btn177
            // 
            this.btn177.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn177.Location = new System.Drawing.Point(93, 34);
            this.btn177.Name = "btn177";
            this.btn177.Size = new System.Drawing.Size(34, 30);
            this.btn177.TabIndex = 5;
            this.btn177.Text = "button1";
            this.btn177.UseVisualStyleBackColor = true;
            this.btn177.Click += new System.EventHandler(this.btn177_Click);
            // 
            // btn81
            // 
            this.btn81.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn81.Location = new System.Drawing.Point(93, 101);
            this.btn81.Name = "btn81";
            this.btn81.Size = new System.Drawing.Size(34, 30);
            this.btn81.TabIndex = 11;
            this.btn81.Text = "button1";
            this.btn81.UseVisualStyleBackColor = true;
            this.btn81.Click += new System.EventHandler(this.btn81_Click);
            // 
            // btn185
            // 
            this.btn185.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn185.Location = new System.Drawing.Point(47, 102);
            this.btn185.Name = "btn185";
            this.btn185.Size = new System.Drawing.Size(34, 30);
            this.btn185.TabIndex = 10;
            this.btn185.Text = "button1";
            this.btn185.UseVisualStyleBackColor = true;
            this.btn185.Click += new System.EventHandler(this.btn185_Click);
            // 
            // btn187
            // 
            this.btn187.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn187.Location = new System.Drawing.Point(3, 103);
            this.btn187.Name = "btn187";
            this.btn187.Size = new System.Drawing.Size(34, 30);
            this.btn187.TabIndex = 9;
            this.btn187.Text = "button1";
            this.btn187.UseVisualStyleBackColor = true;
            this.btn187.Click += new System.EventHandler(this.btn187_Click);
            // 
            // btn198
            // 
            this.btn198.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn198.Location = new System.Drawing.Point(93, 67);
            this.btn198.Name = "btn198";
            this.btn198.Size = new System.Drawing.Size(34, 30);
            this.btn198.TabIndex = 8;
            this.btn198.Text = "button1";
            this.btn198.UseVisualStyleBackColor = true;
            this.btn198.Click += new System.EventHandler(this.btn198_Click);
            // 
            // btn197
            // 
            this.btn197.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn197.Location = new System.Drawing.Point(47, 68);
            this.btn197.Name = "btn197";
            this.btn197.Size = new System.Drawing.Size(34, 30);
            this.btn197.TabIndex = 7;
            this.btn197.Text = "button1";
            this.btn197.UseVisualStyleBackColor = true;
            this.btn197.Click += new System.EventHandler(this.btn197_Click);
            // 
            // btn196
            // 
            this.btn196.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn196.Location = new System.Drawing.Point(3, 69);
            this.btn196.Name = "btn196";
            this.btn196.Size = new System.Drawing.Size(34, 30);
            this.btn196.TabIndex = 6;
            this.btn196.Text = "button1";
            this.btn196.UseVisualStyleBackColor = true;
            this.btn196.Click += new System.EventHandler(this.btn196_Click);
            // 
            // btn191
            // 
            this.btn191.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn191.Location = new System.Drawing.Point(93, 134);
            this.btn191.Name = "btn191";
            this.btn191.Size = new System.Drawing.Size(34, 30);
            this.btn191.TabIndex = 14;
            this.btn191.Text = "button7";
            this.btn191.UseVisualStyleBackColor = true;
            this.btn191.Click += new System.EventHandler(this.btn191_Click);
            // 
            // btn183
            // 
            this.btn183.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn183.Location = new System.Drawing.Point(47, 135);
            this.btn183.Name = "btn183";
            this.btn183.Size = new System.Drawing.Size(34, 30);
            this.btn183.TabIndex = 13;
            this.btn183.Text = "button1";
            this.btn183.UseVisualStyleBackColor = true;
            this.btn183.Click += new System.EventHandler(this.btn183_Click);
            // 
            // btn126
            // 
            this.btn126.Font = new System.Drawing.Font("Symbol", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.btn126.Location = new System.Drawing.Point(3, 135);
            this.btn126.Name = "btn126";
            this.btn126.Size = new System.Drawing.Size(34, 30);
            this.btn126.TabIndex = 12;
            this.btn126.Text = "button1";
            this.btn126.UseVisualStyleBackColor = true;
            this.btn126.Click += new System.EventHandler(this.btn126_Click);
            // 
            // Operators
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btn191);
            this.Controls.Add(this.btn183);
            this.Controls.Add(this.btn126);
            this.Controls.Add(this.btn81);
            this.Controls.Add(this.btn185);
            this.Controls.Add(this.btn187);
            this.Controls.Add(this.btn198);
            this.Controls.Add(this.btn197);
            this.Controls.Add(this.btn196);
            this.Controls.Add(this.btn177);
            this.Controls.Add(this.btn37);
            this.Controls.Add(this.btn45);
            this.Controls.Add(this.btn47);
            this.Controls.Add(this.btn42);
            this.Controls.Add(this.btn43);
            this.Name = "Operators";
            this.Size = new System.Drawing.Size(147, 202);
            this.Load += new System.EventHandler(this.Operators_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn43;
        private System.Windows.Forms.Button btn42;
        private System.Windows.Forms.Button btn47;
        private System.Windows.Forms.Button btn45;
        private System.Windows.Forms.Button btn37;
        private System.Windows.Forms.Button btn177;
        private System.Windows.Forms.Button btn81;
        private System.Windows.Forms.Button btn185;
        private System.Windows.Forms.Button btn187;
        private System.Windows.Forms.Button btn198;
        private System.Windows.Forms.Button btn197;
        private System.Windows.Forms.Button btn196;
        private System.Windows.Forms.Button btn191;
        private System.Windows.Forms.Button btn183;
        private System.Windows.Forms.Button btn126;
    }
}
