/*
 * A counting-on addition exercise. The host sets Number1 and Number2 and calls DrawNumbers to
 * paint them, and the child checks the radio button under the larger one. A valid pick loads that
 * number into Counter, slides the starting hand picture from that number's panel down to the
 * picture row, and shows the count button. Each count click raises Counter and FingerCount
 * together, fills one more hand picture, and copies Counter into the answer box. Submit compares
 * the box with Number1 + Number2 and shows SucessMsg or FailMsg, and the close button raises
 * CommandClose to the host.
 */
namespace BririDor.MELSATEC
{
    #region using directives
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    #endregion

    public partial class ucCounting : UserControl
    {
        /// <summary>
        /// Read by both paint handlers, CheckSelection and Evaluate, so set them before DrawNumbers
        /// and before any radio button is checked.
        /// </summary>
        public int Number1 = 0;
        public int Number2 = 0;
        private Boolean IsSelectedLargeNum1 = false;
        private Boolean IsSelectedLargeNum2 = false;
        /// <summary>
        /// Shown in lblMsg by Evaluate on a right or wrong answer.
        /// </summary>
        public string SucessMsg = "";
        public string FailMsg = "";
        public delegate void CommandSelection(object sender, EventArgs e);

        /// <summary>
        /// Counter is the running total, starting from the chosen number. FingerCount is the number
        /// of count clicks since the last selection and picks the case in SetImages.
        /// </summary>
        int Counter = 0;
        int FingerCount = 0;
        /// <summary>
        /// Where picCounting sat when a radio button was checked; Animate moves the picture toward
        /// it. selectedNumberLocation is the chosen panel's corner, where the slide starts.
        /// </summary>
        private Point pic1Location;
        private Point selectedNumberLocation;


        /// <summary>
        /// Raised with a null sender when the close button is clicked.
        /// </summary>
        public event CommandSelection CommandClose;
        private System.Drawing.FontFamily fontFamily = new System.Drawing.FontFamily("Arial");
        
        public ucCounting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The count button stays hidden until CheckSelection accepts a choice.
        /// </summary>
        private void ucCounting_Load(object sender, EventArgs e)
        {
            btnCount.Visible = false;
        }

        /// <summary>
        /// Refresh repaints the panels at once, so new values of Number1 and Number2 appear; call
        /// it after setting them.
        /// </summary>
        public void DrawNumbers()
        {
            pnNumber1.Refresh();
            pnNumber2.Refresh();
        }
        private void pnNumber1_Paint(object sender, PaintEventArgs e)
        {
           
            // The number is drawn in 72-pixel bold Arial at a point half the panel's width across
            // and a third of its height down.
            System.Drawing.Font drawFont = new System.Drawing.Font(this.fontFamily, 72, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            using (System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red))
            {
                System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
                drawFormat.FormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
                e.Graphics.DrawString(Number1.ToString(), drawFont, drawBrush, new System.Drawing.Point(pnNumber1.Width / 2, pnNumber1.Height/3), drawFormat);
            }
        }

        private void pnNumber2_Paint(object sender, PaintEventArgs e)
        {

            System.Drawing.Font drawFont = new System.Drawing.Font(this.fontFamily, 72, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            using (System.Drawing.SolidBrush drawBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Red))
            {
                System.Drawing.StringFormat drawFormat = new System.Drawing.StringFormat();
                drawFormat.FormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft;
                e.Graphics.DrawString(Number2.ToString(), drawFont, drawBrush, new System.Drawing.Point(pnNumber2.Width / 2, pnNumber2.Height/3), drawFormat);
            }
            
        }

        /// <summary>
        /// The cap keeps the total at 10 or less. Example: Number1 = 7 chosen, so Counter = 7;
        /// three clicks give Counter 10, FingerCount 3 and "10" in the box; a fourth click does
        /// nothing. If the chosen number is already 10, no counting happens.
        /// </summary>
        private void btnCount_Click(object sender, EventArgs e)
        {
            if (Counter < 10)
            {
                Counter++;
                FingerCount++;
                SetImages();
                txtTextBox1.Text = Counter.ToString();
                setCountingButtonLabl();
            }
           
            
        }

        /// <summary>
        /// Each case fills pictures 1 to FingerCount with hand images and labels only the newest
        /// one with Counter. Case 0 sets the starting hand and labels it with the chosen number.
        /// Files are loaded by relative path from the current directory, and a missing file makes
        /// Image.FromFile throw. A FingerCount above 10 matches no case and changes nothing.
        /// </summary>
        private void SetImages()
        {
            switch (FingerCount)
            {
                case 0:
                    picCounting.Image = Image.FromFile("hand10.png");
                    lblCounting.Text = Counter.ToString();
                    break;
                case 1:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    lblCounting1.Text = Counter.ToString();
                    break;
                case 2:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    lblCounting2.Text = Counter.ToString();
                    break;

                case 3:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    lblCounting3.Text = Counter.ToString();
                    break;
                case 4:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    picCounting4.Image = Image.FromFile("hand4.png");
                    lblCounting4.Text = Counter.ToString();
                    break;

                case 5:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    picCounting4.Image = Image.FromFile("hand4.png");
                    picCounting5.Image = Image.FromFile("hand5.png");
                    lblCounting5.Text = Counter.ToString();
                    break;
                case 6:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    picCounting4.Image = Image.FromFile("hand4.png");
                    picCounting5.Image = Image.FromFile("hand5.png");
                    picCounting6.Image = Image.FromFile("hand6.png");
                    lblCounting6.Text = Counter.ToString();
                    break;

                case 7:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    picCounting4.Image = Image.FromFile("hand4.png");
                    picCounting5.Image = Image.FromFile("hand5.png");
                    picCounting6.Image = Image.FromFile("hand6.png");
                    picCounting7.Image = Image.FromFile("hand7.png");
                    lblCounting7.Text = Counter.ToString();
                    break;
                case 8:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    picCounting4.Image = Image.FromFile("hand4.png");
                    picCounting5.Image = Image.FromFile("hand5.png");
                    picCounting6.Image = Image.FromFile("hand6.png");
                    picCounting7.Image = Image.FromFile("hand7.png");
                    picCounting8.Image = Image.FromFile("hand8.png");
                    lblCounting8.Text = Counter.ToString();
                    break;
                case 9:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    picCounting4.Image = Image.FromFile("hand4.png");
                    picCounting5.Image = Image.FromFile("hand5.png");
                    picCounting6.Image = Image.FromFile("hand6.png");
                    picCounting7.Image = Image.FromFile("hand7.png");
                    picCounting8.Image = Image.FromFile("hand8.png");
                    picCounting9.Image = Image.FromFile("hand9.png");
                    lblCounting9.Text = Counter.ToString();
                    break;

                case 10:
                    picCounting1.Image = Image.FromFile("hand1.png");
                    picCounting2.Image = Image.FromFile("hand2.png");
                    picCounting3.Image = Image.FromFile("hand3.png");
                    picCounting4.Image = Image.FromFile("hand4.png");
                    picCounting5.Image = Image.FromFile("hand5.png");
                    picCounting6.Image = Image.FromFile("hand6.png");
                    picCounting7.Image = Image.FromFile("hand7.png");
                    picCounting8.Image = Image.FromFile("hand8.png");
                    picCounting9.Image = Image.FromFile("hand9.png");
                    picCounting10.Image = Image.FromFile("hand10.png");
                    lblCounting10.Text = Counter.ToString();
                    break;
                    
            }
            picCounting.Refresh();
        }

        /// <summary>
        /// Ties count as larger (&gt;=), so with equal numbers either choice is accepted. A smaller
        /// choice only disables the count button and leaves Counter, the pictures and FingerCount
        /// as they were. Example: Number1 = 3, Number2 = 5, checking Number 1 disables the button.
        /// </summary>
        private void CheckSelection()
        {
            if (rbOne.Checked)
            {
                if (this.Number1 >= this.Number2)
                {
                    this.IsSelectedLargeNum1 = true;
                    this.Counter = this.Number1;
                    selectedNumberLocation = pnNumber1.Location;
                    Animate();
                    btnCount.Visible = true;
                    btnCount.Enabled = true;
                    setCountingButtonLabl();
                }
                else
                {
                    btnCount.Enabled = false;
                }
                    
            }
            if (rbtwo.Checked)
            {
                if (this.Number2 >= this.Number1)
                {
                    this.IsSelectedLargeNum2 = true;
                    selectedNumberLocation = pnNumber2.Location;
                    Counter = this.Number2;
                    Animate();
                    setCountingButtonLabl();
                    btnCount.Visible = true;
                    btnCount.Enabled = true;
                }
                else
                {
                    btnCount.Enabled = false;
                }
                    
            }
        }

        /// <summary>
        /// Resets FingerCount so SetImages draws the starting hand labelled with Counter. The
        /// picture then steps one pixel down per pass, and one pixel left while it is right of the
        /// target, until it reaches the target's Y. The loop runs on the UI thread, so the control
        /// is blocked until it ends.
        /// </summary>
        private void Animate()
        {
            FingerCount = 0;
            SetImages();
            picCounting.Location = new Point(selectedNumberLocation.X, selectedNumberLocation.Y);
            
            int x = picCounting.Location.X;
            int y = picCounting.Location.Y;
            // The loop stops on Y alone, so X may fall short. Example: from panel 2 at (292,100)
            // to (12,336) takes 236 passes and ends at (56,336); the next radio change then
            // records (56,336) as the target.
            while (picCounting.Location.Y < pic1Location.Y)
            {
                if (picCounting.Location.X > pic1Location.X)
                    x--;
                if(picCounting.Location.Y < pic1Location.Y)
                    y++;
                picCounting.Location = new Point(x, y);
                System.Threading.Thread.Sleep(1);
            }
        }
        /// <summary>
        /// CheckedChanged fires for the button being unchecked too, so the Checked test lets only
        /// the newly checked button act. The target is recorded before CheckSelection because
        /// Animate moves picCounting.
        /// </summary>
        private void rbOne_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOne.Checked)
            {
                pic1Location = picCounting.Location;
                CheckSelection();
            }
        }

        /// <summary>
        /// Same as rbOne_CheckedChanged, for the second number.
        /// </summary>
        private void rbtwo_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtwo.Checked)
            {
                pic1Location = picCounting.Location;
                CheckSelection();
            }
        }

        /// <summary>
        /// Shows FingerCount, the clicks since the last selection, not the running total in
        /// Counter.
        /// </summary>
        private void setCountingButtonLabl()
        {
            lblCount.Text = FingerCount.ToString();
        }

        /// <summary>
        /// Typing does nothing here; the answer is checked only when Submit is clicked.
        /// </summary>
        private void txtTextBox1_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// A failed TryParse leaves ans at 0, so non-numeric text counts as 0 and is accepted only
        /// when both numbers are 0. Example: 7 + 3 with "10" in the box shows SucessMsg and loads
        /// correct.jpg. A wrong or empty answer shows FailMsg and clears the picture.
        /// </summary>
        private void Evaluate()
        {
            if (txtTextBox1.Text.Length > 0)
            {
                int ans = 0;
                int.TryParse(txtTextBox1.Text, out ans);
                if (ans == this.Number1 + this.Number2)
                {
                    lblMsg.Text = this.SucessMsg;
                    picCheckAnswer.Image = Image.FromFile("correct.jpg");
                    picCheckAnswer.Refresh();
                }
                else
                {
                    lblMsg.Text = this.FailMsg;
                    picCheckAnswer.Image = null;
                    picCheckAnswer.Refresh();

                }
            }
            else
            {
                lblMsg.Text = this.FailMsg;
                picCheckAnswer.Image = null;
                picCheckAnswer.Refresh();
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The check avoids a NullReferenceException when no handler is attached.
            if(CommandClose != null)
                this.CommandClose(null, e);
        }

        /// <summary>
        /// Sets the label under the picture row; the host supplies the text.
        /// </summary>
        public void SetTitle(string description)
        {
            lblDescription.Text = description;
        }

        /// <summary>
        /// Clicking Submit is the only thing that calls Evaluate.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            Evaluate();
        }

       
        
    }
}
