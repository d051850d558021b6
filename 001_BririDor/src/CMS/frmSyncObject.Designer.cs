namespace BririDor.CMS
{
    partial class frmSyncObject
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkLine;
        private System.Windows.Forms.CheckBox chkRectangle;
        private System.Windows.Forms.CheckBox chkPentagon;
        private System.Windows.Forms.CheckBox chkEllipse;
        private System.Windows.Forms.Button btnSync;
        private System.Windows.Forms.CheckBox chkPolyLine;
        private System.Windows.Forms.CheckBox chkHexagon;
        private System.Windows.Forms.CheckBox chkTriangle;
        private System.Windows.Forms.CheckBox chkCylinder;
        private System.Windows.Forms.CheckBox chkOctagon;
        private System.Windows.Forms.CheckBox chkCube;
        private System.Windows.Forms.CheckBox chkStar;
        private System.Windows.Forms.CheckBox chkLeftArrow;
        private System.Windows.Forms.CheckBox chkRightArrow;
        private System.Windows.Forms.CheckBox chkUpArrow;
        private System.Windows.Forms.CheckBox chkDownArrow;
        private System.Windows.Forms.CheckBox chkDiamond;
        private System.Windows.Forms.CheckBox chkFourSideStar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkSelectAll;
        private System.Windows.Forms.CheckBox chkBezier;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.CheckBox chkFreeHand;
        private System.Windows.Forms.CheckBox chkImage;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSyncObject));
            this.chkLine = new System.Windows.Forms.CheckBox();
            this.chkRectangle = new System.Windows.Forms.CheckBox();
            this.chkPentagon = new System.Windows.Forms.CheckBox();
            this.chkEllipse = new System.Windows.Forms.CheckBox();
            this.btnSync = new System.Windows.Forms.Button();
            this.chkPolyLine = new System.Windows.Forms.CheckBox();
            this.chkHexagon = new System.Windows.Forms.CheckBox();
            this.chkTriangle = new System.Windows.Forms.CheckBox();
            this.chkCylinder = new System.Windows.Forms.CheckBox();
            this.chkOctagon = new System.Windows.Forms.CheckBox();
            this.chkCube = new System.Windows.Forms.CheckBox();
            this.chkStar = new System.Windows.Forms.CheckBox();
            this.chkLeftArrow = new System.Windows.Forms.CheckBox();
            this.chkRightArrow = new System.Windows.Forms.CheckBox();
            this.chkUpArrow = new System.Windows.Forms.CheckBox();
            this.chkDownArrow = new System.Windows.Forms.CheckBox();
            this.chkDiamond = new System.Windows.Forms.CheckBox();
            this.chkFourSideStar = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkImage = new System.Windows.Forms.CheckBox();
            this.chkFreeHand = new System.Windows.Forms.CheckBox();
            this.chkBezier = new System.Windows.Forms.CheckBox();
            this.chkSelectAll = new System.Windows.Forms.CheckBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkLine
            // 
            this.chkLine.AutoSize = true;
            this.chkLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLine.Location = new System.Drawing.Point(21, 67);
            this.chkLine.Name = "chkLine";
            this.chkLine.Size = new System.Drawing.Size(50, 17);
            this.chkLine.TabIndex = 0;
            this.chkLine.Text = "Line";
            this.chkLine.UseVisualStyleBackColor = true;
            // 
            // chkRectangle
            // 
            this.chkRectangle.AutoSize = true;
            this.chkRectangle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRectangle.Location = new System.Drawing.Point(21, 99);
            this.chkRectangle.Name = "chkRectangle";
            this.chkRectangle.Size = new System.Drawing.Size(84, 17);
            this.chkRectangle.TabIndex = 1;
            this.chkRectangle.Text = "Rectangle";
            this.chkRectangle.UseVisualStyleBackColor = true;
            // 
            // chkPentagon
            // 
            this.chkPentagon.AutoSize = true;
            this.chkPentagon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPentagon.Location = new System.Drawing.Point(262, 227);
            this.chkPentagon.Name = "chkPentagon";
            this.chkPentagon.Size = new System.Drawing.Size(80, 17);
            this.chkPentagon.TabIndex = 2;
            this.chkPentagon.Text = "Pentagon";
            this.chkPentagon.UseVisualStyleBackColor = true;
            // 
            // chkEllipse
            // 
            this.chkEllipse.AutoSize = true;
            this.chkEllipse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkEllipse.Location = new System.Drawing.Point(21, 131);
            this.chkEllipse.Name = "chkEllipse";
            this.chkEllipse.Size = new System.Drawing.Size(63, 17);
            this.chkEllipse.TabIndex = 3;
            this.chkEllipse.Text = "Ellipse";
            this.chkEllipse.UseVisualStyleBackColor = true;
            // 
            // btnSync
            // 
            this.btnSync.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSync.Location = new System.Drawing.Point(17, 296);
            this.btnSync.Name = "btnSync";
            this.btnSync.Size = new System.Drawing.Size(119, 36);
            this.btnSync.TabIndex = 4;
            this.btnSync.Text = "Sync";
            this.btnSync.UseVisualStyleBackColor = true;
            this.btnSync.Click += new System.EventHandler(this.btnSync_Click);
            // 
            // chkPolyLine
            // 
            this.chkPolyLine.AutoSize = true;
            this.chkPolyLine.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkPolyLine.Location = new System.Drawing.Point(21, 163);
            this.chkPolyLine.Name = "chkPolyLine";
            this.chkPolyLine.Size = new System.Drawing.Size(78, 17);
            this.chkPolyLine.TabIndex = 5;
            this.chkPolyLine.Text = "Poly Line";
            this.chkPolyLine.UseVisualStyleBackColor = true;
            // 
            // chkHexagon
            // 
            this.chkHexagon.AutoSize = true;
            this.chkHexagon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkHexagon.Location = new System.Drawing.Point(21, 227);
            this.chkHexagon.Name = "chkHexagon";
            this.chkHexagon.Size = new System.Drawing.Size(76, 17);
            this.chkHexagon.TabIndex = 6;
            this.chkHexagon.Text = "Hexagon";
            this.chkHexagon.UseVisualStyleBackColor = true;
            // 
            // chkTriangle
            // 
            this.chkTriangle.AutoSize = true;
            this.chkTriangle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkTriangle.Location = new System.Drawing.Point(147, 99);
            this.chkTriangle.Name = "chkTriangle";
            this.chkTriangle.Size = new System.Drawing.Size(72, 17);
            this.chkTriangle.TabIndex = 7;
            this.chkTriangle.Text = "Triangle";
            this.chkTriangle.UseVisualStyleBackColor = true;
            // 
            // chkCylinder
            // 
            this.chkCylinder.AutoSize = true;
            this.chkCylinder.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCylinder.Location = new System.Drawing.Point(147, 131);
            this.chkCylinder.Name = "chkCylinder";
            this.chkCylinder.Size = new System.Drawing.Size(71, 17);
            this.chkCylinder.TabIndex = 8;
            this.chkCylinder.Text = "Cylinder";
            this.chkCylinder.UseVisualStyleBackColor = true;
            // 
            // chkOctagon
            // 
            this.chkOctagon.AutoSize = true;
            this.chkOctagon.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkOctagon.Location = new System.Drawing.Point(147, 67);
            this.chkOctagon.Name = "chkOctagon";
            this.chkOctagon.Size = new System.Drawing.Size(74, 17);
            this.chkOctagon.TabIndex = 9;
            this.chkOctagon.Text = "Octagon";
            this.chkOctagon.UseVisualStyleBackColor = true;
            // 
            // chkCube
            // 
            this.chkCube.AutoSize = true;
            this.chkCube.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCube.Location = new System.Drawing.Point(147, 163);
            this.chkCube.Name = "chkCube";
            this.chkCube.Size = new System.Drawing.Size(55, 17);
            this.chkCube.TabIndex = 10;
            this.chkCube.Text = "Cube";
            this.chkCube.UseVisualStyleBackColor = true;
            // 
            // chkStar
            // 
            this.chkStar.AutoSize = true;
            this.chkStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkStar.Location = new System.Drawing.Point(147, 195);
            this.chkStar.Name = "chkStar";
            this.chkStar.Size = new System.Drawing.Size(49, 17);
            this.chkStar.TabIndex = 11;
            this.chkStar.Text = "Star";
            this.chkStar.UseVisualStyleBackColor = true;
            // 
            // chkLeftArrow
            // 
            this.chkLeftArrow.AutoSize = true;
            this.chkLeftArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLeftArrow.Location = new System.Drawing.Point(147, 227);
            this.chkLeftArrow.Name = "chkLeftArrow";
            this.chkLeftArrow.Size = new System.Drawing.Size(84, 17);
            this.chkLeftArrow.TabIndex = 12;
            this.chkLeftArrow.Text = "Left Arrow";
            this.chkLeftArrow.UseVisualStyleBackColor = true;
            // 
            // chkRightArrow
            // 
            this.chkRightArrow.AutoSize = true;
            this.chkRightArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkRightArrow.Location = new System.Drawing.Point(262, 67);
            this.chkRightArrow.Name = "chkRightArrow";
            this.chkRightArrow.Size = new System.Drawing.Size(92, 17);
            this.chkRightArrow.TabIndex = 13;
            this.chkRightArrow.Text = "Right Arrow";
            this.chkRightArrow.UseVisualStyleBackColor = true;
            // 
            // chkUpArrow
            // 
            this.chkUpArrow.AutoSize = true;
            this.chkUpArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUpArrow.Location = new System.Drawing.Point(262, 99);
            this.chkUpArrow.Name = "chkUpArrow";
            this.chkUpArrow.Size = new System.Drawing.Size(78, 17);
            this.chkUpArrow.TabIndex = 14;
            this.chkUpArrow.Text = "Up Arrow";
            this.chkUpArrow.UseVisualStyleBackColor = true;
            // 
            // chkDownArrow
            // 
            this.chkDownArrow.AutoSize = true;
            this.chkDownArrow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDownArrow.Location = new System.Drawing.Point(262, 131);
            this.chkDownArrow.Name = "chkDownArrow";
            this.chkDownArrow.Size = new System.Drawing.Size(94, 17);
            this.chkDownArrow.TabIndex = 15;
            this.chkDownArrow.Text = "Down Arrow";
            this.chkDownArrow.UseVisualStyleBackColor = true;
            // 
            // chkDiamond
            // 
            this.chkDiamond.AutoSize = true;
            this.chkDiamond.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDiamond.Location = new System.Drawing.Point(262, 163);
            this.chkDiamond.Name = "chkDiamond";
            this.chkDiamond.Size = new System.Drawing.Size(75, 17);
            this.chkDiamond.TabIndex = 16;
            this.chkDiamond.Text = "Diamond";
            this.chkDiamond.UseVisualStyleBackColor = true;
            // 
            // chkFourSideStar
            // 
            this.chkFourSideStar.AutoSize = true;
            this.chkFourSideStar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFourSideStar.Location = new System.Drawing.Point(262, 195);
            this.chkFourSideStar.Name = "chkFourSideStar";
            this.chkFourSideStar.Size = new System.Drawing.Size(107, 17);
            this.chkFourSideStar.TabIndex = 17;
            this.chkFourSideStar.Text = "Four Side Star";
            this.chkFourSideStar.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkImage);
            this.groupBox1.Controls.Add(this.chkFreeHand);
            this.groupBox1.Controls.Add(this.chkBezier);
            this.groupBox1.Controls.Add(this.chkSelectAll);
            this.groupBox1.Controls.Add(this.chkFourSideStar);
            this.groupBox1.Controls.Add(this.chkDiamond);
            this.groupBox1.Controls.Add(this.chkDownArrow);
            this.groupBox1.Controls.Add(this.chkUpArrow);
            this.groupBox1.Controls.Add(this.chkRightArrow);
            this.groupBox1.Controls.Add(this.chkLeftArrow);
            this.groupBox1.Controls.Add(this.chkStar);
            this.groupBox1.Controls.Add(this.chkCube);
            this.groupBox1.Controls.Add(this.chkOctagon);
            this.groupBox1.Controls.Add(this.chkCylinder);
            this.groupBox1.Controls.Add(this.chkTriangle);
            this.groupBox1.Controls.Add(this.chkHexagon);
            this.groupBox1.Controls.Add(this.chkPolyLine);
            this.groupBox1.Controls.Add(this.chkEllipse);
            this.groupBox1.Controls.Add(this.chkPentagon);
            this.groupBox1.Controls.Add(this.chkRectangle);
            this.groupBox1.Controls.Add(this.chkLine);
            this.groupBox1.Location = new System.Drawing.Point(17, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(641, 260);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Types of Objects to Sync";
            // 
            // chkImage
            // 
            this.chkImage.AutoSize = true;
            this.chkImage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkImage.Location = new System.Drawing.Point(393, 99);
            this.chkImage.Name = "chkImage";
            this.chkImage.Size = new System.Drawing.Size(60, 17);
            this.chkImage.TabIndex = 21;
            this.chkImage.Text = "Image";
            this.chkImage.UseVisualStyleBackColor = true;
            this.chkImage.Visible = false;
            // 
            // chkFreeHand
            // 
            this.chkFreeHand.AutoSize = true;
            this.chkFreeHand.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkFreeHand.Location = new System.Drawing.Point(393, 67);
            this.chkFreeHand.Name = "chkFreeHand";
            this.chkFreeHand.Size = new System.Drawing.Size(85, 17);
            this.chkFreeHand.TabIndex = 20;
            this.chkFreeHand.Text = "Free Hand";
            this.chkFreeHand.UseVisualStyleBackColor = true;
            // 
            // chkBezier
            // 
            this.chkBezier.AutoSize = true;
            this.chkBezier.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBezier.Location = new System.Drawing.Point(21, 195);
            this.chkBezier.Name = "chkBezier";
            this.chkBezier.Size = new System.Drawing.Size(61, 17);
            this.chkBezier.TabIndex = 19;
            this.chkBezier.Text = "Bezier";
            this.chkBezier.UseVisualStyleBackColor = true;
            // 
            // chkSelectAll
            // 
            this.chkSelectAll.AutoSize = true;
            this.chkSelectAll.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSelectAll.Location = new System.Drawing.Point(16, 29);
            this.chkSelectAll.Name = "chkSelectAll";
            this.chkSelectAll.Size = new System.Drawing.Size(80, 17);
            this.chkSelectAll.TabIndex = 18;
            this.chkSelectAll.Text = "Select All";
            this.chkSelectAll.UseVisualStyleBackColor = true;
            this.chkSelectAll.Visible = false;
            this.chkSelectAll.CheckedChanged += new System.EventHandler(this.chkSelectAll_CheckedChanged);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(164, 296);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(119, 36);
            this.btnClose.TabIndex = 19;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSyncObject
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(751, 460);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnSync);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSyncObject";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sync Objects";
            this.Load += new System.EventHandler(this.frmSyncObject_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
