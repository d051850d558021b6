/*
 * Drives the lesson, practice, tracing and number tabs of the evaluation form. Combo-box handlers
 * load lesson or symbol content, such as pictures, slide images, audio and the practice drawing
 * pages, whenever the selected course, lesson or symbol changes. The form-wide fields CourseID,
 * StandardID and _SymbolID carry the selection between tabs, and tabControl1_SelectedIndexChanged
 * pushes them into the combos of the tab just shown. Drawing areas sit in drawAreaList as nine
 * pages of six areas each; practice pages load lazily, and their loaded state and capture flags
 * are kept per page. Handlers that find existing writing ask before reloading and, on refusal,
 * reset an Is...Changed flag and put the combo back, so the change event raised by that restore is
 * absorbed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace BririDor.EV
{
    public partial class frmEvaluate : Form
    {
        #region Load draw area tab2
        /// <summary>
        /// Prepares the six practice areas of the current page (PracDrawingPage) for the symbol
        /// chosen on tab 2. Panels and areas are reset to 150 by 180 first, so zone and guide-line
        /// data meant for that size land in place. The page is marked loaded only when the symbol
        /// exists, while audio is bound for the id in every case, including 0.
        /// </summary>
        private void LoadDrawAreaDataTab2()
        {
            pnDraw1.Width = 150; pnDraw2.Width = 150; pnDraw3.Width = 150; pnDraw4.Width = 150; pnDraw5.Width = 150; pnDraw6.Width = 150;
            pnDraw1.Height = 180; pnDraw2.Height = 180; pnDraw3.Height = 180; pnDraw4.Height = 180; pnDraw5.Height = 180; pnDraw6.Height = 180;
            for (int i = 0; i < 6; i++)
            {
                drawAreaList[PracDrawingPage, i].Width = 150;
                drawAreaList[PracDrawingPage, i].Height = 180;
            }

            // _SymbolID is reset first because TryParse is skipped on a null selection.
            // GetSymbol(0) is then asked for, and when it returns null only the cleared
            // description and the audio binding take effect.
            _SymbolID = 0;
            if (cmbSymbolTab2.SelectedValue != null) int.TryParse(cmbSymbolTab2.SelectedValue.ToString(), out _SymbolID);
            Symbol sym = ss.GetSymbol(_SymbolID);
            lblSymbolDes.Text = "";

            if (sym != null)
            {
                PracDrawingPageLoadStat[PracDrawingPage] = true;

                lblSymbolDes.Text = sym.Description;
                // Font-generated symbols get zones chosen by main type plus the guide-line image.
                // Other symbols get Number zones, and only while the show-zone box is checked.
                if (sym.IsCreatedImageFromFont)
                {
                    pnDraw1.Height = 180;
                    pnDraw2.Height = 180; pnDraw3.Height = 180; pnDraw4.Height = 180;
                    pnDraw5.Height = 180; pnDraw6.Height = 180;
                    SetPracticeAreaZones(sym);
                    SetPracticeGuideLine(sym);
                }
                else
                {
                    pnDraw1.Height = 180;
                    pnDraw2.Height = 180; pnDraw3.Height = 180; pnDraw4.Height = 180;
                    pnDraw5.Height = 180; pnDraw6.Height = 180;
                    for (int i = 0; i < 6; i++)
                    {
                        drawAreaList[PracDrawingPage, i].Height = 180;
                        if (chkShowZoneprac.Checked)
                        {
                            // Non-font symbols always use the Number zone set, whatever their main
                            // type; each zone call is followed by its colour call with fresh empty
                            // lists.
                            Utils.SetZonesFromDB(sym, drawAreaList[PracDrawingPage, i], new System.Collections.ArrayList(), new System.Collections.ArrayList(), ZoneLine.ImageType1.Number);
                            Utils.SetZonesColorFromDB(sym, drawAreaList[PracDrawingPage, i], new System.Collections.ArrayList(), new System.Collections.ArrayList(), ZoneLine.ImageType1.Number);
                        }
                    }
                }
            }
            DatabindAudio(_SymbolID);
        }
        #endregion

        /// <summary>
        /// Draws or removes zone lines on the six areas of the current practice page. Letters use
        /// the WindowsFontImage zone set and every other main type uses the Number set. Unchecking
        /// the show-zone box clears the lines and invalidates each area so it repaints without
        /// them.
        /// </summary>
        private void SetPracticeAreaZones(Symbol sym)
        {
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < 6; i++)
            {
                drawAreaList[PracDrawingPage, i].Height = 180;
                if (chkShowZoneprac.Checked)
                {
                    if (sym.MainType == Symbol.SymbolType.Letter)
                    {
                        Utils.SetZonesFromDB(sym, drawAreaList[PracDrawingPage, i], new System.Collections.ArrayList(), new System.Collections.ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
                        Utils.SetZonesColorFromDB(sym, drawAreaList[PracDrawingPage, i], new System.Collections.ArrayList(), new System.Collections.ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
                    }
                    else
                    {
                        Utils.SetZonesFromDB(sym, drawAreaList[PracDrawingPage, i], new System.Collections.ArrayList(), new System.Collections.ArrayList(), ZoneLine.ImageType1.Number);
                        Utils.SetZonesColorFromDB(sym, drawAreaList[PracDrawingPage, i], new System.Collections.ArrayList(), new System.Collections.ArrayList(), ZoneLine.ImageType1.Number);
                    }
                }
                else
                {
                    drawAreaList[PracDrawingPage, i].ClearZoneLine();
                    drawAreaList[PracDrawingPage, i].Invalidate();
                }
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Acts only on Letter symbols that have stored guide-line bytes. The bytes are decoded
        /// once, and the same Image becomes the background of all six areas at 0,0 with size 150 by
        /// 180, matching the area size so the guide covers the whole area. When the guide-line box
        /// is unchecked the backgrounds are cleared instead. For any other symbol nothing changes
        /// except the cursor.
        /// </summary>
        private void SetPracticeGuideLine(Symbol sym)
        {
            this.Cursor = Cursors.WaitCursor;
            Image newImage = null;
            if (sym.MainType == Symbol.SymbolType.Letter)
            {
                if (sym.GuildLineData != null)
                {
                    MemoryStream ms = new MemoryStream(sym.GuildLineData);
                    newImage = Image.FromStream(ms);
                    for (int i = 0; i < 6; i++)
                    {
                        if (chkShowGuideLineprac.Checked)
                        {
                            drawAreaList[PracDrawingPage, i].Height = 180;
                            drawAreaList[PracDrawingPage, i].SetBackground(0, 0, 150, 180, newImage);
                        }
                        else
                        {
                            drawAreaList[PracDrawingPage, i].ClearBackground();
                        }
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Wipes every practice page, and only after a Yes answer.
        /// </summary>
        private void btnClearT2_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You are about to clear all pages ?", "Clear Page", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                ClearPrecDrawAreaWriting();
            }
        }
        /// <summary>
        /// Undoes writing on all nine practice pages (indexes 0 to 8) of six areas each.
        /// btnClear_Click, by contrast, clears only the current page.
        /// </summary>
        private void ClearPrecDrawAreaWriting()
        {
            for (int j = 0; j < 9; j++)
            {
                for (int i = 0; i < 6; i++)
                {
                    drawAreaList[j, i].UndoAll();
                }
            }
        }
        #region Combo Change

        /// <summary>
        /// Handles a lesson change on tab 1. Events raised while the combo lacks focus, such as
        /// values set from code, are ignored. While IsTab1LessonChanged is false the event is
        /// absorbed: only the flag is set and nothing reloads. If writing exists the user may
        /// refuse, in which case the flag is reset and the combo goes back to StandardID.
        /// </summary>
        private void cmbLessonTab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (!cmb.Focused)
                return;

            if (!IsTab1LessonChanged)
            {
                IsTab1LessonChanged = true;
                return;
            }

            CheckForCourseLevel3();

            this.Cursor = Cursors.WaitCursor;

            if (CheckIsWritingExists())
            {
                if (MessageBox.Show("This action will clear the drawing area, continue? ?", "Delete course", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The order matters here: zones and guide lines are removed and every page's
                    // writing is undone before the new lesson loads its content.
                    ClearDrawAreaZoneGuideLines();
                    ClearPrecDrawAreaWriting();
                    SetLessonTab1();
                }
                else
                {
                    IsTab1LessonChanged = false;
                    cmbLessonTab1.SelectedValue = StandardID;
                }
            }
            else
            {
                SetLessonTab1();
            }

            // Runs whether the change was accepted or refused, so the course-based tab setup from
            // cmbCourseTab1 is applied in either outcome.
            CustomizeTabAsCousre(cmbCourseTab1);
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Reloads the lesson content, then rereads _SymbolID from the tab 1 symbol combo so that
        /// audio is bound to the symbol now shown. A null selection keeps the previous id.
        /// </summary>
        private void SetLessonTab1()
        {
            SetTab1LessonChange();

            if (cmbSymbolTab1.SelectedValue != null)
                int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out _SymbolID);
            DatabindAudio(_SymbolID);
        }
        /// <summary>
        /// Refreshes tab 1 in this order: symbol list, slides, lesson picture, then lesson audio.
        /// LoadPPT and LoadLessonImageTab1 both read cmbSymbolTab1 to choose between lesson and
        /// symbol content, so they run after SetSymbolTab1.
        /// </summary>
        private void SetTab1LessonChange()
        {
            SetSymbolTab1();
            LoadPPT();
            LoadLessonImageTab1();
            PlayLessonAudioT1();
        }

        #endregion

        #region Delete LessonImage & PPT
        /// <summary>
        /// A lesson value that does not parse leaves the id at 0, and nothing plays.
        /// </summary>
        private void btnPlayMediaT2_Click(object sender, EventArgs e)
        {
            int id = 0;
            int.TryParse(cmbLessonTab2.SelectedValue.ToString(), out id);
            if (id > 0)
            {
                Standard st = stds.GetStandard(id);
                if (st != null)
                {
                    // The file name decides the player. A name containing .mp3, .mp4, .avi or .wmv
                    // sends the stored bytes to PlayMp3. A name such as "intro.wav" falls through
                    // to SoundPlayer, whose PlaySync blocks the form until playback ends.
                    if (st.FileName.Contains(".mp3") || st.FileName.Contains(".mp4") || st.FileName.Contains(".avi") || st.FileName.Contains(".wmv"))
                    {
                        MemoryStream ms = new MemoryStream(st.Audio);
                        PlayMp3(st.ID, ms);
                    }
                    else
                    {
                        MemoryStream ms = new MemoryStream(st.Audio);
                        System.Media.SoundPlayer sp = new System.Media.SoundPlayer(ms);
                        sp.PlaySync();
                    }
                }
            }
        }

        /// <summary>
        /// Shows the tab 1 picture: a symbol value of "-1" selects the lesson's picture, and any
        /// other value selects the symbol's. Set Image is enabled only for a course active as
        /// teacher; Delete Image also needs a picture to exist. A null symbol selection clears both
        /// the lesson picture and the slide picture.
        /// </summary>
        private void LoadLessonImageTab1()
        {
            if (cmbSymbolTab1.SelectedValue != null)
            {
                if (cmbSymbolTab1.SelectedValue.ToString().Equals("-1"))
                {

                    // A lesson value that is null or does not parse leaves id at 0. If no Standard
                    // comes back, the picture box keeps what it already shows.
                    int id = 0;
                    if (cmbLessonTab1.SelectedValue != null) int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out id);
                    Standard st = stds.GetStandard(id);
                    Course crs = cs.GetCourse(CourseID);
                    btnSetImage.Enabled = false;
                    if (crs != null && crs.IsActiveAsTeacher)
                        btnSetImage.Enabled = true;
                    if (st != null)
                    {
                        // The old picture is removed before the new one is decoded, so a record
                        // without an image leaves the box empty.
                        picImageTab1.Image = null;
                        if (st.LessonImage != null)
                        {
                            MemoryStream ms = new MemoryStream(st.LessonImage);
                            Image newImage = Image.FromStream(ms);
                            picImageTab1.Image = newImage;

                            btnDeleteImage.Enabled = false;
                            if (crs != null && crs.IsActiveAsTeacher)
                                btnDeleteImage.Enabled = true;
                        }
                        else
                        {
                            btnDeleteImage.Enabled = false;
                        }
                    }
                }
                else
                {
                    if (cmbSymbolTab1.SelectedValue != null)
                    {
                        int sym = 0;

                        int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out sym);
                        Symbol sy = ss.GetSymbol(sym);
                        Course crs = cs.GetCourse(CourseID);
                        btnSetImage.Enabled = false;
                        if (crs != null && crs.IsActiveAsTeacher)
                            btnSetImage.Enabled = true;
                        if (sy != null)
                        {
                            picImageTab1.Image = null;
                            if (sy.LessonImage != null)
                            {
                                MemoryStream mss = new MemoryStream(sy.LessonImage);
                                Image newImagee = Image.FromStream(mss);
                                picImageTab1.Image = newImagee;

                                btnDeleteImage.Enabled = false;
                                if (crs != null && crs.IsActiveAsTeacher)
                                    btnDeleteImage.Enabled = true;
                            }
                            else
                            {
                                btnDeleteImage.Enabled = false;
                            }
                        }
                    }
                }
            }
            else
            {
                picImageTab1.Image = null;
                picPPTTab1.Image = null;
            }
        }

        /// <summary>
        /// Fills the tab 2 picture, which has no edit buttons. A symbol value of "-1" shows the
        /// lesson picture and puts the lesson description in lblLessonDes; any other value goes to
        /// LoadLessonImageBySymbol. A null symbol selection empties the picture.
        /// </summary>
        private void LoadLessonImageTab2()
        {
            if (cmbSymbolTab2.SelectedValue != null)
            {
                if (cmbSymbolTab2.SelectedValue.ToString().Equals("-1"))
                {
                    if (cmbLessonTab2.SelectedValue != null)
                    {
                        int id = 0;
                        int.TryParse(cmbLessonTab2.SelectedValue.ToString(), out id);
                        Standard st = stds.GetStandard(id);
                        if (st != null)
                        {
                            picImageTab2.Image = null;
                            lblLessonDes.Text = st.Description;
                            if (st.LessonImage != null)
                            {
                                MemoryStream ms = new MemoryStream(st.LessonImage);
                                Image newImage = Image.FromStream(ms);
                                picImageTab2.Image = newImage;
                            }
                        }
                    }
                }
                else
                {
                    LoadLessonImageBySymbol();

                }
            }
            else
            {
                picImageTab2.Image = null;
            }
        }
        /// <summary>
        /// Shows the selected symbol's lesson picture on tab 2. The picture box is emptied first,
        /// so a symbol without a lesson picture leaves it blank.
        /// </summary>
        private void LoadLessonImageBySymbol()
        {
            if (cmbSymbolTab2.SelectedValue != null)
            {

                int id = 0;
                int.TryParse(cmbSymbolTab2.SelectedValue.ToString(), out id);
                Symbol sy = ss.GetSymbol(id);
                if (sy != null)
                {
                    picImageTab2.Image = null;
                    if (sy.LessonImage != null)
                    {
                        MemoryStream ms = new MemoryStream(sy.LessonImage);
                        Image newImage = Image.FromStream(ms);
                        picImageTab2.Image = newImage;
                    }
                    if (sy.AnimatedImage != null)
                    {
                        MemoryStream ms = new MemoryStream(sy.AnimatedImage);
                        Image newImage = Image.FromStream(ms);
                    }
                }
            }
        }


        #endregion

        #region PPT

        /// <summary>
        /// The guard keeps PPTIndex from going below 0. When no slides are loaded the index is -1,
        /// so the click does nothing.
        /// </summary>
        private void btnMovePrev_Click(object sender, EventArgs e)
        {
            if (PPTIndex > 0)
            {
                PPTIndex--;
                SetPPTImage();
                SetPPTButtons();
            }
        }
        /// <summary>
        /// Enables both arrows, then disables the ones at the ends. With three slides, index 0
        /// disables Prev and the label reads "Page 1 of 3 Pages", and index 2 disables Next. With a
        /// single slide both arrows are disabled.
        /// </summary>
        private void SetPPTButtons()
        {
            btnMovePrev.Enabled = true;
            btnMoveNext.Enabled = true;

            if (PPTIndex == 0)
            {
                btnMovePrev.Enabled = false;
            }
            if (PPTIndex == PPTList.Length - 1)
            {
                btnMoveNext.Enabled = false;
            }
            lblPPTNo.Text = "Page " + (PPTIndex + 1).ToString() + " of " + PPTList.Length + " Pages";
        }

        /// <summary>
        /// Loads slides for the lesson when the symbol value is "-1", and for the symbol otherwise.
        /// PPTIndex and the page label are set only when at least one slide exists. With no slides,
        /// the picture stays cleared, the label stays empty and PPTIndex stays -1, so the arrows
        /// do nothing.
        /// </summary>
        private void LoadPPT()
        {
            // The index and label are reset before loading, so a previous lesson's slide position
            // never carries over.
            if (cmbSymbolTab1.SelectedValue != null)
            {
                lblPPTNo.Text = "";
                PPTIndex = -1;
                if (cmbSymbolTab1.SelectedValue.ToString().Equals("-1"))
                {
                    if (cmbLessonTab1.SelectedValue != null)
                    {
                        int lid = 0;
                        picPPTTab1.Image = null;
                        int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out lid);
                        // Lesson slides are fetched as Lesson content by lesson id. The symbol
                        // branch below fetches Symbol content by symbol id.
                        PPTList = spps.GetAllStandardPPT(lid, StandardPPT.ContentType.Lesson);
                        Course crs = cs.GetCourse(CourseID);
                        btnUploadPPT.Enabled = false;
                        if (crs != null && crs.IsActiveAsTeacher)
                            btnUploadPPT.Enabled = true;
                        if (PPTList.Length > 0)
                        {
                            PPTIndex = 0;

                            SetPPTImage();
                            SetPPTButtons();

                            btnDeletePPT.Enabled = false;
                            if (crs != null && crs.IsActiveAsTeacher)
                                btnDeletePPT.Enabled = true;
                        }
                        else
                        {
                            btnDeletePPT.Enabled = false;
                        }
                    }
                }
                else
                {
                    if (cmbSymbolTab1.SelectedValue != null)
                    {
                        int sid = 0;
                        picPPTTab1.Image = null;
                        int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out sid);
                        PPTList = spps.GetAllStandardPPT(sid, StandardPPT.ContentType.Symbol);
                        Course crs = cs.GetCourse(CourseID);
                        if (crs != null && crs.IsActiveAsTeacher)
                            btnUploadPPT.Enabled = true;
                        if (PPTList.Length > 0)
                        {
                            PPTIndex = 0;
                            SetPPTImage();
                            SetPPTButtons();
                            btnDeletePPT.Enabled = false;
                            if (crs != null && crs.IsActiveAsTeacher)
                                btnDeletePPT.Enabled = true;
                        }
                        else
                        {
                            btnDeletePPT.Enabled = false;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Decodes the slide at PPTIndex into the tab 1 slide picture. Callers set PPTIndex inside
        /// the list bounds first. A slide without image bytes leaves the previously shown picture
        /// in place.
        /// </summary>
        private void SetPPTImage()
        {
            if (PPTList != null)
            {
                StandardPPT pptItem = PPTList[PPTIndex];
                if (pptItem.ImagePPT != null)
                {
                    MemoryStream ms = new MemoryStream(pptItem.ImagePPT);
                    Image newImage = Image.FromStream(ms);
                    picPPTTab1.Image = newImage;
                }
            }
        }

        /// <summary>
        /// Advances only while a next slide exists. With three slides, index 1 moves to 2, and
        /// index 2 stays where it is.
        /// </summary>
        private void btnMoveNext_Click(object sender, EventArgs e)
        {
            if (PPTList != null)
            {
                if (PPTIndex + 1 < PPTList.Length)
                {
                    PPTIndex++;
                    SetPPTImage();
                    SetPPTButtons();
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles a lesson change on tab 2, with the same guards as the tab 1 handler: unfocused
        /// events are ignored, the first event after the flag is cleared is absorbed, and a refusal
        /// restores StandardID. The alternative number sample and the course setup after the branch
        /// run in every outcome that gets past the guards.
        /// </summary>
        private void cmbLessonTab2_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (!cmb.Focused)
                return;

            if (!IsTab2LessonChanged)
            {
                IsTab2LessonChanged = true;
                return;
            }

            if (CheckIsWritingExists())
            {
                if (MessageBox.Show("This action will clear the drawing area, continue? ?", "Delete course", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SetTab2LessonCombo();
                }
                else
                {
                    IsTab2LessonChanged = false;
                    cmbLessonTab2.SelectedValue = StandardID;
                }
            }
            else
            {
                SetTab2LessonCombo();
            }
            SetAlternativeNumberSampleTab2();
            CustomizeTabAsCousre(cmbCourseTab2);
        }
        /// <summary>
        /// Performs a full tab 2 reload. The media player is stopped, zones and guide lines are
        /// removed, and writing on all nine pages is undone before the lesson and symbol are set.
        /// Audio is bound last, for the symbol the combo shows at that point.
        /// </summary>
        private void SetTab2LessonCombo()
        {
            this.Cursor = Cursors.WaitCursor;
            ClearMediaPlayer();
            ClearDrawAreaZoneGuideLines();
            ClearPrecDrawAreaWriting();
            SetTab2LessonChange();
            SetTab2SymbolChange();
            if (cmbSymbolTab2.SelectedValue != null)
                int.TryParse(cmbSymbolTab2.SelectedValue.ToString(), out _SymbolID);
            DatabindAudio(_SymbolID);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Refreshes the symbol list before the picture, because LoadLessonImageTab2 reads
        /// cmbSymbolTab2 to choose between lesson and symbol content. The lesson audio plays last.
        /// </summary>
        private void SetTab2LessonChange()
        {
            SetSymbolTab2();
            LoadLessonImageTab2();
            PlayLessonAudioT2();
        }

        /// <summary>
        /// After a Yes answer, deletes the tab 1 picture from the lesson record when the symbol
        /// value is "-1", and from the symbol record otherwise. The record is saved with
        /// LessonImage set to null and the tab 1 picture is cleared. Tab 2's picture is then
        /// reloaded from tab 2's own combos.
        /// </summary>
        private void btnDeleteImage_Click(object sender, EventArgs e)
        {
            if (cmbSymbolTab1.SelectedValue != null)
            {
                if (cmbSymbolTab1.SelectedValue.ToString().Equals("-1"))
                {
                    if (cmbLessonTab1.SelectedValue != null)
                        if (MessageBox.Show("You are about to delete the image ?", "Delete image", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            int id = 0;
                            int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out id);
                            Standard st = stds.GetStandard(id);
                            if (st != null)
                            {
                                st.LessonImage = null;
                                stds.UpdateStandard(st);
                                picImageTab1.Image = null;
                                LoadLessonImageTab2();
                                MessageBox.Show("Image deleted successfully", "Image Delete");
                            }
                        }
                }
                else
                {
                    if (cmbSymbolTab1.SelectedValue != null)
                        if (MessageBox.Show("You are about to delete the image ?", "Delete image", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            int id = 0;
                            int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out id);
                            Symbol st = ss.GetSymbol(id);
                            if (st != null)
                            {
                                st.LessonImage = null;
                                ss.UpdateSymbol(st);
                                picImageTab1.Image = null;
                                LoadLessonImageTab2();
                                MessageBox.Show("Image deleted successfully", "Image Delete");
                            }
                        }
                }
            }
        }
        /// <summary>
        /// Deletes every slide for the lesson when the symbol value is "-1", and for the symbol
        /// otherwise. The list, picture and index are cleared so the arrows do not read deleted
        /// slides.
        /// </summary>
        private void btnDeletePPT_Click(object sender, EventArgs e)
        {

            if (cmbSymbolTab1.SelectedValue != null)
                if (MessageBox.Show("You are about to delete the PPT ?", "Delete PPT", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    if (cmbSymbolTab1.SelectedValue.ToString().Equals("-1"))
                    {
                        int id = 0;
                        int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out id);

                        StandardPPT[] li = spps.GetAllStandardPPT(id, StandardPPT.ContentType.Lesson);
                        foreach (StandardPPT sppt in li)
                        {
                            spps.DeleteStandardPPT(sppt.ID);
                            PPTList = null;
                            picPPTTab1.Image = null;
                        }
                        lblPPTNo.Text = "";
                        PPTIndex = -1;
                        MessageBox.Show("PPT deleted successfully", "PPT Delete");
                    }
                    else
                    {
                        int id = 0;
                        int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out id);

                        StandardPPT[] li = spps.GetAllStandardPPT(id, StandardPPT.ContentType.Symbol);
                        foreach (StandardPPT sppt in li)
                        {
                            spps.DeleteStandardPPT(sppt.ID);
                            PPTList = null;
                            picPPTTab1.Image = null;
                        }
                        lblPPTNo.Text = "";
                        PPTIndex = -1;
                        MessageBox.Show("PPT deleted successfully", "PPT Delete");
                    }
                }
        }
        /// <summary>
        /// Plays the tab 1 lesson media. A lesson id of 0 or less plays nothing, and the file name
        /// chooses between PlayMp3 and a blocking SoundPlayer.
        /// </summary>
        private void btnPlayMediaT1_Click(object sender, EventArgs e)
        {
            int id = 0;
            int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out id);
            if (id > 0)
            {
                Standard st = stds.GetStandard(id);
                if (st != null)
                {
                    if (st.FileName.Contains(".mp3") || st.FileName.Contains(".mp4") || st.FileName.Contains(".avi") || st.FileName.Contains(".wmv"))
                    {
                        MemoryStream ms = new MemoryStream(st.Audio);
                        PlayMp3(st.ID, ms);
                    }
                    else
                    {
                        MemoryStream ms = new MemoryStream(st.Audio);
                        System.Media.SoundPlayer sp = new System.Media.SoundPlayer(ms);
                        sp.PlaySync();
                    }
                }
            }
        }

        #region Symbol Changes

        /// <summary>
        /// Handles a symbol change on tab 1, with the same focus and flag guards as the lesson
        /// combo. When writing exists and the user refuses, the flag is reset and the combo goes
        /// back to _SymbolID. Otherwise _SymbolID is first read from cmbSymbol, and
        /// SetTab1SymbolChange then replaces it with the tab 1 selection when that selection is not
        /// null.
        /// </summary>
        private void cmbSymbolTab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (!cmb.Focused)
                return;

            if (!IsTab1SymbolChanged)
            {
                IsTab1SymbolChanged = true;
                return;
            }

            if (CheckIsWritingExists())
            {
                if (MessageBox.Show("This action will clear the drawing area, continue?", "Clear writing.", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ClearDrawAreaZoneGuideLines();
                    ClearPrecDrawAreaWriting();
                    if (cmbSymbol.SelectedValue != null)
                        int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);

                    SetTab1SymbolChange();
                    ClearMediaPlayer();
                }
                else
                {
                    IsTab1SymbolChanged = false;
                    cmbSymbolTab1.SelectedValue = _SymbolID;
                }
            }
            else
            {
                if (cmbSymbol.SelectedValue != null)
                    int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);
                SetTab1SymbolChange();
                ClearMediaPlayer();
            }
            CustomizeTabAsSymbol(cmb);
        }
        /// <summary>
        /// Empties the Windows Media Player playlist, then closes the current media so nothing
        /// keeps playing after a content change.
        /// </summary>
        private void ClearMediaPlayer()
        {
            axWindowsMediaPlayer1.currentPlaylist.clear();
            axWindowsMediaPlayer1.close();
        }
        /// <summary>
        /// Loads audio, picture and slides for the tab 1 symbol, then records the same id in
        /// _SymbolIdPrv. On a switch to tab 2 the two ids are compared to decide whether practice
        /// writing must be cleared. A value that does not parse sets both ids to 0.
        /// </summary>
        private void SetTab1SymbolChange()
        {
            if (cmbSymbolTab1.SelectedValue != null)
            {
                int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out _SymbolID);
                DatabindAudio(_SymbolID);
                LoadLessonImageTab1();
                LoadPPT();

                int.TryParse(cmbSymbolTab1.SelectedValue.ToString(), out _SymbolIdPrv);
            }
        }
        /// <summary>
        /// Passes the symbol's PixelData string to ufraction, but only for FractionChallenge
        /// symbols. For any other type, or when no symbol is found, nothing happens.
        /// </summary>
        private void SetFractionChallange()
        {
            Symbol sym = ss.GetSymbol(_SymbolID);
            if (sym != null && sym.MainType == Symbol.SymbolType.FractionChallenge)
            {
                ufraction.SetDataFromtString(sym.PixelData);
            }
        }
        #endregion

        /// <summary>
        /// Syncs the newly shown tab with the shared CourseID, StandardID and _SymbolID and loads
        /// its content. Only tab 1 can show the image and slide edit buttons, and only for a course
        /// active as teacher; tabs 2 and 3 hide them. Column 3 of dataGridView2 is editable on tab
        /// 1 and read-only on tab 2.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabindexChanged = true;
            if (tabControl1.SelectedTab == tabPage1)
            {
                if (CourseID > 0)
                    cmbCourseTab1.SelectedValue = CourseID;

                if (cmbCourseTab1.SelectedValue != null)
                {
                    // CourseID is taken back from the combo here, so a value that fails to parse
                    // sets it to 0.
                    int.TryParse(cmbCourseTab1.SelectedValue.ToString(), out CourseID);
                    Course crs = cs.GetCourse(CourseID);
                    if (crs != null && crs.IsActiveAsTeacher)
                    {
                        btnDeleteImage.Visible = true;
                        btnDeletePPT.Visible = true;
                        btnSetImage.Visible = true;
                        btnUploadPPT.Visible = true;
                    }
                }
                dataGridView2.Columns[3].ReadOnly = false;

                if (CourseID > 0)
                    cmbCourseTab1.SelectedValue = CourseID;

                // Content is loaded by explicit calls here, because values set from code reach the
                // lesson and symbol handlers while those combos lack focus, and the handlers
                // return early.
                if (StandardID > 0)
                {
                    cmbLessonTab1.SelectedValue = StandardID;
                    SetTab1LessonChange();
                }

                if (_SymbolID > 0)
                {
                    cmbSymbolTab1.SelectedValue = _SymbolID;
                    SetTab1SymbolChange();
                }
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                btnDeleteImage.Visible = false;
                btnDeletePPT.Visible = false;
                btnSetImage.Visible = false;
                btnUploadPPT.Visible = false;
                dataGridView2.Columns[3].ReadOnly = true;
                if (CourseID > 0)
                    cmbCourseTab2.SelectedValue = CourseID;
                if (StandardID > 0)
                {
                    cmbLessonTab2.SelectedValue = StandardID;
                    SetTab2LessonChange();
                }
                // Zones and guide lines are always removed on entering tab 2. Writing is undone
                // only when the symbol differs from the one last loaded on tab 1: _SymbolIdPrv 5
                // with _SymbolID 5 keeps the practice pages, while 5 with 7 clears them.
                ClearDrawAreaZoneGuideLines();
                if (_SymbolIdPrv != _SymbolID)
                {
                    ClearPrecDrawAreaWriting();
                }

                if (_SymbolID > 0)
                {
                    cmbSymbolTab2.SelectedValue = _SymbolID;
                    SetTab2SymbolChange();
                    SetAlternativeNumberSampleTab2();
                }
                // An id of -1 selects lesson-level content. The combo is set to -1 and the symbol
                // change runs, but the alternative number sample is not set.
                if (_SymbolID == -1)
                {
                    cmbSymbolTab2.SelectedValue = _SymbolID;
                    SetTab2SymbolChange();
                }
            }
            else if (tabControl1.SelectedTab == tabPage3)
            {
                btnDeleteImage.Visible = false;
                btnDeletePPT.Visible = false;
                btnSetImage.Visible = false;
                btnUploadPPT.Visible = false;
                if (CourseID > 0)
                    cmbCourse.SelectedValue = CourseID;
                if (StandardID > 0)
                {
                    cmbStandard.SelectedValue = StandardID;
                    SetTab3LessonChange();
                }

                if (_SymbolID > 0)
                {
                    cmbSymbol.SelectedValue = _SymbolID;
                    SetTab3SymbolChange();
                }
                // On tab 3, an id of -1 is replaced by whatever cmbSymbol shows, and that symbol
                // is then loaded.
                if (_SymbolID == -1 && cmbSymbol.SelectedValue != null)
                {
                    int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);
                    SetTab3SymbolChange();
                }
            }
            else if (tabControl1.SelectedTab == panelNumber)
            {
                if (CourseID > 0)
                    cmbCourseNumberTab.SelectedValue = CourseID;
                if (StandardID > 0)
                {
                    cmbLessonNumber.SelectedValue = StandardID;
                }
                // The lesson tab's "Key Notes" (-1) names no number: the number shown is taken.
                if (_SymbolID == -1 && cmbSymbolNumber.SelectedValue != null)
                    int.TryParse(cmbSymbolNumber.SelectedValue.ToString(), out _SymbolID);
                // Number tracing data is loaded only when a positive id resolves to a symbol.
                if (_SymbolID > 0)
                {
                    cmbSymbolNumber.SelectedValue = _SymbolID;
                    Symbol s = ss.GetSymbol(_SymbolID);
                    if (s != null)
                        SetNumberTracingData(s);
                }
            }

        }
        #region Practice tab2 next & prev
        /// <summary>
        /// Moves to the next of the nine practice pages (0 to 8). From page 7 it shows page 8,
        /// labelled "9". A further click at page 8 only disables Next. The capture checkbox is
        /// restored from the page's stored flag.
        /// </summary>
        private void btnParcNex_Click(object sender, EventArgs e)
        {
            if (PracDrawingPage < 8)
            {
                this.Cursor = Cursors.WaitCursor;
                PracDrawingPage++;
                btnPatcPrev.Enabled = true;
                SetPracticeArea();

                this.chkCapturePracImage.Checked = PracDrawingCaptureImage[PracDrawingPage];


                // LoadDrawAreaDataTab2 reads PracDrawingPage, so the page number must be advanced
                // before this check. Each page is filled at most once, on the first visit.
                if (!PracDrawingPageLoadStat[PracDrawingPage])
                {
                    PracDrawingPageLoadStat[PracDrawingPage] = true;
                    LoadDrawAreaDataTab2();
                }
                lblPracPageNo.Text = (PracDrawingPage + 1).ToString();
                this.Cursor = Cursors.Default;
            }
            else
            {
                btnParcNex.Enabled = false;
            }
        }

        /// <summary>
        /// Steps back one page, stopping at page 0. It re-enables Next, restores the page's capture
        /// flag and fills a page not yet loaded, in the same order as the Next handler.
        /// </summary>
        private void btnPatcPrev_Click(object sender, EventArgs e)
        {
            if (PracDrawingPage > 0)
            {
                this.Cursor = Cursors.WaitCursor;

                PracDrawingPage--;

                btnParcNex.Enabled = true;
                SetPracticeArea();

                chkCapturePracImage.Checked = PracDrawingCaptureImage[PracDrawingPage];


                if (!PracDrawingPageLoadStat[PracDrawingPage])
                {
                    PracDrawingPageLoadStat[PracDrawingPage] = true;
                    LoadDrawAreaDataTab2();
                }

                lblPracPageNo.Text = (PracDrawingPage + 1).ToString();

                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        /// <summary>
        /// Handles a course change on tab 1. There is no focus check; only IsTab1CourseChanged
        /// guards it, so the first event after the flag is cleared is absorbed, including the one
        /// raised by restoring CourseID. After the branch, when fv exists, it receives CourseID and
        /// Databind is called, and the course setup and level check run in every outcome.
        /// </summary>
        private void cmbCourseTab1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsTab1CourseChanged)
            {
                IsTab1CourseChanged = true;
                return;
            }

            if (CheckIsWritingExists())
            {
                if (MessageBox.Show("This action will clear the drawing area, continue? ?", "Delete course", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SetTab1CourseChange();
                }
                else
                {
                    IsTab1CourseChanged = false;
                    cmbCourseTab1.SelectedValue = CourseID;
                }
            }
            else
            {
                SetTab1CourseChange();
            }

            if (fv != null)
            {
                fv._CourseID = CourseID;
                fv.Databind();
            }
            CustomizeTabAsCousre(cmbCourseTab1);
            CheckForCourseLevel3();
        }

        /// <summary>
        /// Reloads, in order, the lesson list, the lesson content and the symbol content for tab 1.
        /// </summary>
        private void SetTab1CourseChange()
        {
            LoadStandardsTab1();
            SetTab1LessonChange();
            SetTab1SymbolChange();
        }

        /// <summary>
        /// Handles a course change on tab 2, guarded only by IsTab2CourseChanged. A refusal resets
        /// the flag and restores CourseID.
        /// </summary>
        private void cmbCourseTab2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!IsTab2CourseChanged)
            {
                IsTab2CourseChanged = true;
                return;
            }

            if (CheckIsWritingExists())
            {
                if (MessageBox.Show("This action will clear the drawing area, continue? ?", "Delete course", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    SetTab2CourseCombo();
                }
                else
                {
                    IsTab2CourseChanged = false;
                    cmbCourseTab2.SelectedValue = CourseID;
                }
            }
            else
            {
                SetTab2CourseCombo();
            }
        }
        /// <summary>
        /// Rereads _SymbolID from the tab 2 symbol combo after the lesson reload, so
        /// SetTab2SymbolChange uses the symbol now shown. A null selection keeps the previous id.
        /// </summary>
        private void SetTab2CourseCombo()
        {
            LoadStandardsTab2();
            SetTab2LessonChange();
            if (cmbSymbolTab2.SelectedValue != null)
                int.TryParse(cmbSymbolTab2.SelectedValue.ToString(), out _SymbolID);
            SetTab2SymbolChange();
        }

        #region Course Changes

        /// <summary>
        /// Handles a course change on tab 3 without any confirmation. The results box is cleared
        /// and the lessons and lesson content are reloaded. The shown symbol is then loaded as
        /// letter tracing, or as number tracing data for every other main type.
        /// </summary>
        private void cmbCourse_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtResults.Clear();
            LoadStandards();
            SetTab3LessonChange();
            if (cmbSymbol.SelectedValue != null)
                int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);
            Symbol sym = ss.GetSymbol(_SymbolID);
            if (sym != null)
            {
                if (sym.MainType == Symbol.SymbolType.Letter)
                {
                    SetTab3SymbolChange();
                }
                else
                {
                    SetNumberTracingData(sym);
                }
            }
        }

        #endregion
        /// <summary>
        /// Moves the caret to the end and scrolls to it, so the newest results stay in view as text
        /// is added.
        /// </summary>
        private void txtResults_TextChanged(object sender, EventArgs e)
        {
            txtResults.SelectionStart = txtResults.Text.Length;
            txtResults.ScrollToCaret();
        }
        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        /// Clears only the six areas of the current practice page, and only after a Yes answer.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You are about to clear  the current page ?", "Clear Page", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                for (int i = 0; i < 6; i++)
                {
                    drawAreaList[PracDrawingPage, i].UndoAll();
                }
            }
        }

        private void chkLoadSymbolLevelImage_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void chkSymbolLevelImages_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Clicking the tab 3 course combo sets TabindexChanged to false; any tab switch sets it
        /// back to true.
        /// </summary>
        private void cmbCourse_Click(object sender, EventArgs e)
        {
            TabindexChanged = false;
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }
    }
}
