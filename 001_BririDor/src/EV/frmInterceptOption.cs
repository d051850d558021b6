using System.Drawing;
using System.Windows.Forms;

namespace BririDor.EV
{
    /// <summary>
    /// Asks how a crossing of two strokes found in a sample is to be written; Data gives
    /// "stroke1,stroke2,x,y,choice" with choice 1 (the strokes must cross) or 2 (they may only
    /// touch). The choice is made by clicking one of the boxes.
    /// </summary>
    public class frmInterceptOption : Form
    {
        public string Data = "";
        private CirclIntercept crossing;
        private RectangleIntercept[] options = { new RectangleIntercept { LeftX = 20, LeftY = 45 }, new RectangleIntercept { LeftX = 20, LeftY = 75 } };
        private string[] optionNames = { "The strokes must cross here", "The strokes may only touch here" };
        private int choice = 1;
        private int standardDataID;

        public frmInterceptOption(CirclIntercept crossing, int standardDataID)
        {
            this.crossing = crossing;
            this.standardDataID = standardDataID;
            Text = "Stroke crossing";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(260, 150);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(170, 110) };
            Controls.Add(ok);
            AcceptButton = ok;
            foreach (RectangleIntercept r in options)
                r.Init();
            options[0].IsFill = true;
            Data = Describe();
        }

        private string Describe()
        {
            return crossing.StrokeNumber1 + "," + crossing.StrokeNumber2 + "," + (int)crossing.CenterX + "," + (int)crossing.CenterY + "," + choice;
        }

        /// <summary>
        /// A stored sample that is being viewed cannot be confirmed again, so the choice is added
        /// to its crossing choices here, as Confirm adds them to a new sample.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (standardDataID > 0)
            {
                StandardDataServices stdds = new StandardDataServices();
                StandardData sd = stdds.GetStandardData(standardDataID);
                sd.InterceptData = sd.InterceptData + "|" + Data;
                stdds.UpdateStandardData(sd);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawString("Strokes " + crossing.StrokeNumber1 + " and " + crossing.StrokeNumber2 + " cross at ("
                + (int)crossing.CenterX + ", " + (int)crossing.CenterY + ").", Font, Brushes.Black, 15, 15);
            for (int i = 0; i < options.Length; i++)
            {
                options[i].Draw(e.Graphics);
                e.Graphics.DrawString(optionNames[i], Font, Brushes.Black, options[i].LeftX + 20, options[i].LeftY - 2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            for (int i = 0; i < options.Length; i++)
                if (options[i].CheckContains(e.Location))
                {
                    choice = i + 1;
                    for (int k = 0; k < options.Length; k++)
                        options[k].IsFill = k == i;
                    Data = Describe();
                    Invalidate();
                }
        }
    }
}
