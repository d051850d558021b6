/*
 * Handles the number-practice side of the evaluation form, along with the audio grids, pen-width
 * previews and image capture. Combo-box handlers parse the chosen symbol into the shared _SymbolID
 * field and the chosen alternative sample into StandardDataId. The helpers read both fields
 * afterwards, and a StandardDataId above zero makes them use that sample's PixelMatrix instead of
 * the symbol's own PixelData. A "TN" symbol puts nt and ntp into the two number panels and then
 * redraws guide dots and arrows. Any other symbol puts sit into the reference panel, and the
 * evaluate button then checks sit's answer instead of scoring a drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Media;
using AxWMPLib;
using BririDor;
using BririDor.NumberLogic;
using System.Linq;

namespace BririDor.EV
{
    public partial class frmEvaluate : Form
    {
        private void chkCaptureImage_CheckedChanged(object sender, EventArgs e)
        {
            // The capture button is enabled only while the check box is ticked, and drawArea's
            // capture flag follows the same state.
            if (chkCaptureImage.Checked)
            {
                btnCapture.Enabled = true;
                drawArea.IsCaptureAnimation = true;
            }
            else
            {
                btnCapture.Enabled = false;
                drawArea.IsCaptureAnimation = false;
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A RowIndex of -1 is the header row, so header clicks are ignored.
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 2)
                {
                    // EditedFormattedValue is read instead of Value because, during
                    // CellContentClick, a check-box click is still a pending edit and Value still
                    // holds the old state.
                    bool IsSelected = Convert.ToBoolean(dataGridView1.CurrentCell.EditedFormattedValue);
                    if (IsSelected)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Column 0 carries the asset ID as text; int.Parse throws if the cell
                        // holds anything that is not an integer.
                        int IDAsset = int.Parse(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
                        this.PlayLesson(IDAsset);
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        this.Cursor = Cursors.WaitCursor;
                        // Unticking stops playback by hand: it clears the auto-stop flag, then
                        // hides the player, empties its playlist and closes it.
                        IsAutoStopMediaPlayer = false;
                        axWindowsMediaPlayer1.Visible = false;
                        axWindowsMediaPlayer1.currentPlaylist.clear();
                        axWindowsMediaPlayer1.close();
                        this.Cursor = Cursors.Default;
                    }
                }
                // Column 3 only records the repeat choice in IsLessonAudioRepeat; nothing is
                // played here.
                if (e.ColumnIndex == 3)
                {
                    bool IsSelected = Convert.ToBoolean(dataGridView1.CurrentCell.EditedFormattedValue);
                    if (IsSelected)
                    {
                        this.IsLessonAudioRepeat = true;
                    }
                    else
                    {
                        this.IsLessonAudioRepeat = false;
                    }
                }
            }

        }

        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > -1)
            {
                if (e.ColumnIndex == 2)
                {
                    bool IsSelected = Convert.ToBoolean(dataGridView2.CurrentCell.EditedFormattedValue);
                    if (IsSelected)
                    {
                        this.Cursor = Cursors.WaitCursor;
                        int IDAsset = int.Parse(dataGridView2.Rows[e.RowIndex].Cells[0].Value.ToString());
                        // The asset ID from column 0 is looked up through aus; a null result skips
                        // playback but still restores the cursor.
                        Audio au = aus.GetAudio(IDAsset);
                        if (au != null)
                        {
                            // Contains matches ".mp3" anywhere in the name, so "x.mp3.wav" also
                            // takes the PlayMp3 route with the raw bytes wrapped in a stream.
                            if (au.FileName.Contains(".mp3"))
                            {
                                MemoryStream ss = new MemoryStream(au.Data);
                                this.PlayMp3(IDAsset, ss);
                            }
                            else
                            {
                                MemoryStream ss = new MemoryStream(au.Data);
                                SoundPlayer soundPlayer = new SoundPlayer(ss);
                                // PlaySync plays on the calling thread, so the form stays blocked
                                // under the wait cursor until the sound ends.
                                soundPlayer.PlaySync();
                            }
                        }
                        this.Cursor = Cursors.Default;
                    }
                    else
                    {
                        this.Cursor = Cursors.WaitCursor;
                        IsAutoStopMediaPlayer = false;
                        axWindowsMediaPlayer1.Visible = false;
                        axWindowsMediaPlayer1.currentPlaylist.clear();
                        axWindowsMediaPlayer1.close();
                        this.Cursor = Cursors.Default;
                    }
                }
                // Same pattern as the lesson grid, but this column sets IsSymbolAudioRepeat.
                if (e.ColumnIndex == 3)
                {
                    bool IsSelected = Convert.ToBoolean(dataGridView2.CurrentCell.EditedFormattedValue);
                    if (IsSelected)
                    {
                        this.IsSymbolAudioRepeat = true;
                    }
                    else
                    {
                        this.IsSymbolAudioRepeat = false;
                    }
                }
            }
        }

        private void tabPage3_Click(object sender, EventArgs e)
        {
        }

        private void picPenWidth_Paint(object sender, PaintEventArgs e)
        {
            // Previews the pen width by drawing a vertical line down the middle as thick as
            // trackBar1.Value; with an integer Width of 51, Width / 2 puts the line at x = 25.
            System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black, trackBar1.Value);
            e.Graphics.DrawLine(blackPen, new PointF(picPenWidth.Size.Width / 2, 0), new PointF(picPenWidth.Size.Width / 2, picPenWidth.Size.Height));
        }

        private void picPenWidth_Click(object sender, EventArgs e)
        {
        }

        private void picPenWidthP_Paint(object sender, PaintEventArgs e)
        {
            // Same preview for the second pen, with its thickness taken from trackBar2.
            System.Drawing.Pen blackPen = new System.Drawing.Pen(System.Drawing.Color.Black, trackBar2.Value);
            e.Graphics.DrawLine(blackPen, new PointF(picPenWidthP.Size.Width / 2, 0), new PointF(picPenWidthP.Size.Width / 2, picPenWidthP.Size.Height));
        }

        private void chkShowZoneprac_CheckedChanged(object sender, EventArgs e)
        {
            // This overwrites the shared _SymbolID with the tab-2 selection, and the number-tab
            // helpers read that field later; if TryParse fails, the field becomes 0.
            if (cmbSymbolTab2.SelectedValue != null)
            {
                int.TryParse(cmbSymbolTab2.SelectedValue.ToString(), out _SymbolID);
                Symbol s = ss.GetSymbol(_SymbolID);
                if (s != null)
                {
                    SetPracticeAreaZones(s);
                }
            }
        }

        private void chkShowGuideLineprac_CheckedChanged(object sender, EventArgs e)
        {
            // Reuses whatever _SymbolID was last parsed, by whichever combo box set it.
            Symbol s = ss.GetSymbol(_SymbolID);
            if (s != null)
            {
                SetPracticeGuideLine(s);
            }
        }

        private void chkCapturePracImage_CheckedChanged(object sender, EventArgs e)
        {
            // Each practice page has six draw areas, and the capture flag is copied to all of them
            // plus the per-page record in PracDrawingCaptureImage.
            for (int i = 0; i < 6; i++)
            {
                drawAreaList[PracDrawingPage, i].IsCaptureAnimation = chkCapturePracImage.Checked;
            }
            PracDrawingCaptureImage[PracDrawingPage] = chkCapturePracImage.Checked;
            // The save button becomes enabled whether the box was ticked or unticked.
            btnPracSaveImg.Enabled = true;
        }

        private void btnPracSaveImg_Click(object sender, EventArgs e)
        {
            string strImageName = "";
            saveFileDialog1.Filter = "GIF Files *.gif|*.gif;";
            DialogResult dr = saveFileDialog1.ShowDialog();
            if (dr == DialogResult.OK)
            {

                this.Cursor = Cursors.WaitCursor;
                string strdir = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
                strImageName = System.IO.Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                // Only areas with captured frames are saved, each to a name made from the chosen
                // base name, the page number and the area number, both one-based; with
                // "dir\pic.gif" chosen on page 0, area index 2 goes to "dir\pic1-3.gif".
                for (int i = 0; i < 6; i++)
                {
                    if (drawAreaList[PracDrawingPage, i].imageList.Count > 0)
                    {
                        DoSend(drawAreaList[PracDrawingPage, i], strdir + "\\" + strImageName + (PracDrawingPage + 1) + "-" + (i + 1) + ".gif");
                    }
                }
                this.Cursor = Cursors.Default;
                // The success message shows even when no area had frames to save.
                MessageBox.Show("Image  successfully captured", "BririDor BV");
            }
        }

        private void cmbSymbolTab2_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        private void SetNumberTracingData(Symbol s)
        {
            // Only Number symbols are loaded; any other type just resets nt. For a Number symbol,
            // ntp is reset first, then nt receives the symbol's own PixelData and AnimatedDelay,
            // and ntp's controls and guide line are set.
            if (s == null) return;
            if (s.MainType == Symbol.SymbolType.Number)
            {
                ntp.NewDrawing();
                nt.SetParametersAndShowSymbol(s.PixelData, s.AnimatedDelay,s);
                ntp.HideControls();
                nt.HideClearButton();
                ntp.SetGuideLine(s);
            }
            else
            {
                nt.NewDrawing();
            }
        }

        /// <summary>
        /// Same as the overload above, but the drawing data comes from the StandardData record with
        /// the given ID. If no record is found, ntp has still been reset but nothing new is shown.
        /// </summary>
        private void SetNumberTracingData(Symbol s, int StandardDataID)
        {
            if (s == null) return;
            if (s.MainType == Symbol.SymbolType.Number)
            {
                ntp.NewDrawing();
                StandardData std = stdds.GetStandardData(StandardDataID);
                if (std != null)
                {
                    nt.SetParametersAndShowSymbol(std.PixelMatrix, s.AnimatedDelay, s);
                    ntp.HideControls();
                    nt.HideClearButton();
                    ntp.SetGuideLine(s);
                }
            }
            else
            {
                nt.NewDrawing();
            }
        }

        private void btnEvalNumber_Click(object sender, EventArgs e)
        {
            Symbol s = ss.GetSymbol(_SymbolID);
            if (s != null)
            {
                // For "TN" symbols, the practice drawing is turned into a point matrix and scored
                // against the symbol, or against the chosen sample when StandardDataId is set. The
                // text result and TotalScore, as a percentage, are then shown.
                if (s.DrawSample == "TN")
                {
                    BririDor.NumberLogic.EvalNumber evalun = new BririDor.NumberLogic.EvalNumber();

                    var result = evalun.ValidateNumber(Utils.PreparePointMatrix(ntp.drawArea1), _SymbolID, StandardDataId);

                    txtResultsNumber.Text = result;
                    txtScoreNummber.Text = "\nYour overall score is " + evalun.TotalScore + "%";
                }
                else
                {
                    // Other symbols keep their answer data in PixelData split on '|'. Only a
                    // two-part value is checked, by passing the single character at index 2 of the
                    // second part to sit.Validate; other part counts leave the result text
                    // unchanged.
                    string[] sarray = s.PixelData.Split(new char[] { '|' });
                    if (sarray.Length == 2)
                    {
                        if (sit.Validate(sarray[1].Substring(2, 1)))
                        {
                            txtResultsNumber.Text = "Yes, You are correct.";
                        }
                        else
                        {
                            txtResultsNumber.Text = "Please try again.";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A Form must have TopLevel set to false before WinForms lets it be added to another
        /// control's Controls collection; it is shown and then hosted inside ctl.
        /// </summary>
        public static void ShowFormInContainerControl(Control ctl, Form frm)
        {
            frm.TopLevel = false;
            frm.Visible = true;
            ctl.Controls.Add(frm);
        }

        private void btnClearNumber_Click(object sender, EventArgs e)
        {
            // Clears both the drawing in ntp and the answer in sit, whichever of them is currently
            // in use.
            ntp.NewDrawing();
            sit.ClearAnswer();
        }

        private void chkShowGuidedDot_CheckedChanged(object sender, EventArgs e)
        {
            // Size is applied first so that the arrow and dots are redrawn at the new size.
            SetNumberSize();
            SetGuidedArraow();
            SetGuideLineDots();
        }

        private void SetGuideLineDots()
        {
            // When unticked, dots are turned off. When ticked, _SymbolID is re-parsed from
            // cmbSymbolNumber, and dots are drawn from the alternative sample if one is chosen,
            // otherwise from the symbol's PixelData, with the density taken from trackBarDots.
            if (chkShowGuidedDot.Checked)
            {
                if (cmbSymbolNumber.SelectedValue != null)
                {
                    int.TryParse(cmbSymbolNumber.SelectedValue.ToString(), out _SymbolID);
                    Symbol s = ss.GetSymbol(_SymbolID);
                    if (s != null)
                    {
                        if (StandardDataId > 0)
                        {
                            StandardData std = stdds.GetStandardData(StandardDataId);
                            ntp.DrawDots(std.PixelMatrix, trackBarDots.Value);
                        }
                        else
                        {
                            ntp.DrawDots(s.PixelData, trackBarDots.Value);
                        }
                    }
                }
            }
            else
            {
                ntp.DisableDrawDots();
            }
        }

        private void SetGuidedArraow()
        {
            // Chooses its data the same way as SetGuideLineDots, but reads _SymbolID as already
            // stored instead of re-parsing the combo box.
            if (chkShowArrow.Checked)
            {
                Symbol s = ss.GetSymbol(_SymbolID);
                if (s != null)
                {
                    if (StandardDataId > 0)
                    {
                        StandardData std = stdds.GetStandardData(StandardDataId);
                        ntp.ShowGuidedArrow(std.PixelMatrix);
                    }
                    else
                    {
                        ntp.ShowGuidedArrow(s.PixelData);
                    }
                }
            }
            else
            {
                ntp.HideGuidedArrow();
            }
        }

        private void trackBarDots_Scroll(object sender, EventArgs e)
        {
            // Moving the slider redraws the dots at the new value; nothing is drawn while the
            // check box is unticked.
            SetGuideLineDots();
        }

        private void cmbSymbolNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbolNumber.SelectedValue != null)
            {
                int.TryParse(cmbSymbolNumber.SelectedValue.ToString(), out _SymbolID);
                // A failed parse or a non-positive ID leaves the panels and the alternative list
                // untouched.
                if (_SymbolID > 0)
                {
                    Symbol s = ss.GetSymbol(_SymbolID);
                    if (s != null)
                    {
                        // For "TN", nt goes into the reference panel and ntp into the visible
                        // practice panel. Tracing data is loaded before the dots and arrow are
                        // set, and the guide controls are shown.
                        if (s.DrawSample == "TN")
                        {
                            panelNumberPrac.Visible = true;
                            panelNumberRef.Controls.Clear();
                            panelNumberRef.Controls.Add(nt);
                            panelNumberPrac.Controls.Clear();
                            panelNumberPrac.Controls.Add(ntp);
                            SetNumberTracingData(s);
                            SetGuideLineDots();
                            SetGuidedArraow();
                            chkShowGuidedDot.Visible = true;
                            chkShowArrow.Visible = true;
                            trackBarDots.Visible = true;
                        }
                        else
                        {
                            // For any other symbol, sit goes into the reference panel, sit
                            // receives the symbol's Data and PixelData, and the practice panel is
                            // hidden.
                            panelNumberPrac.Controls.Clear();
                            panelNumberRef.Controls.Clear();
                            panelNumberRef.Controls.Add(sit);
                            panelNumberPrac.Visible = false;
                            sit.SetPractice(s.Data, s.PixelData);

                            string[] praParam = s.PixelData.Split(new char[] { '|' });
                            // A third '|'-separated part equal to "D" also shows ntp for drawing;
                            // for example, a PixelData of "a|b|D" splits into three parts and
                            // turns the panel back on.
                            if (praParam.Length == 3 && praParam[2].Equals("D"))
                            {
                                panelNumberPrac.Controls.Add(ntp);
                                panelNumberPrac.Visible = true;
                            }
                            chkShowGuidedDot.Visible = false;
                            chkShowArrow.Visible = false;
                            trackBarDots.Visible = false;
                        }
                    }
                    // The alternative-sample list is rebuilt for every valid ID, even when
                    // GetSymbol returned null.
                    SetAltevativeNumberSample();
                }
            }
        }

        private void SetAltevativeNumberSample()
        {
            // Key -1 is kept for "Any", and each sample is keyed by its ID and labelled by its
            // sample number, for example ID 12 with SampleNo 3 shows as "Sample 3". Dictionary.Add
            // throws if two samples share an ID.
            Dictionary<int, string> source = new Dictionary<int, string>();
            source.Add(-1, "Any");
            var lstStd = stdds.GetAllStandardData(this.StandardID, _SymbolID);
            foreach (StandardData std in lstStd)
            {
                source.Add(std.ID, "Sample " + std.SampleNo);
            }
            // The dictionary is bound through a BindingSource, so each entry shows its Value and
            // gives its Key as the SelectedValue.
            this.cmbNumFbAlternative.DataSource = new BindingSource(source, null);
            this.cmbNumFbAlternative.DisplayMember = "Value";
            this.cmbNumFbAlternative.ValueMember = "Key";
        }

        private void SetAlternativeNumberSampleTab2()
        {
            // Builds the same list as SetAltevativeNumberSample, but for cmbPracAlternative, still
            // filtered by StandardID and the shared _SymbolID.
            Dictionary<int, string> source = new Dictionary<int, string>();
            source.Add(-1, "Any");
            var lstStd = stdds.GetAllStandardData(this.StandardID, _SymbolID);
            foreach (StandardData std in lstStd)
            {
                source.Add(std.ID, "Sample " + std.SampleNo);
            }
            this.cmbPracAlternative.DataSource = new BindingSource(source, null);
            this.cmbPracAlternative.DisplayMember = "Value";
            this.cmbPracAlternative.ValueMember = "Key";
        }

        private void cmbCourseNumberTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Standards are reloaded before the symbol list is refreshed.
            LoadStandardsNumber();
            SetSymbolNumber();
        }

        private void cmbLessonNumber_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetSymbolNumber();
        }

        private void chkShowArrow_CheckedChanged(object sender, EventArgs e)
        {
            SetGuidedArraow();
        }

        private void chkSize_CheckedChanged(object sender, EventArgs e)
        {
            // Same order as the dot handler: size first, then arrow and dots.
            SetNumberSize();
            SetGuidedArraow();
            SetGuideLineDots();
        }

        private void SetNumberSize()
        {
            // The two SetNumberSize arguments are 0.5 and 37.5 when the box is ticked and 1 and 0
            // when it is not, applied to both nt and ntp.
            if (chkSize.Checked)
            {
                nt.SetNumberSize(0.5f, 37.5f);
                ntp.SetNumberSize(0.5f, 37.5f);
            }
            else
            {
                nt.SetNumberSize(1, 0);
                ntp.SetNumberSize(1, 0);
            }
        }

        private void cmbNumFbAlternative_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The parsed key goes straight into StandardDataId, which the dot, arrow and evaluate
            // code all read. Choosing "Any" stores -1, so the else branch reloads the symbol's own
            // data.
            int.TryParse(cmbNumFbAlternative.SelectedValue.ToString(), out StandardDataId);
            if (StandardDataId > 0)
            {
                if (cmbSymbolNumber.SelectedValue != null)
                {
                    int.TryParse(cmbSymbolNumber.SelectedValue.ToString(), out _SymbolID);
                    if (_SymbolID > 0)
                    {
                        Symbol s = ss.GetSymbol(_SymbolID);
                        // The alternative sample is loaded before the arrow and dots, because
                        // those helpers pick their data from StandardDataId.
                        SetNumberTracingData(s, StandardDataId);
                        SetGuidedArraow();
                        SetGuideLineDots();
                    }
                }
            }
            else
            {
                int.TryParse(cmbSymbolNumber.SelectedValue.ToString(), out _SymbolID);
                if (_SymbolID > 0)
                {
                    Symbol s = ss.GetSymbol(_SymbolID);
                    SetNumberTracingData(s);
                    SetGuidedArraow();
                    SetGuideLineDots();
                }
            }
        }

        private void cmbPracAlternative_SelectedIndexChanged(object sender, EventArgs e)
        {
            int sid = 0;
            // Unlike the number tab, the chosen sample is kept in a local variable, and the shared
            // StandardDataId is left unchanged.
            int.TryParse(cmbPracAlternative.SelectedValue.ToString(), out sid);
            if (sid > 0)
            {
                StandardData std = stdds.GetStandardData(sid);
                // The symbol is taken from the sample's own SymbolID, not from _SymbolID.
                Symbol s = ss.GetSymbol(std.SymbolID);
                if (s != null)
                {
                    secondTab.SetParametersAndShowSymbol(std.PixelMatrix, s.AnimatedDelay, s);
                    secondTab.HideControls();
                    secondTab.HideClearButton();

                    pnPractice.Controls.Clear();

                    pnPractice.Controls.Add(secondTab);
                }
            }
            else
            {
                Symbol s = ss.GetSymbol(_SymbolID);
                if (s != null)
                {
                    // With "Any" chosen, the panel is emptied and refilled only for "TN" symbols,
                    // so any other symbol leaves it blank.
                    pnPractice.Controls.Clear();
                    if (s.DrawSample == "TN")
                    {
                        secondTab.SetParametersAndShowSymbol(s.PixelData, s.AnimatedDelay,s);
                        secondTab.HideControls();
                        secondTab.HideClearButton();
                        pnPractice.Controls.Add(secondTab);
                    }
                }
            }
        }

        private void picPPTTab1_Click(object sender, EventArgs e)
        {
        }

        private void btnGotol3Learn_Click(object sender, EventArgs e)
        {
            // IsLevel3 is set before Close, so the flag is already set when the form closes.
            IsLevel3 = true;
            this.Close();
        }
    }
}
