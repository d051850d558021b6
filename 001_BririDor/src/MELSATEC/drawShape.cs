/*
 * Draws a fraction in a Windows Forms control, either as a pie cut into Denominator equal slices
 * or as Denominator vertical strips, with Numerator of them shaded. Callers set Denominator,
 * Numerator, ShapeIndex and the level flags, then call DrawPie or DrawDenominatorNumerator to
 * rebuild the slice lists and queue a repaint. The Paint handler picks the shape by ShapeIndex.
 * Under the second level flag, mouse clicks are mapped back to slice indexes using the start
 * angles recorded during the last pie paint. The count of clicks is then compared with Numerator
 * to raise MessageEvent or ClearMessageEvent.
 */
using FormulaEditor;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace BririDor.MELSATEC
{
    public class drawShape : UserControl
    {

        /// <summary>
        /// A zero value makes DrawPie and DrawDenominatorNumerator return without touching the
        /// slice lists.
        /// </summary>
        public int Denominator = 0;
        /// <summary>
        /// Count of shaded parts; under the second level flag it is also the number of clicks that
        /// counts as correct.
        /// </summary>
        public int Numerator = 0;

        public delegate void MessageDel(object sender, FormulaEditor.StringEventArgs1 e);
        public event MessageDel MessageEvent;

        public delegate void ClearMessageDel(object sender, EventArgs e);
        public event ClearMessageDel ClearMessageEvent;

        /// <summary>
        /// Each entry is the sweep angle of one slice, all equal to 360 / Denominator.
        /// </summary>
        private List<float> sliceDenomiList = new List<float>();
        /// <summary>
        /// Each value is multiplied by the slice angle to give a shaded wedge's start angle, so a
        /// value k shades the wedge starting k slices past 0 degrees.
        /// </summary>
        private List<int> sliceNumList = new List<int>();

        public bool IsDrawNumerator = true;
        /// <summary>
        /// Start angles of the outlined slices from the last pie paint, in order; GetSliceNumber
        /// uses them as its boundary table, so clicks only resolve after the pie has been painted.
        /// </summary>
        private List<float> arcAngelList = new List<float>();

        /// <summary>
        /// Size of the strip area in pixels; the paint handler overwrites these for ShapeIndex 1
        /// and the height for ShapeIndex 2.
        /// </summary>
        public int recWidth = 180;
        public int recHeight = 180;
      

        private bool isDeveloepr;
        private bool isLevel1, isLevel2, isLevel3;

        /// <summary>
        /// Selects the shape at paint time: 0 pie, 1 strips in a 180 by 180 box, 2 strips 130
        /// pixels high.
        /// </summary>
        public int ShapeIndex = 0;

        private IContainer components = null;

        /// <summary>
        /// isLevel3 stays false here; only SetCourseLevel sets it.
        /// </summary>
        public drawShape(bool IsDeveloepr, bool IsLevel1, bool IsLevel2)
        {
            InitializeComponent();
            isDeveloepr = IsDeveloepr;
            isLevel1 = IsLevel1; isLevel2 = IsLevel2;
        }

        public drawShape()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shaded slices are prefilled only under the developer, first or third level flags, so
        /// with the second flag alone the pie starts empty and the user shades it by clicking.
        /// </summary>
        public void DrawDenominatorNumerator()
        {
            if (Denominator != 0)
            {
                // Float division keeps fractional angles, e.g. Denominator 7 gives about 51.43
                // degrees per slice.
                float PieAngel = 360f / Denominator;
                sliceDenomiList.Clear();
                sliceNumList.Clear();
                for (int i = 0; i < Denominator; i++)
                {
                    sliceDenomiList.Add(PieAngel);
                }

                if (isDeveloepr || isLevel1 || isLevel3)
                {
                    for (int i = 0; i < Numerator; i++)
                    {
                        sliceNumList.Add(i + 1);
                    }
                }
                // Invalidate only queues a repaint; the drawing happens later in drawShape_Paint.
                this.Invalidate();
            }
        }

        
        /// <summary>
        /// Like DrawDenominatorNumerator, but prefills Numerator shaded slices whatever the level
        /// flags are.
        /// </summary>
        public void DrawPie()
        {
            if (Denominator != 0)
            {
                float PieAngel = 360f / Denominator;
                sliceDenomiList.Clear();
                sliceNumList.Clear();
                for (int i = 0; i < Denominator; i++)
                {
                    sliceDenomiList.Add(PieAngel);
                }
                for (int i = 0; i < Numerator; i++)
                {
                    sliceNumList.Add(i + 1);
                }

                this.Invalidate();
            }
        }
        /// <summary>
        /// Nothing is redrawn here; the flags take effect on the next draw call, paint or click.
        /// </summary>
        public void SetCourseLevel(bool IsLevel1, bool IsLevel2, bool IsLevel3)
        {
            isLevel1 = IsLevel1; isLevel2 = IsLevel2; isLevel3 = IsLevel3;

        }

       
        /// <summary>
        /// Fills the shaded wedges first and then outlines every slice over them, so the black
        /// borders stay visible. Angles follow GDI+, measured clockwise from the positive x axis,
        /// inside the fixed 180 by 180 box at (10, 2).
        /// </summary>
        private void drawCircle(Graphics g)
        {

            if (sliceDenomiList.Count > 0)
            {

                float startAngel = 0f;
                float sweepAngel = 0f;
                arcAngelList.Clear();

                Color penColor = Color.Black;

                g.SmoothingMode = SmoothingMode.HighQuality;

                sweepAngel = (float)sliceDenomiList[0];
                startAngel = 0;
                for (int i = 0; i < sliceNumList.Count; i++)
                {
                    SolidBrush myPShadeBrush;
                    if (isLevel3)
                        myPShadeBrush = new SolidBrush(Color.Red);
                    else
                        myPShadeBrush = new SolidBrush(Color.Blue);
                    // With Denominator 4 the slice angle is 90, so a stored value of 2 fills from
                    // 180 to 270 degrees.
                    g.FillPie(myPShadeBrush, 10, 2, 180, 180, sweepAngel * sliceNumList[i], sweepAngel);
                }

                sweepAngel = 0;
                startAngel = 0;
                foreach (float item in sliceDenomiList)
                {
                    float angle = (float)item;

                    // Reduces to the angle itself; each slice starts where the previous one ended,
                    // giving starts 0, 90, 180, 270 for four slices.
                    sweepAngel = 360 * angle / 360;

                    arcAngelList.Add(startAngel);
                    Pen myPenOutLine1 = new Pen(penColor, 2);
                    g.DrawPie(myPenOutLine1, 10, 2, 180, 180, startAngel, sweepAngel);
                    startAngel += sweepAngel;

                }
            }
        }

        /// <summary>
        /// Even denominators above 20000 take a separate square-drawing branch; every other nonzero
        /// denominator is drawn as vertical strips.
        /// </summary>
        private void DrawRectangleSahpes(Graphics g)
        {
            int startX = 4;

           
            if (Denominator > 20000)
            {
                if (Denominator % 2 == 0)
                {
                    int numeratorCount = Denominator / 2;

                    int denominatorCount = Denominator / 2;

                    int divRecWidth = recWidth / Denominator;

                    int startXPixel = 4;

                    int startYPixel = 4;

                  
                    for (int i = 1; i <= numeratorCount; i++)
                    {

                        for (int j = 1; j <= denominatorCount; j++)
                        {
                            DrawRectangle(startXPixel + (j - 1) * divRecWidth, startYPixel, divRecWidth, divRecWidth, g);
                        }
                        
                    }
                    startYPixel = startYPixel + divRecWidth;


                    return;
                }
                else
                {
                    startX = DevideHoriAndDrawRec(g, startX, Numerator, Denominator);
                    return;
                }
            }
            else if (Denominator != 0)
            {
                startX = DevideHoriAndDrawRec(g, startX, Numerator, Denominator);
            }
        }

        public int divRecWidth;
        /// <summary>
        /// Integer division sets the strip width, so 180 / 7 = 25 leaves 5 pixels unused at the
        /// right. The first numerator strips are filled light blue, then all denominator strips are
        /// outlined from x = 4 over them; the result is the x after the last outline, 4 + 7 * 25 =
        /// 179 here.
        /// </summary>
        private int DevideHoriAndDrawRec(Graphics g, int startX, int numerator, int denominator)
        {
            divRecWidth = recWidth / Denominator;
            for (int i = 1; i <= numerator; i++)
            {

                DrawFillRectangle(startX, 4, divRecWidth, recHeight, g);
                startX += divRecWidth;
            }

            startX = 4;
            for (int i = 1; i <= denominator; i++)
            {
                DrawRectangle(startX, 4, divRecWidth, recHeight, g);
                startX += divRecWidth;

            }

            return startX;
        }

        /// <summary>
        /// ShapeIndex values other than 0, 1 and 2 leave only the white background.
        /// </summary>
        private void drawShape_Paint(object sender, PaintEventArgs e)
        {
            if (ShapeIndex == 0)
                drawCircle(e.Graphics);
            if (ShapeIndex == 1)
            {
                recWidth = 180;
                recHeight = 180;
                DrawRectangleSahpes(e.Graphics);
            }
            if (ShapeIndex == 2)
            {

                recHeight = 130;
                DrawRectangleSahpes(e.Graphics);
            }
        }

        private void drawShape_Load(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Returns -1 when the point lies outside the ellipse inscribed in rect or almost at its
        /// center; the test sums squared offsets over squared half-axes, which is 1 on the edge.
        /// </summary>
        int GetSliceNumber(Rectangle rect, float[] angles, Point point)
        {
            float half_width = rect.Width / 2;
            float half_height = rect.Height / 2;
            float cx = rect.X + half_width;
            float cy = rect.Y + half_height;

            // Find the angle.
            float dx = point.X - cx;
            float dy = point.Y - cy;
            float test = (dx * dx) / half_width / half_width +
                (dy * dy) / half_height / half_height;
            if (test < 0.0001) return -1;
            if (test > 1f) return -1;

            // Screen y grows downward, so Atan2 already measures clockwise like the drawing
            // angles; negative results are shifted into the range 0 to 360.
            double theta = Math.Atan2(dy, dx);
            if (theta < 0d) theta += 2 * Math.PI;
            theta = theta * 180 / Math.PI;

            // Find the slice.
            for (int i = 0; i < angles.Length - 1; i++)
            {
                // With starts 0, 90, 180, 270, a theta of 200 first satisfies this at i = 2.
                if (theta <= angles[i + 1])
                {
                    return i;
                }
            }

            // Angles past the last start fall to the last slice; an empty table yields -1.
            return angles.Length - 1;
        }

        /// <summary>
        /// Each click appends the hit index, repeats of the same slice included, and the new count
        /// is compared with Numerator: equal raises "Welldone", fewer raises ClearMessageEvent,
        /// more raises "Try again.".
        /// </summary>
        private void drawShape_MouseDown(object sender, MouseEventArgs e)
        {
            if (isLevel2)
            {
                int s = GetSliceNumber(new Rectangle(10, 2, 180, 180), arcAngelList.ToArray(), new Point(e.X, e.Y));

                sliceNumList.Add(s);
                this.Invalidate();
                if (sliceNumList.Count == Numerator)
                {
                    StringEventArgs1 args = new StringEventArgs1("Welldone");
                    if (MessageEvent != null)
                    {
                        MessageEvent(this, args);
                    }
                }
                else if (sliceNumList.Count < Numerator)
                {
                    ClearMessageEvent(this, e);

                }
                else
                {
                    StringEventArgs1 args2 = new StringEventArgs1("Try again.");
                    if (MessageEvent != null)
                    {
                        MessageEvent(this, args2);
                    }
                }
            }
        }

        private void DrawRectangle(int x, int y, int width, int height, Graphics g)
        {

            g.DrawRectangle(new Pen(Color.Black), x, y, width, height);
        }
        private void DrawFillRectangle(int x, int y, int width, int height, Graphics g)
        {

            Rectangle rec = new Rectangle(x, y, width, height);
            g.FillRectangle(System.Drawing.Brushes.LightBlue, rec);
        }

        /// <summary>
        /// Disposes the designer container only when called with disposing true, then defers to the
        /// base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Makes a white 300 by 300 control and wires the Load, Paint and MouseDown handlers that
        /// all drawing and click handling go through.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Name = "drawShape";
            this.Size = new System.Drawing.Size(300, 300);
            this.Load += new System.EventHandler(this.drawShape_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.drawShape_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.drawShape_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
