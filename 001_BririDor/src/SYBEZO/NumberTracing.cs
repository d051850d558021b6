/*
 * A Windows Forms user control that hosts a DrawArea where a number symbol is traced, replayed as
 * an animation and overlaid with coloured horizontal and vertical zone lines. On Load the DrawArea
 * is docked inside panelDraw1 and the row and column combos are filled. SetParametersAndShowSymbol
 * then loads a stored point string, plays it, and copies the symbol's zone lines and colours into
 * the four ArrayLists before rebuilding the line selector. pointsStr1 is the shared state: while
 * it is empty, Play captures the user's drawing, and once it is set, Play replays it. The Color
 * button and the vertical track bar act on whichever line name is selected in cmbSelectLine.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BririDor.EV;


namespace BririDor.SYBEZO
{
	public class NumberTracing : System.Windows.Forms.UserControl
	{
		
		
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.TrackBar trackBar1;
		private System.Windows.Forms.Button btnClear1;
		private System.Windows.Forms.Button btnPay1;
		
		private System.Windows.Forms.Panel panelDraw1;
		/// <summary>
		/// Set only by the second constructor; when true, Load relabels the Play button to
		/// "Evaluate".
		/// </summary>
		private bool _IsFeedBackMode;
		private System.Windows.Forms.Button btnLineName;
		private System.Windows.Forms.Button cmdColor;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button btnCreateZone;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.ComboBox cmbNoOfCol;
		private System.Windows.Forms.ComboBox cmbSelectLine;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.ComboBox cmbNoRows;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TrackBar trackBar2;
		/// <summary>
		/// Created here but only added to panelDraw1 in Load.
		/// </summary>
		public BririDor.EV.DrawArea drawArea1 = new BririDor.EV.DrawArea();
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Serialized point path of the symbol; empty means nothing has been captured yet, and both
		/// Clear and NewDrawing reset it to empty.
		/// </summary>
		private string pointsStr1 = "" ;
		private System.Windows.Forms.ColorDialog colorDialog1;
		public bool IsEditMode ;
		/// <summary>
		/// Zone line lists filled from the database by SetGuideLine and SetLastZoneLines, or
		/// computed by Create Zone; their counts size the line selector.
		/// </summary>
		public ArrayList alHlZoneLine = new ArrayList();
		public ArrayList alVlZoneLine = new ArrayList();
		public ArrayList alHlZoneLineColor = new ArrayList();
		public ArrayList alVlZoneLineColor = new ArrayList();
		BririDor.EV.SymbolServices ss = new SymbolServices();

		public NumberTracing()
		{
			
			InitializeComponent();
		}

		/// <summary>
		/// The flag is read in Load, so storing it after InitializeComponent still takes effect.
		/// </summary>
		public NumberTracing(bool IsFeedBackMode)
		{
			
			InitializeComponent();
			_IsFeedBackMode = IsFeedBackMode;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.panel4 = new System.Windows.Forms.Panel();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.btnClear1 = new System.Windows.Forms.Button();
			this.btnPay1 = new System.Windows.Forms.Button();
			this.panelDraw1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnLineName = new System.Windows.Forms.Button();
			this.cmdColor = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.btnCreateZone = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.cmbNoOfCol = new System.Windows.Forms.ComboBox();
			this.cmbSelectLine = new System.Windows.Forms.ComboBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cmbNoRows = new System.Windows.Forms.ComboBox();
			this.trackBar2 = new System.Windows.Forms.TrackBar();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).BeginInit();
			this.SuspendLayout();
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel4.Controls.Add(this.trackBar1);
			this.panel4.Controls.Add(this.btnClear1);
			this.panel4.Controls.Add(this.btnPay1);
			this.panel4.Controls.Add(this.panelDraw1);
			this.panel4.Location = new System.Drawing.Point(-1, 0);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(154, 254);
			this.panel4.TabIndex = 2;
			this.panel4.Paint += new System.Windows.Forms.PaintEventHandler(this.panel4_Paint);
			// 
			// trackBar1
			// 
			this.trackBar1.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.trackBar1.Location = new System.Drawing.Point(6, 199);
			this.trackBar1.Maximum = 1000;
			this.trackBar1.Minimum = 100;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(137, 45);
			this.trackBar1.SmallChange = 25;
			this.trackBar1.TabIndex = 9;
			this.trackBar1.Value = 500;
			this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
			// 
			// btnClear1
			// 
			this.btnClear1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnClear1.Location = new System.Drawing.Point(86, 159);
			this.btnClear1.Name = "btnClear1";
			this.btnClear1.Size = new System.Drawing.Size(55, 34);
			this.btnClear1.TabIndex = 4;
			this.btnClear1.Text = "Clear";
			this.btnClear1.UseVisualStyleBackColor = true;
			this.btnClear1.Click += new System.EventHandler(this.btnClear1_Click);
			// 
			// btnPay1
			// 
			this.btnPay1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.btnPay1.Location = new System.Drawing.Point(6, 159);
			this.btnPay1.Name = "btnPay1";
			this.btnPay1.Size = new System.Drawing.Size(61, 34);
			this.btnPay1.TabIndex = 3;
			this.btnPay1.Text = "Play";
			this.btnPay1.UseVisualStyleBackColor = true;
			this.btnPay1.Click += new System.EventHandler(this.btnPay1_Click);
			// 
			// panelDraw1
			// 
			this.panelDraw1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDraw1.Location = new System.Drawing.Point(0, 0);
			this.panelDraw1.Name = "panelDraw1";
			this.panelDraw1.Size = new System.Drawing.Size(150, 150);
			this.panelDraw1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnLineName);
			this.panel2.Controls.Add(this.cmdColor);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.btnCreateZone);
			this.panel2.Controls.Add(this.label6);
			this.panel2.Controls.Add(this.cmbNoOfCol);
			this.panel2.Controls.Add(this.cmbSelectLine);
			this.panel2.Controls.Add(this.label7);
			this.panel2.Controls.Add(this.cmbNoRows);
			this.panel2.Location = new System.Drawing.Point(0, 260);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(339, 92);
			this.panel2.TabIndex = 45;
			// 
			// btnLineName
			// 
			this.btnLineName.Location = new System.Drawing.Point(178, 29);
			this.btnLineName.Name = "btnLineName";
			this.btnLineName.Size = new System.Drawing.Size(75, 26);
			this.btnLineName.TabIndex = 44;
			this.btnLineName.Text = "Line Name";
			this.btnLineName.UseVisualStyleBackColor = true;
			// 
			// cmdColor
			// 
			this.cmdColor.Location = new System.Drawing.Point(241, 60);
			this.cmdColor.Name = "cmdColor";
			this.cmdColor.Size = new System.Drawing.Size(75, 26);
			this.cmdColor.TabIndex = 42;
			this.cmdColor.Text = "Color";
			this.cmdColor.UseVisualStyleBackColor = true;
			this.cmdColor.Click += new System.EventHandler(this.cmdColor_Click);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(111, 13);
			this.label4.TabIndex = 37;
			this.label4.Text = "No of Horizontal Lines";
			// 
			// btnCreateZone
			// 
			this.btnCreateZone.Location = new System.Drawing.Point(178, 0);
			this.btnCreateZone.Name = "btnCreateZone";
			this.btnCreateZone.Size = new System.Drawing.Size(96, 24);
			this.btnCreateZone.TabIndex = 43;
			this.btnCreateZone.Text = "Create Zone";
			this.btnCreateZone.UseVisualStyleBackColor = true;
			this.btnCreateZone.Click += new System.EventHandler(this.btnCreateZone_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 39);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(99, 13);
			this.label6.TabIndex = 38;
			this.label6.Text = "No of Vertical Lines";
			// 
			// cmbNoOfCol
			// 
			this.cmbNoOfCol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNoOfCol.FormattingEnabled = true;
			this.cmbNoOfCol.Location = new System.Drawing.Point(120, 34);
			this.cmbNoOfCol.Name = "cmbNoOfCol";
			this.cmbNoOfCol.Size = new System.Drawing.Size(52, 21);
			this.cmbNoOfCol.TabIndex = 39;
			this.cmbNoOfCol.SelectedIndexChanged += new System.EventHandler(this.cmbNoOfCol_SelectedIndexChanged);
			// 
			// cmbSelectLine
			// 
			this.cmbSelectLine.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSelectLine.FormattingEnabled = true;
			this.cmbSelectLine.Location = new System.Drawing.Point(120, 65);
			this.cmbSelectLine.Name = "cmbSelectLine";
			this.cmbSelectLine.Size = new System.Drawing.Size(115, 21);
			this.cmbSelectLine.TabIndex = 41;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(3, 68);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(63, 13);
			this.label7.TabIndex = 36;
			this.label7.Text = "Select Line ";
			// 
			// cmbNoRows
			// 
			this.cmbNoRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbNoRows.FormattingEnabled = true;
			this.cmbNoRows.Location = new System.Drawing.Point(120, 3);
			this.cmbNoRows.Name = "cmbNoRows";
			this.cmbNoRows.Size = new System.Drawing.Size(52, 21);
			this.cmbNoRows.TabIndex = 40;
			this.cmbNoRows.SelectedIndexChanged += new System.EventHandler(this.cmbNoRows_SelectedIndexChanged);
			// 
			// trackBar2
			// 
			this.trackBar2.BackColor = System.Drawing.SystemColors.ActiveCaption;
			this.trackBar2.Location = new System.Drawing.Point(169, 26);
			this.trackBar2.Maximum = 180;
			this.trackBar2.Name = "trackBar2";
			this.trackBar2.Orientation = System.Windows.Forms.Orientation.Vertical;
			this.trackBar2.Size = new System.Drawing.Size(45, 145);
			this.trackBar2.TabIndex = 46;
			this.trackBar2.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.trackBar2.Value = 90;
			this.trackBar2.Scroll += new System.EventHandler(this.trackBar2_Scroll);
			// 
			// NumberTracing
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Controls.Add(this.trackBar2);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Name = "NumberTracing";
			this.Size = new System.Drawing.Size(344, 354);
			this.Load += new System.EventHandler(this.NumberTracing_Load);
			this.panel4.ResumeLayout(false);
			this.panel4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar2)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void NumberTracing_Load(object sender, System.EventArgs e)
		{
			drawArea1.Left = 0;
			drawArea1.Top = 0;
			drawArea1.Width = 150;
			// panelDraw1 is resized to the same 150 by 180 before docking, so the background size
			// matches the area that Dock Fill then gives the DrawArea.
			drawArea1.Height = 180;
			panelDraw1.Width = 150;
			panelDraw1.Height = 180;
			drawArea1.SetBackgroundSize(drawArea1.Width, drawArea1.Height);
			drawArea1.Dock = DockStyle.Fill;
			
			panelDraw1.Controls.Add(this.drawArea1);
			if (_IsFeedBackMode) 
			{
				btnPay1.Text = "Evaluate";
			} 

			// Items are appended, not replaced, so the combos are filled once per Load.
			SetNoOfLines();
		}

		/*---------------------------------------------------------------*/
		/* <summary>
		/*  Name of Function: btnPay1_Click
		/*	Inputs	: none
		/*	Returns	: none
		/*	Description: Trigger PlayMe function
		/* <summary>
		/*---------------------------------------------------------------*/
		private void btnPay1_Click(object sender, System.EventArgs e)
		{
			PlayMe();
		}

		/*---------------------------------------------------------------*/
		/* <summary>
		/*  Name of Function: PlayMe
		/*	Inputs	: none
		/*	Returns	: none
		/*	Description: Contains functionality for playing the symbol
		/* <summary>
		/*---------------------------------------------------------------*/
		private void PlayMe()
		{
			// Any exception from capturing or drawing is swallowed, so Play then does nothing
			// visible.
			try
			{
				// On the first Play the current strokes are turned into a point string, undone,
				// redrawn as an animation, and the graphics list is cleared; later plays only undo
				// and replay the stored string.
				if (this.pointsStr1 == "")
				{
					pointsStr1 = Utils.PreparePointMatrix(drawArea1);
					drawArea1.UndoAll();
					drawArea1.DrawAnimated(this.pointsStr1);
					drawArea1.GraphicsList.Clear();
				} 
				else
				{
					drawArea1.UndoAll();
					drawArea1.DrawAnimated(this.pointsStr1);
				}
			} 
			catch 
			{
			}
		}
		
		/*---------------------------------------------------------------*/
		/* <summary>
		/*  Name of Function: btnClear1_Click
		/*	Inputs	: none
		/*	Returns	: none
		/*	Description: Clear the Drawing area 
		/* <summary>
		/*---------------------------------------------------------------*/
		private void btnClear1_Click(object sender, System.EventArgs e)
		{
			// Emptying the string makes the next Play capture the new drawing instead of replaying
			// the old one.
			this.pointsStr1 = "";
			drawArea1.GuideArrowList.Clear();
			drawArea1.MarkCircleList.Clear();
			drawArea1.UndoAll();
		}

		private void SetNoOfLines()
		{
			// Adds the items "0" to "9", so up to nine lines each way can be chosen, and "0" is a
			// valid choice.
			for (int i = 0 ; i <10; i ++)
			{
				cmbNoRows.Items.Add(i.ToString());
				cmbNoOfCol.Items.Add(i.ToString());
			}
		
		}
		private void trackBar1_Scroll(object sender, System.EventArgs e)
		{
			// trackBar1 ranges from 100 to 1000 in steps of 25, and its value goes straight into
			// the animation timer interval.
			drawArea1.mytimerInterval = trackBar1.Value;
		}

		public void SetParametersAndShowSymbol(string pixelMatrix , int delayTime ,BririDor.EV.Symbol s)
		{
			// Drawing stays disabled until NewDrawing sets this back to false.
			drawArea1.IsDisableDraw = true;
			pointsStr1= pixelMatrix;  
			drawArea1.mytimerInterval = delayTime;
			// The TrackBar throws if delayTime is outside 100 to 1000, and the timer interval has
			// already been changed by then.
			trackBar1.Value = delayTime;
			PlayMe();
			SetGuideLine(s);
			// Uses the count overload so the selector matches the lines loaded for this symbol
			// rather than the combo values.
			this.SetColorCombo(this.alHlZoneLine.Count ,alVlZoneLine.Count);
		}

		public void SetGuideLine(BririDor.EV.Symbol s)
		{
			this.alHlZoneLine.Clear();
			alVlZoneLine.Clear();
			// The lists are cleared first so that repeated calls do not accumulate lines; this
			// loads the Number image type.
			Utils.SetZonesFromDB(s,this.drawArea1,this.alHlZoneLine,this.alVlZoneLine,ZoneLine.ImageType1.Number);	
			this.alHlZoneLineColor.Clear();
			this.alVlZoneLineColor.Clear();
			Utils.SetZonesColorFromDB(s,this.drawArea1,alHlZoneLineColor,alVlZoneLineColor,ZoneLine.ImageType1.Number);	
			
		}

		public void DrawDots(string pixelMatrix , int step)
		{
			this.drawArea1.DrawDotsPath(pixelMatrix, step);
			this.drawArea1.IsDrawDotsPath = true;
		}

		public void ShowGuidedArrow(string PixelMatrix )
		{
			this.ShowGuidedArrow(PixelMatrix, this.drawArea1);
			drawArea1.Invalidate();
		}

		public void HideGuidedArrow()
		{
			this.drawArea1.GuideArrowList.Clear();
			drawArea1.Invalidate();
		}

		/// <summary>
		/// PixelMatrix is split on '|' into strokes and each stroke on ';' into "x,y" points. When
		/// the eighth point of a stroke is read, one arrow from point 0 to point 6 is added, scaled
		/// by Scale and offset by Scaleoffset. For example, with Scale 2 and Scaleoffset 5, the
		/// points (1,1) and (7,7) become an arrow from (7,7) to (19,19). Strokes with fewer than
		/// eight points get no arrow.
		/// </summary>
		public void ShowGuidedArrow(string PixelMatrix, BririDor.EV.DrawArea drawArea)
		{
			drawArea.GuideArrowList.Clear();
			int guideline=1;
			foreach (string s in PixelMatrix.Split('|'))
			{
				System.Collections.ArrayList points = new System.Collections.ArrayList();
				if (s!="")
				{
					int p =0;
					foreach (string ss in s.Split(';'))
					{
						if (ss != "" )
						{
							string[]  sss = ss.Split(',');
							PointF pp = new PointF(float.Parse(sss[0]),float.Parse(sss[1]));
							points.Add(pp);
							if (p == 7)
							{
								GuideArrow ga = new GuideArrow();
							
								ga.StartPoint = new PointF( ((PointF)points[0]).X* drawArea.Scale + drawArea.Scaleoffset, ((PointF)points[0]).Y* drawArea.Scale + drawArea.Scaleoffset);
								ga.EndPoint = new PointF(((PointF)points[6]).X* drawArea.Scale + drawArea.Scaleoffset, ((PointF)points[6]).Y* drawArea.Scale + drawArea.Scaleoffset);
								ga.Label = guideline.ToString();
								drawArea.GuideArrowList.Add(ga);
							}
							p ++;
						}
					}
				}
				// Increments for every segment, including empty ones, so each arrow label is the
				// stroke's position and not a count of the arrows drawn.
				guideline ++;
			}
		}

		public void DisableDrawDots()
		{
			this.drawArea1.IsDrawDotsPath = false;
			this.drawArea1.Invalidate();
		}

		public void HideControls()
		{
			this.btnPay1.Visible = false;
			this.btnClear1.Visible = false;
			this.trackBar1.Visible = false;
			trackBar2.Visible = false;
		}

		public void HideClearButton()
		{
			this.btnClear1.Visible = false;		
		}

		public void NewDrawing()
		{
			drawArea1.IsDisableDraw = false;
			this.pointsStr1 = "";
			this.IsEditMode = false;
			drawArea1.UndoAll();
		}

		private void panel4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}
		
		private void btnCreateZone_Click(object sender, System.EventArgs e)
		{
			// An empty Text means no item has been selected.
			if (cmbNoRows.Text.Equals("") || cmbNoOfCol.Text.Equals(""))
			{
				MessageBox.Show("Please select no of rows and columns to create zones","BririDor BV");
				return;
			}

			int rows = int.Parse(this.cmbNoRows.Text);
			int cols = int.Parse(cmbNoOfCol.Text);
			Utils.CalculateXYPositionLine(drawArea1 ,this.alHlZoneLine, this.alVlZoneLine,this.alHlZoneLineColor, this.alVlZoneLineColor,rows,cols );
		}

		private void cmdColor_Click(object sender, System.EventArgs e)
		{
			if (cmbSelectLine.Text.Equals(""))
			{
				MessageBox.Show("Please select a line from the dropdown to change the color","BririDor BV");
				return;
			}
			DialogResult result = colorDialog1.ShowDialog();
			if(result == DialogResult.OK)
			{
				// The colour is passed as an "R,G,B" string, for example "255,0,0", and the line
				// is identified by its selector text, such as "Horizontal Line-2".
				Utils.SetZonesColor(colorDialog1.Color.R+","+ colorDialog1.Color.G+","+colorDialog1.Color.B , this.drawArea1,this.cmbSelectLine.Text);
				this.drawArea1.Invalidate();
			}
		}

		/// <summary>
		/// Builds the line names from the combo values; for 2 rows and 3 columns it gives
		/// Horizontal Line-1 and -2, then Vertical Line-1 to -3. int.Parse throws on empty text, so
		/// both callers check the combos first.
		/// </summary>
		private void SetColorCombo()
		{
			int noOfHRows = int.Parse(cmbNoRows.Text);
			int noOfVRows = int.Parse(cmbNoOfCol.Text);
			cmbSelectLine.Items.Clear();
			for( int i = 1 ; i < noOfHRows+1; i ++)
			{
				cmbSelectLine.Items.Add("Horizontal Line-" + i);
			}
			for( int i = 1 ; i < noOfVRows+1; i ++)
			{
				cmbSelectLine.Items.Add("Vertical Line-" + i);
			}			
		}

		private void cmbNoRows_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.cmbNoRows.Text != "" && this.cmbNoOfCol.Text!="")
					this.SetColorCombo();
		}

		private void cmbNoOfCol_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (this.cmbNoRows.Text != "" && this.cmbNoOfCol.Text!="")
				this.SetColorCombo();
		}

		/// <summary>
		/// Loads the zone lines of the symbol whose ID GetMaxSymbolID returns for the
		/// WindowsFontImage type, not the Number type that SetGuideLine uses; if no symbol is
		/// found, nothing changes.
		/// </summary>
		public void SetLastZoneLines()
		{
			ZoneLineServices zs = new ZoneLineServices();
			int maxRecordID = zs.GetMaxSymbolID(BririDor.EV.ZoneLine.ImageType1.WindowsFontImage);
			SymbolServices ss = new SymbolServices();
			BririDor.EV.Symbol symbol = ss.GetSymbol(maxRecordID);
			if (symbol != null)
			{
				alHlZoneLine.Clear();
				alVlZoneLine.Clear();
				Utils.SetZonesFromDB(symbol,drawArea1,alHlZoneLine,alVlZoneLine,ZoneLine.ImageType1.WindowsFontImage);	
				alHlZoneLineColor.Clear();
				alVlZoneLineColor.Clear();
				Utils.SetZonesColorFromDB(symbol,drawArea1,alHlZoneLineColor,alVlZoneLineColor,ZoneLine.ImageType1.WindowsFontImage);	
				this.SetColorCombo(this.alHlZoneLine.Count ,alVlZoneLine.Count);
			}
		}
		private void SetColorCombo(int rows, int cols)
		{
			cmbSelectLine.Items.Clear();
			for( int i = 1 ; i < rows+1; i ++)
			{
				cmbSelectLine.Items.Add("Horizontal Line-" + i);
			}
			for( int i = 1 ; i < cols+1; i ++)
			{
				cmbSelectLine.Items.Add("Vertical Line-" + i);
			}			
		}

		/// <summary>
		/// trackBar2 runs from 0 to 180 and starts at 90; each scroll tick with no line selected
		/// shows the message again.
		/// </summary>
		private void trackBar2_Scroll(object sender, System.EventArgs e)
		{
			if (this.cmbSelectLine.Text.Equals(""))
			{
				MessageBox.Show("Please select a line from the dropdown to move ","BririDor");
				return;
			}
			Utils.SetZones(this.trackBar2.Value,this.drawArea1 ,this.cmbSelectLine.Text);
			drawArea1.Invalidate();
		}

		/// <summary>
		/// ShowGuidedArrow reads these values, so they must be set before it is called for the
		/// arrows to use them.
		/// </summary>
		public void SetNumberSize(float scale , float scaleOffset)
		{
			this.drawArea1.Scale = scale;
			this.drawArea1.Scaleoffset = scaleOffset;
		}

	}
}
