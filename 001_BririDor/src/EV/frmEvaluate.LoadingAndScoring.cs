/*
 * Builds the evaluation window: it places the writing pads, fills the course, lesson and symbol
 * pickers from service objects, shows tab pages to suit the chosen course level or symbol type,
 * loads the chosen symbol's images, audio and saved feedback, and scores a handwritten symbol. The
 * constructor creates every pad, and Load then docks them into panels and fills the pickers in
 * order: courses first, then lessons from the selected course, then symbols from the selected
 * lesson. CourseID, StandardID and _SymbolID are shared fields. Many methods overwrite them from
 * whichever combo they read, so their values depend on which loader ran last. Evaluate turns the
 * pad's strokes into point strings and combines several scores. It then saves the feedback text
 * and stroke sample back onto the symbol, where LoadFontTabData reads them to redisplay.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using AForge.Neuro;
using AForge.Neuro.Learning;
using BririDor.SYBEZO;
using System.Media;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Management;

namespace BririDor.EV
{
    public partial class frmEvaluate : Form
    {
        
        #region Public Memebers

        /// <summary>
        /// These service objects are created once with the form and shared by the loaders below,
        /// except SetImage, which makes its own SymbolServices.
        /// </summary>
        StandardServices stds = new StandardServices();
        StandardDataServices stdds = new StandardDataServices();
        CourseServices cs = new CourseServices();
        SymbolServices ss = new SymbolServices();
        AudioServices aus = new AudioServices();
        SymbolImageServices sis = new SymbolImageServices();
        ZoneLineServices zls = new ZoneLineServices();
        StandardPPTServices spps = new StandardPPTServices();

        int StandardDataId = -1;
        /// <summary>
        /// The roaming application-data folder with "\BririDor\" appended, ending in a backslash so
        /// that a file name can be concatenated straight onto it.
        /// </summary>
        string FileName1 = String.Concat(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "\\BririDor\\");
        int PPTIndex = -1;

        /// <summary>
        /// Nine practice pages of six pads each. PracDrawingPage selects the row and
        /// SetPracticeArea shows that row's six pads, so the page index must stay within 0 to 8.
        /// </summary>
        DrawArea[,] drawAreaList = new DrawArea[9, 6];
        /// <summary>
        /// There is one flag per practice page, nine to match the first dimension of drawAreaList,
        /// and Load resets every flag to false.
        /// </summary>
        private bool[] PracDrawingPageLoadStat = new bool[] {false,false,false,false,false,false,false,false,false};
        private bool[] PracDrawingCaptureImage = new bool[] { false, false, false, false, false, false, false, false, false };
        bool IsAutoStopMediaPlayer = true;
        bool IsTab2SymbolChanged = true;
        bool IsTab2LessonChanged = true;
        bool IsTab2CourseChanged = true;
        bool IsTab1LessonChanged = true;
        bool IsTab1SymbolChanged = true;
        bool IsTab1CourseChanged = true;
        NumberTracing nt = new NumberTracing();
        NumberTracing ntp = new NumberTracing(true);
        NumberTracing secondTab = new NumberTracing(true);
        ShowImageAndTrace sit = new ShowImageAndTrace();
        CMS.FileView fv = new CMS.FileView();
        BririDor.EVStandards.ucFractionControlShowFrac ufraction=new EVStandards.ucFractionControlShowFrac();
        #endregion

        /// <summary>
        /// All pads must exist before Load runs, because Load docks them into panels and sets their
        /// pen widths. IsStudent is kept in _IsStudent so that Load can hide the edit buttons and
        /// pick the tab layout.
        /// </summary>
        public frmEvaluate(bool IsStudent)
        {
            InitializeComponent();
            // Fills all 54 cells, so SetPracticeArea and SetPenWidthTab2 can index any cell
            // without a null check.
            for (int i = 0; i < 9; i++)
            {
                for (int k = 0; k < 6; k++)
                {
                    drawAreaList[i, k] = new DrawArea();
                }
            }
            // drawArea is the pad that btnConfirm scores, drawArea1 receives the symbol's stored
            // image in SetImage, and drawArea2 is placed in panel9.
            drawArea = new DrawArea();
            drawArea1 = new DrawArea();
            drawArea2 = new DrawArea();
            _IsStudent = IsStudent;
            secondTab.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// The steps run in a fixed order: pads are placed, then courses, lessons and symbols are
        /// loaded, then pen widths and tooltips are set, and the tab layout comes last because it
        /// depends on the selected course.
        /// </summary>
        private void frmEvaluate_Load(object sender, EventArgs e)
        {
            // Students lose the image and PPT edit buttons here, but LoadStandardsTab1 runs later
            // in this method and shows them again when the selected course is IsActiveAsTeacher.
            if (_IsStudent)
            {
                btnDeleteImage.Visible = false;
                btnDeletePPT.Visible = false;
                btnSetImage.Visible = false;
                btnUploadPPT.Visible = false;
                
            }
            // drawArea's background is sized from its size before docking, while drawArea1 and
            // drawArea2 are sized after being added to their panels.
            drawArea.SetBackgroundSize(drawArea.Width, drawArea.Height);
            drawArea.Dock = DockStyle.Fill;
            drawArea.SegmentNameEvent+=new DrawArea.SegmentName(drawArea_SegmentNameEvent);
            panel1.Controls.Add(drawArea);
            drawArea1.Dock = DockStyle.Fill;
            panel2.Controls.Add(drawArea1);
            drawArea1.SetBackgroundSize(drawArea1.Width, drawArea1.Height);
            drawArea2.Dock = DockStyle.Fill;
            panel9.Controls.Add(drawArea2);
            drawArea2.SetBackgroundSize(drawArea2.Width, drawArea2.Height);
            SetPracticeArea();
            btnReplay.Visible = false;
            // SetCourseCombo must come first so that the course combos have a SelectedValue when
            // the Load*Standards methods read CourseID. The SetSymbol* methods then read
            // StandardID from the lesson combos those loaders just filled.
            SetCourseCombo();
            LoadStandards();
            LoadStandardsTab1();
            LoadStandardsTab2();
            LoadStandardsNumber();
            SetSymbol();
            SetSymbolTab1();
            SetSymbolTab2();
            SetSymbolNumber();            
            drawArea1.SetBackground1(true);
            btnPlayLesson.Visible = false;
            btnPlayMediaT2.Visible = false;
            btnPlayMediaT1.Visible = false;
            // SetPenWidth covers only drawArea and drawArea1, while SetPenWidthTab2 covers all 54
            // practice pads.
            SetPenWidth(4);
            SetPenWidthTab2(4);
            for( int i =0 ; i<9 ; i ++)
            {
                PracDrawingPageLoadStat[i] = false;
                PracDrawingCaptureImage[i] = false;
            }

            LoadDrawAreaDataTab2();
            toolTip1.SetToolTip(btnParcNex, "Go to Next Page");
            toolTip2.SetToolTip(btnPatcPrev, "Go to Previous Page");
            toolTip3.SetToolTip(lblWhatIsCapture, "Check this box before your writing if you want to capture your writing image");
            toolTip4.SetToolTip(lblPracHelp, "Check this box before your writing if you want to capture your writing image");
            btnCapture.Enabled = false;
            // Non-students lose tabPage2 here. RemoveTabs below removes it anyway, and
            // CustomizeTabAsCousre adds it back for level 1 and 2 courses whoever is logged in.
            if(!_IsStudent)
            {
                tabControl1.TabPages.Remove(tabPage2);
            }
            // fv receives CourseID as the loaders above last wrote it, before CustomizeTabAsCousre
            // rereads CourseID from cmbCourseTab1.
            fv._CourseID = CourseID;
            tabContents.Controls.Add(fv);
            fv.Databind();
            // All five optional tabs are cleared first so that CustomizeTabAsCousre starts from a
            // known layout. A level 3 course therefore ends up showing none of them.
            RemoveTabs();
            CustomizeTabAsCousre(cmbCourseTab1);
            // This runs after the tabs are set, using StandardID from cmbLessonTab1 and CourseID
            // from cmbCourseTab1.
            CheckForCourseLevel3();
        }

        private void drawArea_SegmentNameEvent(object sender,MouseEventArgs e)
        {
            lblSegmentName.Text = drawArea.CurSegmentName;
        }

        /// <summary>
        /// The six panels are cleared before the selected row is added, so pads from the previous
        /// page do not stay beside the new ones. For example, with PracDrawingPage 2 the panels
        /// receive drawAreaList[2,0] through drawAreaList[2,5].
        /// </summary>
        private void SetPracticeArea()
        {
            pnDraw1.Controls.Clear();
            pnDraw2.Controls.Clear();
            pnDraw3.Controls.Clear();
            pnDraw4.Controls.Clear();
            pnDraw5.Controls.Clear();
            pnDraw6.Controls.Clear();
            SetTab2DrawArea(drawAreaList[PracDrawingPage,0], pnDraw1);
            SetTab2DrawArea(drawAreaList[PracDrawingPage, 1], pnDraw2);
            SetTab2DrawArea(drawAreaList[PracDrawingPage, 2], pnDraw3);
            SetTab2DrawArea(drawAreaList[PracDrawingPage, 3], pnDraw4);
            SetTab2DrawArea(drawAreaList[PracDrawingPage, 4], pnDraw5);
            SetTab2DrawArea(drawAreaList[PracDrawingPage, 5], pnDraw6);
        }

        /// <summary>
        /// The pad is docked before it is added, so the background is sized from the filled panel's
        /// dimensions.
        /// </summary>
        void SetTab2DrawArea(DrawArea _d,Panel pn)
        {
            _d.Dock = DockStyle.Fill;
            pn.Controls.Add(_d);
            _d.SetBackgroundSize(_d.Width, _d.Height);
        }

        /// <summary>
        /// StandardID changes only when cmbStandard has a selection. Otherwise the symbols are
        /// listed for whatever StandardID last held.
        /// </summary>
        void SetSymbol()
        {
            if (cmbStandard.SelectedValue != null)
            {
                // If parsing fails, int.TryParse writes 0 into StandardID, so an unparsable value
                // lists symbols for lesson 0.
                int.TryParse(cmbStandard.SelectedValue.ToString(), out StandardID);
            }
            cmbSymbol.DataSource = ss.GetAllTrainedSymbolForFont(StandardID);
            cmbSymbol.DisplayMember = "SymbolName";
            cmbSymbol.ValueMember = "SymbolID";
        }

        /// <summary>
        /// This is the same as SetSymbol but reads lesson Tab1 and uses GetAllSymbol1, and it also
        /// plays the lesson audio after rebinding.
        /// </summary>
        void SetSymbolTab1()
        {
            if (cmbLessonTab1.SelectedValue != null)
            {
                int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out StandardID);
            }
            cmbSymbolTab1.DataSource = ss.GetAllSymbol1(StandardID);
            cmbSymbolTab1.DisplayMember = "SymbolName";
            cmbSymbolTab1.ValueMember = "SymbolID";
            PlayLessonAudioT1();
        }

        /// <summary>
        /// The button is hidden first and shown only when a lesson id above 0 is selected and the
        /// course looked up by CourseID has Level 3. A missing course leaves it hidden.
        /// </summary>
        void CheckForCourseLevel3()
        {
            btnGotol3Learn.Visible = false;
            if (cmbLessonTab1.SelectedValue != null)
            {
                int.TryParse(cmbLessonTab1.SelectedValue.ToString(), out StandardID);
            }
            if(StandardID>0)
            {
                BririDor.EV.Course cs = this.cs.GetCourse(CourseID);
                if (cs != null)
                {
                    if (cs.Level == 3)
                    {
                        btnGotol3Learn.Visible = true;
                    }
                }
            }
            
        }

        /// <summary>
        /// The same array is bound to three combos. WinForms gives controls bound to one data
        /// source a shared currency manager, so changing the selection in one moves the others.
        /// </summary>
        void SetSymbolAll(BririDor.EV.Symbol[] list)
        {
            cmbSymbolTab1.DataSource = list;
            cmbSymbolTab1.DisplayMember = "SymbolName";
            cmbSymbolTab1.ValueMember = "SymbolID";

            cmbSymbolTab2.DataSource = list;
            cmbSymbolTab2.DisplayMember = "SymbolName";
            cmbSymbolTab2.ValueMember = "SymbolID";

            cmbSymbol.DataSource = list;
            cmbSymbol.DisplayMember = "SymbolName";
            cmbSymbol.ValueMember = "SymbolID";

            PlayLessonAudioT1();

        }

        /// <summary>
        /// This reads StandardID from cmbLessonTab2 and lists that lesson's trained symbols. If
        /// nothing is selected, the previous StandardID is used.
        /// </summary>
        void SetSymbolTab2()
        {
            if (cmbLessonTab2.SelectedValue != null)
            {
                int.TryParse(cmbLessonTab2.SelectedValue.ToString(), out StandardID);
            }
            cmbSymbolTab2.DataSource = ss.GetAllTrainedSymbol(StandardID);
            cmbSymbolTab2.DisplayMember = "SymbolName";
            cmbSymbolTab2.ValueMember = "SymbolID";
        }

        /// <summary>
        /// This reads StandardID from cmbLessonNumber and lists that lesson's trained number
        /// symbols. If nothing is selected, the previous StandardID is used.
        /// </summary>
        void SetSymbolNumber()
        {
            if (cmbLessonNumber.SelectedValue != null)
            {
                int.TryParse(cmbLessonNumber.SelectedValue.ToString(), out StandardID);
            }
            cmbSymbolNumber.DataSource = ss.GetAllTrainedSymbolForNumber(StandardID);
            cmbSymbolNumber.DisplayMember = "SymbolName";
            cmbSymbolNumber.ValueMember = "SymbolID";
        }

        /// <summary>
        /// One course array feeds all four course combos, so through the shared currency manager
        /// the four selections stay in step.
        /// </summary>
        void SetCourseCombo()
        {
            BririDor.EV.Course[] all1 = cs.GetAllCourseToWorkAll();
            cmbCourse.DataSource = all1;
            cmbCourse.DisplayMember = "CourseName";
            cmbCourse.ValueMember = "ID";

            cmbCourseTab1.DataSource = all1;
            cmbCourseTab1.DisplayMember = "CourseName";
            cmbCourseTab1.ValueMember = "ID";

            cmbCourseTab2.DataSource = all1;
            cmbCourseTab2.DisplayMember = "CourseName";
            cmbCourseTab2.ValueMember = "ID";

            cmbCourseNumberTab.DataSource = all1;
            cmbCourseNumberTab.DisplayMember = "CourseName";
            cmbCourseNumberTab.ValueMember = "ID";
        }

        /// <summary>
        /// CourseID is taken from cmbCourse when it has a selection, and lessons are then listed
        /// for that course using the FractionChallenge symbol type.
        /// </summary>
        void LoadStandards()
        {
            if(cmbCourse.SelectedValue!= null)
            {
                int.TryParse(cmbCourse.SelectedValue.ToString(),out CourseID);
                BririDor.EV.Course cs = this.cs.GetCourse(CourseID);
            }
            cmbStandard.DataSource = stds.GetAllLessonTypeForFormEval(CourseID, BririDor.EV.Symbol.SymbolType.FractionChallenge);
            cmbStandard.DisplayMember = "StandardName";
            cmbStandard.ValueMember = "ID";
            // A remembered lesson is reselected only after a tab switch, and TabindexChanged is
            // cleared whenever a remembered lesson exists.
            if (LastStandardID > 0)
            {
                if (TabindexChanged)
                {
                    cmbStandard.SelectedValue = LastStandardID;
                }
                TabindexChanged = false;
            }
            else
            {
                if (TabindexChanged && cmbStandard.Items.Count > 0)
                {
                    // With no remembered lesson, a tab switch selects the first item, if any.
                    cmbStandard.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// A course marked IsActiveAsTeacher shows the edit buttons again, even for a student,
        /// because Load hid them before calling this.
        /// </summary>
        void LoadStandardsTab1()
        {
            if (cmbCourseTab1.SelectedValue != null)
            {
                int.TryParse(cmbCourseTab1.SelectedValue.ToString(), out CourseID);
                BririDor.EV.Course cs = this.cs.GetCourse(CourseID);
                if (cs != null)
                {
                    if(cs.IsActiveAsTeacher)
                    {
                        btnDeleteImage.Visible = true;
                        btnDeletePPT.Visible = true;
                        btnSetImage.Visible = true;
                        btnUploadPPT.Visible = true;
                    }

                    CustomizeTabAsCourse(cs);
                }
            }
            cmbLessonTab1.DataSource = stds.GetAllTrainedStandard(CourseID);
            cmbLessonTab1.DisplayMember = "StandardName";
            cmbLessonTab1.ValueMember = "ID";
            // Unlike LoadStandards, this reselects the remembered lesson whether or not a tab
            // switch happened, and then clears TabindexChanged.
            if (LastStandardID > 0)
            {
                cmbLessonTab1.SelectedValue = LastStandardID;
                TabindexChanged = false;
            }
        }

        /// <summary>
        /// This uses the same lesson query as LoadStandards, but for the course in the number tab's
        /// combo.
        /// </summary>
        void LoadStandardsNumber()
        {
            if (cmbCourseNumberTab.SelectedValue != null)
            {
                int.TryParse(cmbCourseNumberTab.SelectedValue.ToString(), out CourseID);
                
            }
            cmbLessonNumber.DataSource = stds.GetAllLessonTypeForFormEval(CourseID, BririDor.EV.Symbol.SymbolType.FractionChallenge);
            cmbLessonNumber.DisplayMember = "StandardName";
            cmbLessonNumber.ValueMember = "ID";
            if (LastStandardID > 0)
            {
                cmbLessonNumber.SelectedValue = LastStandardID;
                TabindexChanged = false;
            }
        }

        void CustomizeTabAsCourse(BririDor.EV.Course c)
        {
        }

        /// <summary>
        /// Shows the tab that matches the selected symbol's MainType: Letter keeps tabPage3 and
        /// drops panelNumber, Number does the reverse, FractionChallenge drops both, and any other
        /// type leaves the tabs unchanged. Each Contains check keeps repeated calls from adding a
        /// page twice.
        /// </summary>
        void CustomizeTabAsSymbol(ComboBox cmb)
        {
            if (cmb.SelectedValue != null)
            {
                int tmpS = 0;
                int.TryParse(cmb.SelectedValue.ToString(), out tmpS);
                if (tmpS > 0)
                {
                    BririDor.EV.Symbol s = ss.GetSymbol(tmpS);
                    if (s.MainType == BririDor.EV.Symbol.SymbolType.Letter)
                    {
                        if (tabControl1.TabPages.Contains(panelNumber))
                        {
                            tabControl1.TabPages.Remove(panelNumber);
                        }
                        if (!tabControl1.TabPages.Contains(tabPage3))
                        {
                            tabControl1.TabPages.Add(tabPage3);
                        }
                    }
                    else if (s.MainType == BririDor.EV.Symbol.SymbolType.Number)
                    {
                        if (tabControl1.TabPages.Contains(tabPage3))
                        {
                            tabControl1.TabPages.Remove(tabPage3);
                        }
                        if (!tabControl1.TabPages.Contains(panelNumber))
                        {
                            tabControl1.TabPages.Add(panelNumber);
                        }
                    }
                    else if (s.MainType == BririDor.EV.Symbol.SymbolType.FractionChallenge)
                    {
                        if (tabControl1.TabPages.Contains(tabPage3))
                        {
                            tabControl1.TabPages.Remove(tabPage3);
                        }
                        if (tabControl1.TabPages.Contains(panelNumber))
                        {
                            tabControl1.TabPages.Remove(panelNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lays out the tabs by course level and overwrites CourseID from the given combo. Levels
        /// other than 1, 2 and 3 leave the tabs as they are.
        /// </summary>
        void CustomizeTabAsCousre(ComboBox cmb)
        {
            if (cmb.SelectedValue != null)
            {
                int.TryParse(cmb.SelectedValue.ToString(), out CourseID);
                if (CourseID > 0)
                {
                    BririDor.EV.Course cs = this.cs.GetCourse(CourseID);
                    if (cs.Level == 1)
                    {
                        if (!tabControl1.TabPages.Contains(tabPage2))
                        {
                            tabControl1.TabPages.Add(tabPage2);
                        }
                        if (tabControl1.TabPages.Contains(panelNumber))
                        {
                            tabControl1.TabPages.Remove(panelNumber);
                        }
                        if (!tabControl1.TabPages.Contains(tabPage3))
                        {
                            tabControl1.TabPages.Add(tabPage3);
                        }
                        // tabContents is removed and added again so that it always ends up as the
                        // last tab.
                        if (tabControl1.TabPages.Contains(tabContents))
                        {
                            tabControl1.TabPages.Remove(tabContents);
                        }
                        tabControl1.TabPages.Add(tabContents);
                    }
                    else if (cs.Level == 2)
                    {
                        if (!tabControl1.TabPages.Contains(tabPage2))
                        {
                            tabControl1.TabPages.Add(tabPage2);
                        }
                        if (tabControl1.TabPages.Contains(tabPage3))
                        {
                            tabControl1.TabPages.Remove(tabPage3);
                        }
                        if (!tabControl1.TabPages.Contains(panelNumber))
                        {
                            tabControl1.TabPages.Add(panelNumber);
                        }
                        if (tabControl1.TabPages.Contains(tabContents))
                        {
                            tabControl1.TabPages.Remove(tabContents);
                        }
                        tabControl1.TabPages.Add(tabContents);
                    }
                    else if (cs.Level == 3)
                    {
                        // A level 3 course drops the contents, number and letter tabs and adds
                        // nothing, so tabPage2 stays only if it was already present.
                        if (tabControl1.TabPages.Contains(tabContents))
                        {
                            tabControl1.TabPages.Remove(tabContents);
                        }
                        if (tabControl1.TabPages.Contains(panelNumber))
                        {
                            tabControl1.TabPages.Remove(panelNumber);
                        }
                        if (tabControl1.TabPages.Contains(tabPage3))
                        {
                            tabControl1.TabPages.Remove(tabPage3);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the five optional pages if present. Pages that are already absent are skipped,
        /// so calling this twice is harmless.
        /// </summary>
        void RemoveTabs()
        {
            if(tabControl1.TabPages.Contains(tabPage3))
            {
                tabControl1.TabPages.Remove(tabPage3);
            }
            if (tabControl1.TabPages.Contains(tabContents))
            {
                tabControl1.TabPages.Remove(tabContents);
            }
            if (tabControl1.TabPages.Contains(panelNumber))
            {
                tabControl1.TabPages.Remove(panelNumber);
            }
            if (tabControl1.TabPages.Contains(tabPage2))
            {
                tabControl1.TabPages.Remove(tabPage2);
            }
            if (tabControl1.TabPages.Contains(tabFractionChallage))
            {
                tabControl1.TabPages.Remove(tabFractionChallage);
            }
        }

        /// <summary>
        /// This overload binds a lesson list that is passed in, without touching CourseID or
        /// reselecting LastStandardID.
        /// </summary>
        void LoadStandardsTab1(BririDor.EV.Standard[] std)
        {
            cmbLessonTab1.DataSource = std;
            cmbLessonTab1.DisplayMember = "StandardName";
            cmbLessonTab1.ValueMember = "ID";
        }

        /// <summary>
        /// Takes CourseID from cmbCourseTab2 when it has a selection and lists lessons with the
        /// same FractionChallenge query as the other tabs.
        /// </summary>
        void LoadStandardsTab2()
        {
            if (cmbCourseTab2.SelectedValue != null)
            {
                int.TryParse(cmbCourseTab2.SelectedValue.ToString(), out CourseID);
                BririDor.EV.Course cs = this.cs.GetCourse(CourseID);
                if (cs != null)
                {
                    CustomizeTabAsCourse(cs);
                }
            }
            cmbLessonTab2.DataSource = stds.GetAllLessonTypeForFormEval(CourseID, BririDor.EV.Symbol.SymbolType.FractionChallenge);
            cmbLessonTab2.DisplayMember = "StandardName";
            cmbLessonTab2.ValueMember = "ID";
        }

        /// <summary>
        /// Handles a lesson pick on the font tab. It rebinds the symbols, then either loads the
        /// letter view or the number-tracing view for the selected symbol, and then rebinds audio.
        /// </summary>
        void cmbStandard_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Only a combo with focus gets past this check. This means selection changes caused by
            // data binding, such as a DataSource assignment or the synced course combos, do not
            // reload anything.
            if (!cmb.Focused)
                return;
            ClearMediaPlayer();
            txtResults.Clear();
            SetTab3LessonChange();
            // If the rebuilt symbol list has no selection, _SymbolID keeps its previous value and
            // that symbol is loaded.
            if (cmbSymbol.SelectedValue != null)
            {
                int.TryParse(cmbSymbol.SelectedValue.ToString(),out _SymbolID);
            }
            // A missing symbol skips both views, but its audio is still rebound below.
            BririDor.EV.Symbol sm = ss.GetSymbol(_SymbolID);
            if (sm != null)
            {
            if( sm.MainType == BririDor.EV.Symbol.SymbolType.Letter)
            {
                SetTab3SymbolChange();
            }
            else
            {
                SetNumberTracingData(sm);
            }
            }
            DatabindAudio(_SymbolID);
        }

        /// <summary>
        /// The symbols are rebound before the lesson audio plays, so that playback uses the lesson
        /// StandardID that SetSymbol has just read.
        /// </summary>
        void SetTab3LessonChange()
        {
            SetSymbol();
            PlayLessonAudio();
        }

        /// <summary>
        /// Resets both pads and redisplays the selected symbol: its saved feedback, last sample
        /// strokes, lesson picture, zones, guide line, and either the animated view or the stored
        /// image.
        /// </summary>
        void LoadFontTabData()
        {
            drawArea.UndoAll();
            drawArea1.UndoAll();
            drawArea.ClearBackground();
            lblSegmentName.Text = "";
            BririDor.EV.Symbol s = ss.GetSymbol(_SymbolID);
            if (s != null)
            {
                // Feedback is stored by Evaluate as score text, then '|', then general text. It is
                // shown only when splitting gives exactly two parts, so text containing another
                // '|' is not shown at all.
                string[] vs = s.Feedback.Split(new char[] {'|'});
                if (vs.Length == 2)
                {
                    AddScoreText(vs[0], txtScore);
                    AddGenaralText(vs[1], txtResults);
                }
                //if it has sample create an image
                if (s.DrawSample != "")
                {
                    // DrawSample holds the stroke string that Evaluate last saved as print, so the
                    // previous attempt is redrawn on the pad.
                    drawArea.DrawASample1(s.DrawSample);
                }
            }

            // The timer is stopped and the y and i counters are reset before an animated symbol
            // may start the timer again below.
            timer1.Stop();
            y = 0;
            i = 0;
            

            if (s != null)
            {
                lblSymbol.Text = s.SymbolName;
                picFeedBackStdPic.Image = null;
                // The nested check repeats the outer one. Either way, the picture box is cleared
                // first, so a symbol without a lesson image shows nothing.
                if (s.LessonImage != null)
                {
                    if (s.LessonImage != null)
                    {
                        MemoryStream ms = new MemoryStream(s.LessonImage);
                        Image bmp = Image.FromStream(ms);
                        picFeedBackStdPic.Image = bmp;
                    }
                }
                btnReplay.Visible = false;
                chkZone.Visible = false;
                // Zones and the guide line apply only to symbols whose image was created or
                // created from a font. The zone checkbox appears only when zone lines exist for
                // the symbol.
                if (s.IsCreatedImage || s.IsCreatedImageFromFont)
                {
                    if (zls.CheckZoneLine(s.SymbolID))
                    {
                        chkZone.Visible = true;

                        if (s != null)
                        {
                            ShowZones(s);
                        }
                    }
                    ShowGuideLine(s);
                    drawArea.SymbolName = s.SymbolName;

                }
                // Animated symbols get fixed 150 by 180 pads and start timer1. All other symbols
                // get their stored image from SetImage.
                if (s.IsAnimatedImage)
                {
                    ResetControls();
                    btnConfirm1.Visible = true;
                    btnUndo1.Visible = true;
                    button2.Visible = true;
                    drawArea1.ClearZoneLine();
                    drawArea.Height = 180;
                    panel1.Height = 180;
                    panel2.Height = 180;
                    drawArea1.Height = 180;
                    drawArea1.SetBackgroundZone(false);
                    panel1.Width = 150;
                    panel2.Width = 150;
                    drawArea1.Width = 150;
                    drawArea.Width = 150;
                    timer1.Start();
                }
                else
                {
                    SetImage(_SymbolID);
                }
            }
            else
            {
                drawArea1.ClearBackgroundImage();
            }
            DatabindAudio(_SymbolID);
        }

        /// <summary>
        /// Re-enables drawing and the three buttons, and clears drawArea's outline and font
        /// settings. SetImage calls this first and then disables drawing again for symbols made
        /// from a font.
        /// </summary>
        void ResetControls()
        {
            drawArea1.SetBackground1(false);
            drawArea1.IsDisableDraw = false;
            btnConfirm1.Enabled = true;
            btnUndo1.Enabled = true;
            button2.Enabled = true;
            drawArea.IsDrawStringOutLine = false;
            drawArea.FontType = "";
            drawArea.Character = "";
        }

        /// <summary>
        /// With SymbolId -1 the grid shows the lesson's audio file from StandardID. Any other id
        /// lists that symbol's audio. Only one of the two grids is visible afterwards.
        /// </summary>
        void DatabindAudio(int SymbolId)
        {
            // While audio is playing, nothing is rebound, so the grids keep listing the previous
            // selection.
            if (axWindowsMediaPlayer1.playState == WMPLib.WMPPlayState.wmppsPlaying)
                return;
            IsAutoStopMediaPlayer = false;
            axWindowsMediaPlayer1.currentPlaylist.clear();
            axWindowsMediaPlayer1.close();
            axWindowsMediaPlayer1.Visible = false;
            if (SymbolId != -1)
            {
                dataGridView2.AutoGenerateColumns = false;
            BindingSource bs = new BindingSource();
            bs.DataSource = aus.GetAllAudio(SymbolId);
            dataGridView2.DataSource = bs;
            bs.ResetBindings(false);
            dataGridView1.Visible = false;
            dataGridView2.Visible = true;
            IsLessonAudioRepeat = false;
            IsSymbolAudioRepeat = false;
            }
            else
            {
                // A lesson without a stored file name still rebinds dataGridView1, but to an empty
                // list.
                BririDor.EV.Standard s = stds.GetStandard(StandardID);
                if( s != null)
                {
                    List<LessonAudio> list = new List<LessonAudio>();
                    BririDor.EV.LessonAudio la = new LessonAudio(s.ID,System.IO.Path.GetFileName(s.FileName));
                    if (s.FileName != "")
                    {
                        list.Add(la);
                    }
                     dataGridView1.AutoGenerateColumns = false;
                     BindingSource bs = new BindingSource();
                    bs.DataSource = list;
                    dataGridView1.DataSource = bs;
                    bs.ResetBindings(false);
                    IsLessonAudioRepeat = false;
                    IsSymbolAudioRepeat = false;
                }
                dataGridView2.Visible = false;
                dataGridView1.Visible = true;
            }
            
        }

        /// <summary>
        /// Puts the symbol's stored image behind drawArea1 and sizes both pads to 150 by 180. A
        /// symbol without Data gets the default background instead.
        /// </summary>
        void SetImage(int symbolID)
        {
            SymbolServices ss = new SymbolServices();
            Symbol s = ss.GetSymbol(symbolID);

            if (s != null)
            {
                if (s.Data != null)
                {
                    btnConfirm1.Visible = true;
                    btnUndo1.Visible = true;
                    button2.Visible = true;
                    ResetControls();
                        panel2.Height = 180;
                    drawArea1.Height = 180;
                    panel1.Height = 180;
                    drawArea.Height = 180;
                        panel1.Width = 150;
                        panel2.Width = 150;
                        drawArea1.Width = 150;
                    drawArea.Width = 150;

                    // Symbols made from a font are shown only for reference: drawing on drawArea1
                    // is disabled, the confirm, undo and button2 controls are hidden, and the
                    // guide checkbox is shown.
                    if (s.IsCreatedImageFromFont)
                    {
                        drawArea1.IsDisableDraw = true;
                        btnConfirm1.Enabled = false;
                        btnUndo1.Enabled = false;
                        button2.Enabled = false;

                        btnConfirm1.Visible = false;
                        btnUndo1.Visible = false;
                        button2.Visible = false;         
                        chkShowGuide.Visible  = true;   
                        panel2.Height = 180;
                        drawArea1.Height = 180;
                            panel1.Height = 180;
                        drawArea.Height = 180;
                        panel1.Width = 150;
                        panel2.Width = 150;
                        drawArea1.Width = 150;
                        drawArea.Width = 150;
                        SetZoneLeft(s);    
                        
                    }
                        // IsCreatedImage and IsUploadImage are checked separately, so a symbol
                        // with both flags runs both blocks. They set the same sizes.
                        if (s.IsCreatedImage)
                        {
                        panel2.Height = 180;
                        drawArea1.Height = 180;
                            drawArea1.SetBackgroundZone(false);
                            panel1.Width = 150;
                            panel2.Width = 150;
                            drawArea1.Width = 150;
                            drawArea.Width = 150;
                        }
                        if (s.IsUploadImage)
                        {
                        panel2.Height = 180;
                        drawArea1.Height = 180;
                            drawArea1.SetBackgroundZone(false);
                            panel1.Width = 150;
                            panel2.Width = 150;
                            drawArea1.Width = 150;
                            drawArea.Width = 150;
                        }
                    // Image.FromStream needs its stream to stay open while the image is in use, so
                    // ms is not disposed here. The image is stretched to drawArea1's current size,
                    // which is 150 by 180.
                    MemoryStream ms = new MemoryStream(s.Data);
                    Image bmp = Image.FromStream(ms);
                    drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, bmp);
                }
                else
                {
                    // When there is no stored image, this shows the default background and removes
                    // any earlier image.
                    drawArea1.SetBackground1(true);
                    drawArea1.ClearBackgroundImage();
                }
            }
        }

        /// <summary>
        /// When the checkbox is checked, the guide image is drawn behind drawArea at a fixed height
        /// of 180. Null guide data leaves the background unchanged, and an unchecked box clears it.
        /// </summary>
        void ShowGuideLine(BririDor.EV.Symbol s)
        {
            
            if (chkShowGuide.Checked)
            {
                if (s.GuildLineData != null)
                {
                    MemoryStream ms = new MemoryStream(s.GuildLineData);
                    Image bmp = Image.FromStream(ms);
                    drawArea.SetBackground(0, 0, drawArea.Width, 180, bmp);
                }
            }
            else
            {
                drawArea.ClearBackground();
            }
            
        }
       

        /// <summary>
        /// Serializes every point of every stroke as "x,y,width" joined with ';', with no marker
        /// between strokes. For example, a stroke at (10,20) and (12,25) with width 4, followed by
        /// a stroke at (30,5) with width 3, gives "10,20,4;12,25,4;30,5,3". An empty pad gives "".
        /// </summary>
        string PreparePointMatrix(DrawArea _drawArea)
        {
            string ptMatrix = "";
            int strLenth = _drawArea.GraphicsList.Count;
            for (int s = 0; s < strLenth; s++)
            {
                // Every graphics object is cast to PointMatrixStroke, so any other kind of object
                // in GraphicsList throws InvalidCastException.
                PointMatrixStroke ms = (PointMatrixStroke)_drawArea.GraphicsList[s];
                Point[] arry = new Point[ms.pointArray.Count];
                int ptLength = ms.pointArray.Count;
                for (int l = 0; l < ptLength; l++)
                {
                    Point p = (Point)ms.pointArray[l];
                    int width = (int)ms.LineWidthArray[l];
                    // The first point starts the string, and every later point is prefixed with
                    // ';', so there is no leading or trailing separator.
                    if (ptMatrix.Length == 0)
                    {
                        ptMatrix = p.X.ToString() + "," + p.Y.ToString() + "," + width.ToString();
                    }
                    else
                    {
                        ptMatrix = ptMatrix + ";" + p.X.ToString() + "," + p.Y.ToString() + "," + width.ToString();
                    }
                    arry[l] = p;
                }
            }
            return ptMatrix;
        }
        
        /// <summary>
        /// Shows the second page of tabControl2 before scoring drawArea into the score and result
        /// boxes, with a wait cursor while Evaluate runs.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            tabControl2.SelectedIndex = 1;
            Evaluate(drawArea, txtScore, txtResults);
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// This applies only to the main pad and the reference pad. The practice pads use
        /// SetPenWidthTab2.
        /// </summary>
        public void SetPenWidth(int width)
        {
            drawArea.PenWidth = width;
            drawArea1.PenWidth = width;
        }

        /// <summary>
        /// This covers all nine pages of six pads, including pages that are not currently shown.
        /// </summary>
        public void SetPenWidthTab2(int width)
        {
            for (int i = 0; i < 9; i++)
            {
                for (int k = 0; k < 6; k++)
                {
                drawAreaList[i,k].PenWidth = width;        
            }
            } 
        }

        /// <summary>
        /// Scores the strokes on _drawArea against _SymbolID. It marks the segments, combines the
        /// network and stroke scores, writes the feedback, saves it with the sample on the symbol,
        /// and shows the score dialog.
        /// </summary>
        void Evaluate(DrawArea _drawArea, RichTextBox rtbScore, RichTextBox rtbText)
        {           
            string point = "";
            string print = "";
            // The symbol is looked up before the id check. The checks then stop on no selection
            // (id 0) or an empty pad, and show a message.
            BririDor.EV.Symbol sym = ss.GetSymbol(_SymbolID);
            if (_SymbolID == 0)
            {
                MessageBox.Show("Please select the character ", "BririDor BV");
                return;
            }
            if (_drawArea.GraphicsList.Count == 0)
            {
                MessageBox.Show("Please write the character ", "BririDor BV");
                return;
            }
                // The strokes are copied onto a fixed 150 by 180 pad, so the rendered image has
                // the same size whatever the on-screen pad measures.
                DrawArea tmp1 = new DrawArea();
                tmp1.Height = 180;
            tmp1.Width = 150;
                Utils.CopyGraphicsObjects(_drawArea, tmp1);
            int tempW = 150;
            int tempH = 180;
            if (sym.IsCreatedImageFromFont)
            {
                tempH = 180;
            }
                Image im = tmp1.CreateAImage(false,tempW,tempH);
                // For a font-made symbol, point is a pixel matrix taken from the rendered image
                // and print is the stroke string. For any other symbol, both are the stroke
                // string.
                if (sym.IsCreatedImageFromFont)
                {
                    point = DrawWindowsFont.GetPixelMatrixFromImage((Bitmap)im, 0, 0, 0);
                    print = Utils.PreparePointMatrix(_drawArea);


                }
                else
                {
                    point = Utils.PreparePointMatrix(_drawArea);
                    print = point;
                }
            if (point == "" || _SymbolID == 0)
            {
                MessageBox.Show("Please enter the character ", "BririDor BV");
                return;
            }
            TrainNetworkAForge n = new TrainNetworkAForge();
            ECManager emanager = new ECManager();
            double speedScore = 0;
            double time = 0;
            double posScore = 0;
            double percentage = 0;
            double totalScore = 0;
            bool IsStrokePass = false;
            double refT, curT;
            refT = curT = 0;
            // The writing angle and width/height ratio are computed from print, not point. For
            // font-made symbols, print is the strokes on the pad, while point is the rendered image.
            double writingAngle = emanager.ComputeWritingAngle(print, _SymbolID);
            double arWH = emanager.ComputeWidthHeightRatio(print, _SymbolID);
            SymbolResult sr = new SymbolResult();
            string validateMsg="";
            // ValidateStrokePass1 fills sr with the stroke breakdown, segment scores, incorrect
            // stroke ids and suggestions used below, and returns a message through validateMsg.
            IsStrokePass = emanager.ValidateStrokePass1(print, _SymbolID, sr,out validateMsg);
            drawArea.StrokeListEv = sr.StrokeListEv;
            // Marks are placed on the drawArea field, which is the pad btnConfirm passes in as
            // _drawArea.
            int stkIndex = 0;
            drawArea.MarkCircleList.Clear();
            drawArea.IsHitTest = true;
            foreach (Stroke stk in drawArea.StrokeListEv)
            {
                foreach (Segment sg in stk.SegmentList)
                {
                    if (sg.PointSet.Count > 0)
                    {
                        stkIndex = stkIndex + 1;
                        // One yellow mark per segment that has points, centred on its first point
                        // and numbered in order. For example, strokes with 2 and 1 such segments
                        // give marks 1, 2 and 3.
                        CircleMark cm = new CircleMark() { BackColor = Brushes.Yellow, SG = sg, STK = stk, CenterX = sg.PointSet[0].X, CenterY = sg.PointSet[0].Y, IsSTFirstPoint = true, ID = stkIndex };
                        drawArea.MarkCircleList.Add(cm);
                    }
                }
            }
            drawArea.Invalidate();
            // A failed stroke check flags the pad so that it highlights the ids in
            // IncorrectStrokeIDList. The flags are cleared after the score dialog closes.
            if (!IsStrokePass)
            {
                _drawArea.IsValidationFail = true;
                _drawArea.IncorrectStrokeIDList = sr.IncorrectStrokeIDList;

                _drawArea.Invalidate();
            }
            double percentage12 = n.ComputePercentage(point, _SymbolID);
            double posScore1 = n.ComputePosition(point, _SymbolID);
            // A position score that cannot be computed (NaN) is counted as 1 rather than spoiling
            // the total.
            if(double.IsNaN(posScore1))
            {
                posScore1 = 1;
            }
            // Speed is measured only for symbols marked IsPenSpeed. Otherwise speedScore stays 0,
            // which gives the first speed message, and refT and curT stay 0.
            if (sym.IsPenSpeed)
            {
                speedScore = n.ComputeAvgVelocity(print, _SymbolID, out refT,out curT);
            }
            // The three measures are averaged and scaled to a percentage. For example, 0.9, 0.8
            // and 0.7 sum to 2.4, and 2.4 / 3 * 100 gives 80.
            time = percentage12 + posScore1 + writingAngle;
            totalScore = time / 3 * 100;
            // A zero score returns here without a message and without saving feedback.
            if (totalScore == 0)
            {
                return;
            }
            // The cap applies before averaging with the segment score. For example, 120 becomes
            // 100, and with a TotalSegScore of 60 the final score is 80.
            if (totalScore > 100)
            {
                totalScore = 100;
            }
            totalScore = (totalScore + sr.TotalSegScore) / 2;
            string pressScore = "";
            if (speedScore <= 80)
            {
                pressScore = "Your writing speed is about  ( " + speedScore.ToString("N2") + "%) of average.\n";
            }
            if (speedScore > 80 && speedScore <= 120)
            {
                pressScore = "Your writing speed is about ( " + speedScore.ToString("N2") + "%) of average.\n";
            } 
            if (speedScore> 120)
            {
                pressScore = "Your writing speed is about ( " + speedScore.ToString("N2") + "%) of average.\n";
            }
            // refT and curT are treated as milliseconds, so 2350 is shown as "2.35" seconds.
            pressScore = pressScore + "Referenced Writing Time " + (refT / 1000).ToString("N2") + " (s) Your Writing Time " + (curT / 1000).ToString("N2") + " (s)";
            bool notAll;
            string suggestions = sr.GetSuggestion(out notAll);
            string str="";
            // When notAll is set, the message begins with the rounded overall score. Otherwise it
            // begins with " ;" and no score.
            if (notAll)
            {
                str = "Your overall score is " + totalScore.ToString("N0") + "%;" +  suggestions + "\n"+ validateMsg+"\n"+pressScore + "\n\n";
            }
            else
            {
                str = " ;" + suggestions + "\n" + validateMsg + "\n"+pressScore + "\n\n";
            }
            AddScoreText(str, rtbScore);
            string tmpStr = sr.GetGeneralTab();
            AddGenaralText(tmpStr, rtbText);            
            // Saved as score text, then '|', then general text, which is the form LoadFontTabData
            // splits. The print strokes become the sample it redraws.
            sym.Feedback = str +"|"+tmpStr ;
            sym.DrawSample = print;
            ss.UpdateSymbol(sym);
            // The dialog is modal, so the pad flags below are reset only after it closes.
            frmShowscore frm = new frmShowscore(totalScore, speedScore, posScore1, "");
            frm.ShowDialog();
            // The combos take a pick only while focused. Under Mono the window manager makes this
            // window active again when the dialog closes; without one the focus is given back here.
            Focus();
            // The highlight flags are cleared so that the next drawing is not shown as failed.
            _drawArea.IsValidationFail = false;
            _drawArea.IncorrectStrokeIDList.Clear();
        }
    }
}
