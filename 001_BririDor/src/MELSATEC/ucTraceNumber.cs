/*
 * Provides up to three white panels on which the user hand-writes one digit each, and reads them
 * back as a number string. The constructor gives each panel its own Microsoft.Ink overlay and
 * recognizer context. CustomizeUI shows one, two or three panels to match the length of a given
 * number. GetNumber recognizes each panel's strokes as a single digit, joins the results in panel
 * order and then stops inking.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Ink;

namespace BririDor.MELSATEC
{
    public partial class ucTraceNumber : UserControl
    {
        InkOverlay oInk1;
        InkOverlay oInk2;
        InkOverlay oInk3;
        RecognizerContext oRC1;
        RecognizerContext oRC2;
        RecognizerContext oRC3;
        /// <summary>
        /// Saved right after InitializeComponent so CustomizeUI can put the panels back after the
        /// two-digit layout has moved them.
        /// </summary>
        Point pnNumber2Origin;
        Point pnNumber3Origin;
        public ucTraceNumber()
        {
            InitializeComponent();
            pnNumber2Origin = pnNumber2.Location;
            pnNumber3Origin = pnNumber3.Location;

            oInk1 = new InkOverlay();            
            // Binding the overlay to the panel's window handle makes it collect the strokes drawn
            // on that panel.
            oInk1.Handle = pnNumber1.Handle;         
            oInk1.Enabled = true;
            Recognizers recoGlobal = new Recognizers();
            Recognizer reco = recoGlobal.GetDefaultRecognizer();
            // Each panel gets its own context, so strokes from different panels are never
            // recognized together as one word.
            oRC1 = reco.CreateRecognizerContext();

            oInk2 = new InkOverlay();
            oInk2.Handle = pnNumber2.Handle;
            oInk2.Enabled = true;
            Recognizers recoGlobal2 = new Recognizers();
            Recognizer reco2 = recoGlobal2.GetDefaultRecognizer();
            oRC2 = reco2.CreateRecognizerContext();

            oInk3 = new InkOverlay();
            oInk3.Handle = pnNumber3.Handle;
            oInk3.Enabled = true;
            Recognizers recoGlobal3 = new Recognizers();
            Recognizer reco3 = recoGlobal3.GetDefaultRecognizer();
            oRC3 = reco3.CreateRecognizerContext();
        }

        private void ucTraceNumber_Load(object sender, EventArgs e)
        {
            
        }
        public void CustomizeUI(String Number)
        {
            // Lengths other than 1 to 3 leave the layout unchanged, and a null Number throws.
            if (Number.Length == 3)
            {
                pnNumber2.Location = pnNumber2Origin;
                pnNumber3.Location = pnNumber3Origin;
                pnNumber1.Visible = true;
                pnNumber2.Visible = true;
                pnNumber3.Visible = true;
            }
            // A single digit uses only the middle panel, restored to its designer position.
            if (Number.Length == 1)
            {
                pnNumber2.Location = pnNumber2Origin;
                pnNumber2.Visible = true;
                pnNumber1.Visible = false;
                pnNumber3.Visible = false;
            }
            if (Number.Length == 2)
            {
                pnNumber1.Visible = false;
                // This centres two panels with a 10-pixel gap. With Width 303 and panel width 84,
                // pnNumber2 goes to x = (int)((303 - 168) * 0.5) = 67, and pnNumber3 goes to 67 +
                // 84 + 10 = 161.
                pnNumber2.Location = new Point((int)((this.Width -2*pnNumber2.Width)*0.5), pnNumber2.Location.Y);
                pnNumber3.Location = new Point((int)((this.Width - 2 * pnNumber2.Width) * 0.5) + pnNumber2.Width+10, pnNumber2.Location.Y);
                pnNumber2.Visible = true;
                pnNumber3.Visible = true;
            }

        }
        public String GetNumber()
        {
            String NumberText = "";
            // The factoid limits recognition to exactly one digit, and Coerce forces the result to
            // fit it.
            String Expression1 = @"(0|1|2|3|4|5|6|7|8|9)";
            oRC1.Factoid = Expression1;
            oRC1.RecognitionFlags |= RecognitionModes.Coerce;
            oRC1.Strokes = oInk1.Ink.Strokes;
            oRC1.EndInkInput();
            RecognitionResult oResult1 = null;
            RecognitionStatus oStatus1 = 0;
            // Recognize runs only when the panel has strokes, so an empty panel adds nothing and
            // the result can be shorter than the number of visible panels.
            if (oInk1.Ink.Strokes.Count > 0)
            {
                oResult1 = oRC1.Recognize(out oStatus1);
            }
            oRC2.Factoid = Expression1;
            oRC2.RecognitionFlags |= RecognitionModes.Coerce;
            oRC2.Strokes = oInk2.Ink.Strokes;
            oRC2.EndInkInput();
            RecognitionResult oResult2 = null;
            RecognitionStatus oStatus2 = 0;
            if (oInk2.Ink.Strokes.Count > 0)
            {
                oResult2 = oRC2.Recognize(out oStatus2);
            }

            oRC3.Factoid = Expression1;
            oRC3.RecognitionFlags |= RecognitionModes.Coerce;
            oRC3.Strokes = oInk3.Ink.Strokes;
            oRC3.EndInkInput();

            RecognitionStatus oStatus3 = 0;
            RecognitionResult oResult3 = null;
            if (oInk3.Ink.Strokes.Count > 0)
            {
                oResult3 = oRC3.Recognize(out oStatus3);
            }
            // Digits are appended in panel order 1, 2, 3, which is also their left-to-right order
            // in every layout.
            if (oResult1 != null)
            {
                NumberText += oResult1.TopString;
            }
            if (oResult2 != null)
            {
                NumberText += oResult2.TopString;
            }
            if (oResult3 != null)
            {
                NumberText += oResult3.TopString;
            }
            
            // Enabled is set to true only in the constructor, so after this call the panels stop
            // taking new ink, and a later call re-reads the same strokes.
            oInk1.Enabled = false;
            oInk2.Enabled = false;
            oInk3.Enabled = false;

            return NumberText;
        }
        public bool ValidateText()
        {
            bool valid = true;
            return valid;
        }
    }
}
