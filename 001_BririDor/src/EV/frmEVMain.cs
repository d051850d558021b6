/*
 * Lets a user pick a course, lesson and symbol through three linked combo boxes, write handwriting
 * samples for that symbol, and store them as StandardData rows scored against a reference. The
 * right pad (drawArea in panel1) holds the sample that Confirm saves. The left pad (drawArea1 in
 * panel2) shows the symbol's reference image, a frame-by-frame replay driven by timer1, or a
 * number-tracing control; where drawing is allowed there, Review copies its strokes to the right
 * pad. The grid lists saved samples for viewing and deleting, and Check Standard splits the
 * current sample into strokes, segments and intersections on a third pad. The handlers share
 * _SymbolID, StandardID, StandardDataID and the reference lists, so each selection change rebinds
 * the grid before it reloads the symbol image.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BririDor.SYBEZO;
using System.Collections;
using System.Data.SqlTypes;
using System.Drawing.Imaging;

using Gif.Components;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace BririDor.EV 
{
    public partial class frmEVMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Right writing pad, docked into panel1 on load; Confirm saves its strokes and Check
        /// Standard analyses them.
        /// </summary>
        private DrawArea drawArea;
        /// <summary>
        /// Left pad, docked into panel2; it shows the symbol's reference background or takes
        /// strokes that Review copies to the right pad.
        /// </summary>
        private DrawArea drawArea1;
        /// <summary>
        /// Hit-testing pad inside pnCheckSeg; Check Standard fills it with segment and intersection
        /// marks, and its events update the segment labels and the intercept data.
        /// </summary>
        private DrawArea drawAreaCheckSeg;

        /// <summary>
        /// Service objects shared by the handlers; some methods create fresh StandardDataServices
        /// or SymbolServices instances instead of using these.
        /// </summary>
        SymbolServices ss = new SymbolServices();
        StandardServices stds = new StandardServices();
        CourseServices cs = new CourseServices();
        SymbolImageServices sis = new SymbolImageServices();
        StandardDataServices stdds = new StandardDataServices();
        ZoneLineServices zls = new ZoneLineServices();

        /// <summary>
        /// sm finds stroke intersections for Check Standard; trainNet turns pixel matrices into the
        /// sub-sampled lists that scoring compares.
        /// </summary>
        StrokeManager sm = new StrokeManager();
        TrainNetworkAForge trainNet = new TrainNetworkAForge();
        /// <summary>
        /// Reference lists built from the symbol's PixelData. SaveSample scores each new sample
        /// against them, and when they are empty the first saved sample becomes the reference.
        /// </summary>
        ArrayList positionPercentageRefList = new ArrayList();
        ArrayList ReceptorRefList = new ArrayList();
        ArrayList positionRefList = new ArrayList();

        /// <summary>
        /// Splits a pixel matrix into strokes, segments and zone lines for Check Standard.
        /// </summary>
        ECManager em = new ECManager();
        /// <summary>
        /// Current symbol id. DataBind sets it to -1 and LoadFontImage sets it to 0 when no symbol
        /// is selected; SaveSample re-reads it from the combo.
        /// </summary>
        private int _SymbolID = 0;
        private int StandardID = 0;
        /// <summary>
        /// Id of the saved sample shown on the right pad, or 0 when the pad holds new input. It is
        /// nonzero only after ShowSample, and while it is nonzero Confirm refuses to save.
        /// </summary>
        private int StandardDataID = 0;
        private int SelectedCourse = 0;
        /// <summary>
        /// Id of the last created-image frame that timer1 showed; 0 makes the next tick start the
        /// sequence over.
        /// </summary>
        private int LastIDCreatedImage = 0;
        /// <summary>
        /// Pen-width flag passed to the first constructor; SaveSample copies it to
        /// Symbol.IsPenPressure when the first sample of a symbol is saved.
        /// </summary>
        private bool IsPenWidthControl = false;
        private int _CourseId;
        private bool _IsReview;
        /// <summary>
        /// Pixel matrix of the saved sample being viewed. Check Standard analyses it in place of
        /// the right pad's strokes; an empty string means use the pad.
        /// </summary>
        string editPixelMatrix = "";
        /// <summary>
        /// Preset course, lesson and symbol from the review constructor, applied in frmEVMain_Load
        /// only when _IsReview is set.
        /// </summary>
        int tmpCourseid;
        int tmpStandardID;
        int tmpSymbolID;
        /// <summary>
        /// Read positions of timer1 inside the symbol's strip bitmap: pixel offsets and the counts
        /// of rows and columns already shown.
        /// </summary>
        private int rowsPos;
        private int rowcount;
        private int colPos;
        private int colcount;
        /// <summary>
        /// Intercept choices collected from frmInterceptOption dialogs, each appended after a "|"
        /// separator, and stored with the next inserted sample.
        /// </summary>
        string Data = "";
        NumberTracing nt = new NumberTracing();
        /// <summary>
        /// Last valid symbol combo index; Train Another advances it by one.
        /// </summary>
        private int SymbolSelectdIndex = -1;

        /// <summary>
        /// Opens the form with no preset selection, so the combos stay enabled and _IsReview stays
        /// false.
        /// </summary>
        public frmEVMain(bool _IsPadWidthControl)
        {
           
            InitializeComponent();
            drawArea = new DrawArea();
            drawArea1 = new DrawArea(); 
            drawAreaCheckSeg = new DrawArea(); 
            drawArea.MouseUpEvent += new DrawArea.MouseUp1(drawArea_MouseUpEvent);
            drawArea1.MouseUpEvent += new DrawArea.MouseUp1(drawArea_MouseUpEvent1);
            IsPenWidthControl = _IsPadWidthControl;
        }
        /// <summary>
        /// First mouse-up on the right pad enables its Confirm, Undo and Undo Stroke buttons.
        /// </summary>
        void drawArea_MouseUpEvent(object sender, EventArgs e)
        {
            btnConfirm.Enabled = true;
            btnUndo.Enabled = true;
            btnUndoLast1.Enabled = true;
        }
        /// <summary>
        /// Same for the left pad: enables Review, Undo and Undo Stroke.
        /// </summary>
        void drawArea_MouseUpEvent1(object sender, EventArgs e)
        {
            btnConfirm1.Enabled = true;
            btnUndo1.Enabled = true;
            btnUndoLast.Enabled = true;
        }

 
        /// <summary>
        /// Review mode: the ids are only stored here, because the combos are not filled until
        /// frmEVMain_Load runs; pen-width control is turned off.
        /// </summary>
        public frmEVMain(int CourseId, int _StandardId, int SymbolID,bool IsReview)
        {
            InitializeComponent(); 
            tmpSymbolID = SymbolID;
            tmpCourseid = CourseId;
            tmpStandardID = _StandardId;

            drawArea = new DrawArea(); 
            drawArea1 = new DrawArea();
            drawAreaCheckSeg = new DrawArea(); 
            drawArea.MouseUpEvent += new DrawArea.MouseUp1(drawArea_MouseUpEvent);
            drawArea1.MouseUpEvent += new DrawArea.MouseUp1(drawArea_MouseUpEvent1);
            IsPenWidthControl = false;
             
            _IsReview = IsReview;
        }

        /// <summary>
        /// Docks the three pads into their panels and wires the check pad's events, then fills the
        /// course, lesson and symbol lists and binds the grid. In review mode it selects the preset
        /// values and locks the combos.
        /// </summary>
        private void frmEVMain_Load(object sender, EventArgs e)
        {
            drawArea.Location = new System.Drawing.Point(600, 0);

            drawArea.SetBackgroundSize(drawArea.Width, drawArea.Height);
            drawArea.Dock = DockStyle.Fill;
            panel1.Controls.Add(drawArea);
            drawArea1.Dock = DockStyle.Fill;
            panel2.Controls.Add(drawArea1);

            drawArea1.SetBackground1(true);
            drawArea1.SetBackgroundSize(drawArea1.Width, drawArea1.Height);

            drawAreaCheckSeg.SetBackgroundSize(drawAreaCheckSeg.Width, drawAreaCheckSeg.Height);
            drawAreaCheckSeg.Dock = DockStyle.Fill;

            
            drawAreaCheckSeg.IsHitTest = true;
            drawAreaCheckSeg.SegmentNameEvent += new DrawArea.SegmentName(drawAreaCheckSeg_SegmentNameEvent);
            drawAreaCheckSeg.StrokeInterceptEvent += new DrawArea.StrokeIntercept(drawAreaCheckSeg_StrokeInterceptEvent);
            pnCheckSeg.Controls.Add(drawAreaCheckSeg);

            drawAreaCheckSeg.SplitDoneEvent += new DrawArea.SplitDone(drawAreaCheckSeg_SplitDoneEvent);

            // SetCourses also fills the lessons for the selected course, and SetSymbol then reads
            // the selected lesson, so these calls must run in this order.
            SetCourses();
     
            SetSymbol();
            DataBind();

            if (IsPenWidthControl)
            {
                SetWidthControl();
            }
            btnReplay.Visible = false;
            btnClear.Visible = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.DefaultCellStyle.SelectionBackColor = Color.Green;
            dataGridView1.MultiSelect = false;

            // The values are set course, then lesson, then symbol, because each change reloads the
            // list below it; setting them in another order would let a later reload replace an
            // earlier choice.
            if (_IsReview)
            {
                _SymbolID = tmpSymbolID;
                _CourseId = tmpCourseid;
                StandardID = tmpStandardID;
                cmbCourse.SelectedValue = _CourseId;
                cmbStandard.SelectedValue = StandardID;
                cmbSymbol.SelectedValue = _SymbolID;
 
                cmbStandard.Enabled = false;
                cmbCourse.Enabled = false;
                cmbSymbol.Enabled = false;
            }
            // Both pads start at width 4, which matches the track bar's initial value and
            // lblPenWidth's text.
            drawArea1.PenWidth = 4;
            drawArea.PenWidth = 4;
        }

        /// <summary>
        /// Shows the intercept dialog modally for the intercept the pad reports, then appends its
        /// result; with Data empty, two dialogs returning a and b leave "|a|b". The pad's fired
        /// flag is cleared once the dialog has closed.
        /// </summary>
        void drawAreaCheckSeg_StrokeInterceptEvent(object sender, MouseEventArgs e)
        {
            frmInterceptOption frm = new frmInterceptOption(drawAreaCheckSeg.StrokeInterceptData, StandardDataID);
            frm.ShowDialog();
            Data = Data + "|" + frm.Data;
            drawAreaCheckSeg.StrokeInterceptDataEvantFired = false;
        }

        /// <summary>
        /// Lists the stroke count followed by each stroke's segment count, comma separated; two
        /// strokes with 3 and 1 segments give "2 STROKE(S) 3,1".
        /// </summary>
        void drawAreaCheckSeg_SplitDoneEvent(object sender, MouseEventArgs e)
        {
            string data = "";
            foreach (Stroke s in drawAreaCheckSeg.StrokeListSm)
            {
                if (data.Length > 0)
                {
                    data = data +  "," + s.SegmentList.Count;
                }
                else
                {
                    data = s.SegmentList.Count.ToString();   
                }
            }
            lblNoOfStrokes.Text = drawAreaCheckSeg.StrokeListSm.Count.ToString() + " STROKE(S) " + data;
        }

        /// <summary>
        /// Shows the name of the segment the check pad reports under the cursor.
        /// </summary>
        void drawAreaCheckSeg_SegmentNameEvent(object sender, MouseEventArgs e)
        {
            lblSegmentName.Text = drawAreaCheckSeg.CurSegmentName;
        }

        private void InkPainted(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Sizes both pads to fill their host panels, with the top-left corner at 0,0.
        /// </summary>
        private void ResizeArea()
        {
            drawArea.Left = 0;
            drawArea.Top = 0;
            drawArea.Width = panel1.Width;
            drawArea.Height = panel1.Height;

            drawArea1.Left = 0;
            drawArea1.Top = 0;
            drawArea1.Width = panel2.Width;
            drawArea1.Height = panel2.Height;
        }

        private void frmEVMain_Resize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads a symbol's stored image as the left pad's background and sets the controls to
        /// match its type. A symbol drawn from a font locks the left pad, hides its buttons,
        /// suggests 2 samples and shows zones; created or uploaded images force the 150x180 pad
        /// size. When PixelData is set, the reference lists are rebuilt from it. A missing symbol
        /// or missing image data clears the left background.
        /// </summary>
        private void SetImage(int symbolID)
        {
            SymbolServices ss = new SymbolServices();
            Symbol s = ss.GetSymbol(symbolID);
            
            if (s != null)
            {
                if (s.Data != null)
                {
                    drawArea.IsDrawStringOutLine = false;
                    drawArea.FontType = "";
                    drawArea.Character = "";
                    drawArea1.IsDisableDraw = false;
                    drawArea1.ClearZoneLine();
                    drawArea.ClearZoneLine();
                    btnConfirm1.Visible = true;
                    btnUndo1.Visible = true;
                    btnUndoLast.Visible = true;
                    lblNo.Text = "We suggest to have at least 5 samples";
                    // Font-created symbols are shown for reference only, so drawing on the left
                    // pad is disabled and only the right pad takes samples.
                    if (s.IsCreatedImageFromFont)
                    {
                        drawArea1.IsDisableDraw = true;
                        chkShowGuide.Visible = true;
                        btnConfirm1.Visible = false;
                        btnUndo1.Visible = false;
                        btnUndoLast.Visible = false;
                        lblNo.Text = "We suggest to have 2  samples";
                        panel2.Height = 180;
                        drawArea1.Height = 180;
                        panel2.Width = 150;
                        drawArea1.Width = 150;
                        panel1.Width = 150;
                        drawArea.Width = 150;
                        panel1.Height = 180;
                        drawArea.Height = 180;
                        SetZoneLeft(s);
                        
                    }
                    
                    if (s.IsCreatedImage || s.IsUploadImage)
                    {
                        panel2.Height = 180;
                        drawArea1.Height = 180;
                        panel1.Height = 180;
                        drawArea.Height = 180;
                        panel2.Width = 150;
                        drawArea1.Width = 150;
                        panel1.Width = 150;
                        drawArea.Width = 150;
                        lblWriteHeader.Visible = true;
                    }

                    drawArea.Invalidate();

                    // The stream is not disposed, because GDI+ needs the stream behind
                    // Image.FromStream to stay open for as long as the image is used.
                    MemoryStream ms = new MemoryStream(s.Data);
                    drawArea1.SetBackground1(false);
                    if (s.PixelData != "")
                    {
                        positionPercentageRefList = trainNet.SubSamplePixelPercentageMatrix(s.PixelData);
                        ReceptorRefList = trainNet.SubSamplePixelRespecterMatrix(s.PixelData);
                        positionRefList = trainNet.SubSamplePixelPositionMatrix(s.PixelData,false,symbolID);
                    }

                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, img);
                }
                else
                {
                    drawArea1.SetBackground1(true);
                    drawArea1.ClearBackgroundImage();
                }
            }
            else
            {
                drawArea1.SetBackground1(true);
                drawArea1.ClearBackgroundImage();
            }
        }

        /// <summary>
        /// Draws zone lines and colours on the right pad. The zone image type follows the symbol's
        /// flags, and a symbol with both flags gets both sets applied in turn.
        /// </summary>
        private void SetZoneRight(Symbol s)
        {
            if (s.IsCreatedImage)
            {
                Utils.SetZonesFromDB(s,drawArea,new ArrayList(),new ArrayList(),ZoneLine.ImageType1.NewImage);
                Utils.SetZonesColorFromDB(s, drawArea, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.NewImage);
            }
            if (s.IsCreatedImageFromFont)
            {
                Utils.SetZonesFromDB(s, drawArea, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
                Utils.SetZonesColorFromDB(s, drawArea, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
            }
        }
        /// <summary>
        /// Draws zones on the left pad, always with the font image type; SetImage calls this only
        /// for font-created symbols.
        /// </summary>
        private void SetZoneLeft(Symbol s)
        {
            Utils.SetZonesFromDB(s, drawArea1, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
            Utils.SetZonesColorFromDB(s, drawArea1, new ArrayList(), new ArrayList(), ZoneLine.ImageType1.WindowsFontImage);
        }
        /// <summary>
        /// When the box is checked and guide data exists, the guide image becomes the right pad's
        /// background at height 180; checked without data, the background is left as it was.
        /// Unchecked clears it.
        /// </summary>
        private void ShowGuideLine(Symbol s)
        {
            if (chkShowGuide.Checked)
            {
                if (s.GuildLineData != null)
                {
                    System.IO.MemoryStream ms = new MemoryStream(s.GuildLineData);
                    Image img = Image.FromStream(ms);
                    drawArea.SetBackground(0, 0, drawArea.Width, 180, img);
                }
            }
            else
            {
                drawArea.ClearBackground();
            }
        }

        /// <summary>
        /// Clears the right pad's strokes and any animation frames captured from them, so the next
        /// save starts from empty input.
        /// </summary>
        private void btnUndo_Click(object sender, EventArgs e)
        {
            drawArea.imageList.Clear();
            drawArea.UndoAll();
            btnConfirm.Enabled = false;
            btnUndo.Enabled = false;
            btnUndoLast1.Enabled = false;
            editPixelMatrix = "";
        }

        /// <summary>
        /// Saves the right pad's strokes as a new sample. Each check runs before the wait cursor is
        /// set, so an early return leaves the cursor unchanged.
        /// </summary>
        private void btnConfirm_Click(object sender, EventArgs e)
        {
            // A nonzero StandardDataID means a saved sample is on view (see ShowSample); saving
            // now would update that row, so it is refused.
            if (StandardDataID != 0)
            {
                MessageBox.Show("Update existing sample temporally disabled.", "BririDor BV");
                return;
            }

            if (cmbStandard.SelectedValue == null)
            {
                MessageBox.Show("Please select lesson ", "BririDor BV");
                return;
            }
            if (cmbSymbol.SelectedValue == null)
            {
                MessageBox.Show("Please select symbol ", "BririDor BV");
                return;
            }
            if (drawArea.GraphicsList.Count == 0)
            {
                MessageBox.Show("Please write character ", "BririDor BV");
                return;
            }
            this.Cursor = Cursors.WaitCursor;

            bool IsExisting = new StandardDataServices().IsNonEditStandardDataExist(StandardID, _SymbolID);
            // When the symbol has no non-editable rows yet, three calls each insert one font-image
            // row with SampleNo -1. StandardDataID is 0 here because of the check above. For other
            // symbols SaveSampleFromImage inserts nothing.
            if (!IsExisting)
            {
                SaveSampleFromImage();
                SaveSampleFromImage();
                SaveSampleFromImage();
            }
            SaveSample(drawArea);
            
            // After the save the selection combos stay locked until Train Another, so later
            // samples go to the same symbol.
            DataBind();
            cmbCourse.Enabled = false;
            cmbStandard.Enabled = false;
            cmbSymbol.Enabled = false;
            if (!_IsReview)
            {
                btnTrain.Visible = true;
            }
            drawArea.UndoAll();
            btnConfirm.Enabled = false;
            btnUndo.Enabled = false;
            btnClear.Visible = false;
            btnUndoLast1.Enabled = false;
            editPixelMatrix = "";
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Turns a pad's strokes into a StandardData row. It builds the point matrix, renders the
        /// strokes on an off-screen 150x180 pad to get the font-style matrices, scores the sample
        /// against the reference lists, and on a symbol's first sample records the reference and
        /// the pen flag. New rows are inserted and a viewed row is updated; either way
        /// StandardDataID returns to 0, and the point matrix is returned.
        /// </summary>
        private string SaveSample(DrawArea _drawArea)
        {
            string pixelMatrix = "";

            pixelMatrix = Utils.PreparePointMatrix(_drawArea);
            
            // This local pad hides the drawArea1 field, so rendering here never touches the
            // visible left pad.
            DrawArea drawArea1 = new DrawArea(); 
            drawArea1.Height = 180;
            drawArea1.Width = 150;
          
            Utils.CopyGraphicsObjects(_drawArea, drawArea1);
            // The caller has checked that a symbol is selected, so SelectedValue is not null here.
            int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);

            StandardData sd = new StandardData();
            if (StandardDataID != 0)
            {
                sd = new StandardDataServices().GetStandardData(StandardDataID); 
            }
            sd.StandardID = StandardID;
            sd.PixelMatrix = pixelMatrix;
            sd.SymbolID = _SymbolID;
            // The stroke count is the number of graphics objects on the pad.
            sd.StrokeCount = GetStrokeCount(_drawArea);

            Symbol s = ss.GetSymbol(_SymbolID);

            // The first sample saved while no animation is stored becomes the symbol's animation.
            // Its frames come from drawArea.imageList, which is filled while IsCaptureAnimation is
            // set; a sample copied from the left pad by Review brings no frames and leaves none.
            if (s.AnimatedImage == null && drawArea.imageList.Count > 0)
            {
                // The GIF is written to a temp file under the application data folder and read
                // back as bytes. Frames are 200 ms apart, and SetRepeat(0) makes the animation
                // loop without end.
                string location = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\BririDor\\BririDorBV\\temp.gif";
                Gif.Components.AnimatedGifEncoder e = new Gif.Components.AnimatedGifEncoder();
                
                e.Start(location);
                e.SetDelay(200);
                e.SetRepeat(0);
                foreach (Image img in drawArea.imageList)
                {
                    e.AddFrame(img);
                }
                e.Finish();

                s.AnimatedImage = File.ReadAllBytes(location);
                ss.UpdateSymbol(s);

                // Clearing the frames stops them from being reused for the next sample; Clear
                // Animated is then offered so the stored animation can be removed.
                drawArea.imageList.Clear();
                btnClearAnimated.Visible = true;
            }
            

            _drawArea.SetBackground1(false);
            _drawArea.IsDrawStringOutLine = false;
            // 150x180 matches the pad size used across the form; the font-symbol branch sets the
            // same height.
            int w = 150;
            int h = 180;
            
            if (s.IsCreatedImageFromFont )
            {
                h = 180;
            }

            Image img1 = drawArea1.CreateAImage(false, w, h);

            sd.WinFontPixelMatrix = DrawWindowsFont.GetPixelMatrixFromImage((Bitmap)img1, 0, 0, 0);
            sd.WinFontBoundryPixelMatrix = DrawWindowsFont.GetBoundryPixelMatrixFromImage((Bitmap)img1, 0, 0, 0);

            
            ArrayList positionPercentageTestList = new ArrayList();
            ArrayList ReceptorTestList = new ArrayList();
            ArrayList positionTestList = new ArrayList();

            // Font symbols get -1, meaning no score. Otherwise the score is 100 minus 100 times a
            // weighted mean of two distances: receptor distance with weight 1 and
            // position-percentage distance with weight 10. With distances 0.2 and 0.05: (0.2 +
            // 0.5) / 11 = 0.0636, so the score is 93.64.
            if (s.IsCreatedImageFromFont)
            {
                sd.Distance = -1;
            }
            else
            {
                positionPercentageTestList = trainNet.SubSamplePixelPercentageMatrix(pixelMatrix);
                ReceptorTestList = trainNet.SubSamplePixelRespecterMatrix(pixelMatrix);
                positionTestList = trainNet.SubSamplePixelPositionMatrix(pixelMatrix, false,_SymbolID);

                sd.Distance =  100 -  (((TrainNetworkAForge.EuclidianDist(ReceptorRefList, ReceptorTestList) + (TrainNetworkAForge.EuclidianDist(positionPercentageRefList, positionPercentageTestList) * 10)) / 11 ) * 100);
            }

        
            _drawArea.SetBackground1(true); 
            _drawArea.IsDrawStringOutLine = false;

            // The new sample number is the stored count plus one, so a symbol with no rows gets
            // sample 1.
            int sampleCount = new StandardDataServices().GetStandardDataCount(StandardID, _SymbolID);
            if (sampleCount == 0)
            {
                // The first sample of a non-font symbol with no reference becomes the reference:
                // it is stored as the symbol's PixelData and the three lists are rebuilt from it,
                // so later samples are scored against it.
                if (positionPercentageRefList.Count == 0 &&  !s.IsCreatedImageFromFont)
                {
                    s.PixelData = sd.PixelMatrix;
                    positionPercentageRefList = trainNet.SubSamplePixelPercentageMatrix(sd.PixelMatrix);
                    ReceptorRefList = trainNet.SubSamplePixelRespecterMatrix(sd.PixelMatrix);
                    positionRefList = trainNet.SubSamplePixelPositionMatrix(sd.PixelMatrix, false,_SymbolID);
                }
                s.IsPenPressure = IsPenWidthControl; 
                ss.UpdateSymbol(s);
            }
            // Only inserted rows take the collected intercept choices; Data is then reset so the
            // next sample starts without them.
            if (StandardDataID == 0)
            {
                sd.SampleNo = sampleCount + 1;
                sd.InterceptData = Data;
                new StandardDataServices().InsertStandardData(sd);
                Data = "";
            }
            else
            {
                new StandardDataServices().UpdateStandardData(sd);
            }
            StandardDataID = 0;
            return pixelMatrix;
            
        }
         
        /// <summary>
        /// For a font-drawn symbol with image data, inserts one non-editable row built from its
        /// font image: an empty point matrix, the font pixel and boundary matrices, distance 100
        /// and SampleNo -1. Other symbols get nothing.
        /// </summary>
        private void SaveSampleFromImage()
        {
            bool IsExisting = new StandardDataServices().IsNonEditStandardDataExist(StandardID, _SymbolID);
            Symbol s = ss.GetSymbol(_SymbolID); 
            if (s!= null && s.IsCreatedImageFromFont  && s.Data != null)
            {
                StandardData sd = new StandardData();
                if (StandardDataID != 0)
                {
                    sd = new StandardDataServices().GetStandardData(StandardDataID);
                }
                sd.StandardID = StandardID;
                
                // The stream stays open for the same GDI+ reason as in SetImage.
                MemoryStream ms = new MemoryStream(s.WindowsFontImgWBG);
                System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                
                string winFontPixelmatix =  DrawWindowsFont.GetPixelMatrixFromImage((Bitmap)img, 255, 0, 0);
                sd.PixelMatrix = "";
                sd.WinFontPixelMatrix = winFontPixelmatix;

                sd.WinFontBoundryPixelMatrix = DrawWindowsFont.GetBoundryPixelMatrixFromImage((Bitmap)img, 255, 0, 0);
                sd.SymbolID = _SymbolID;
                sd.Distance = 100;
                sd.IsEditable = false;
                if (StandardDataID == 0)
                {
                    sd.SampleNo = -1;
                    new StandardDataServices().InsertStandardData(sd);
                }
                else
                {
                    new StandardDataServices().UpdateStandardData(sd);   
                }
                StandardDataID = 0;
            }
        }

       

        private int GetStrokeCount(DrawArea _drawArea)
        {
            int count = _drawArea.GraphicsList.Count;
            return count;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            
            this.Close();
        }

        
        /// <summary>
        /// Takes the symbol id from the combo, or -1 when none is selected, and rebinds the grid
        /// for that symbol and StandardID.
        /// </summary>
        private void DataBind()
        {
            _SymbolID = -1;
            if (cmbSymbol.SelectedValue != null)
            {
                int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);
            }
            Databind1();
        }

        /// <summary>
        /// With AutoGenerateColumns off, only the columns set up on the form appear, filled from
        /// the ID, SampleNo and DistanceStr properties. ClearSelection leaves no row highlighted
        /// after the rebind.
        /// </summary>
        private void Databind1()
        {
            dataGridView1.AutoGenerateColumns = false;
            BindingSource bs = new BindingSource();
            bs.DataSource = new StandardDataServices().GetAllStandardData(StandardID, _SymbolID);
            dataGridView1.DataSource = bs;
            bs.ResetBindings(false);
            dataGridView1.ClearSelection();
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Columns are ID, Sample No, Score, View and Delete, so index 4 deletes and index 3 views.
        /// RowIndex -1 is the header row and is ignored.
        /// </summary>
        private void dataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 4 && e.RowIndex > -1)
            {
                int id = int.Parse(dataGridView1.Rows[e.RowIndex].Cells[0].Value.ToString());
                if (MessageBox.Show("You are about to delete the record ?", "Delete sample", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    editPixelMatrix = "";
                    bool IsReset = false;
                    StandardData stdd = stdds.GetStandardData(id);
                    // Deleting sample 1 may remove the sample that served as the reference, so the
                    // reference is reloaded from the symbol afterwards.
                    if (stdd.SampleNo == 1)
                    {
                        IsReset = true;
                    }

                    stdds.DeleteStandardData(id);
                    // The remaining rows are renumbered before the grid is rebound.
                    stdds.SetStandardDataOrder(StandardID, _SymbolID);
                    DataBind();

                    // With no rows left, a symbol that is not a created image loses its reference
                    // completely, so the next saved sample becomes the new one. Created images
                    // keep theirs and skip the reload.
                    if (dataGridView1.Rows.Count == 0)
                    {
                        Symbol s = ss.GetSymbol(_SymbolID);
                        if (!s.IsCreatedImage)
                        {
                            positionPercentageRefList.Clear();
                            ReceptorRefList.Clear();
                            positionRefList.Clear();
                            s.PixelData = "";
                            ss.UpdateSymbol(s);
                        }
                        else
                        {
                            IsReset = false;
                        }
                    }
                    // The reference is rebuilt from whatever PixelData the symbol holds after the
                    // delete; if it is empty the lists are left as they are.
                    if (IsReset)
                    {
                        Symbol s = ss.GetSymbol(_SymbolID);
                        if (s != null)
                        {
                            if (s.PixelData != "")
                            {
                                positionPercentageRefList = trainNet.SubSamplePixelPercentageMatrix(s.PixelData);
                                ReceptorRefList = trainNet.SubSamplePixelRespecterMatrix(s.PixelData);
                                positionRefList = trainNet.SubSamplePixelPositionMatrix(s.PixelData, false, _SymbolID);
                            }
                        }
                        
                    }

                    // The right pad goes back to an empty, writable state with nothing on view.
                    btnClear.Visible = false;
                    StandardDataID = 0;
                    drawArea.IsDisableDraw = false;
                    drawArea.UndoAll();
                }
              
            }
            if (e.ColumnIndex == 3 && e.RowIndex > -1)
            {
                ShowSample(e.RowIndex);
            }
        }

        /// <summary>
        /// Reads the sample number and row id from the grid row and redraws that sample on the
        /// right pad as read-only. StandardDataID is set, which blocks Confirm until New Sample
        /// clears it, and the stored pixel matrix is kept for Check Standard.
        /// </summary>
        private void ShowSample(int index)
        {
            int sampleNo = Int32.Parse(dataGridView1.Rows[index].Cells[1].Value.ToString());
            StandardDataID = int.Parse(dataGridView1.Rows[index].Cells[0].Value.ToString());
            drawArea.UndoAll();
            StandardData stdd = stdds.GetStandardData(StandardID, sampleNo, _SymbolID);
            if (stdd != null)
            {
                editPixelMatrix = stdd.PixelMatrix;
            }
            drawArea.DrawASample(StandardID, _SymbolID, sampleNo);
            drawArea.IsDisableDraw = true;
            btnClear.Visible = true;
            btnConfirm.Enabled = false;
            chkShowGuide.Checked = false;
        }

        /// <summary>
        /// Binds the course list and then fills the lessons for whichever course ends up selected.
        /// </summary>
        private void SetCourses()
        {
            cmbCourse.DataSource = cs.GetAllCourseToWorkTeacherLevel1And2();
            cmbCourse.DisplayMember = "CourseName";
            cmbCourse.ValueMember = "ID";
            SetStandards();
        }
        /// <summary>
        /// Only runs when a course is selected; otherwise the lesson combo keeps its previous list.
        /// </summary>
        private void SetStandards()
        {
            int courseId = 0;
            if (cmbCourse.SelectedValue != null)
            {
                int.TryParse(cmbCourse.SelectedValue.ToString(), out courseId);
                cmbStandard.DataSource = stds.GetAllStandard(courseId);
                cmbStandard.DisplayMember = "StandardName";
                cmbStandard.ValueMember = "ID";
            }
        }
        /// <summary>
        /// Takes StandardID from the lesson combo, or -1 when none is selected, and lists that
        /// lesson's symbols.
        /// </summary>
        private void SetSymbol()
        {
            StandardID = -1;
            if (cmbStandard.SelectedValue != null)
            { 
              int.TryParse(cmbStandard.SelectedValue.ToString(), out StandardID);
            }
            cmbSymbol.DataSource = ss.GetAllSymbol(StandardID);
            cmbSymbol.DisplayMember = "SymbolName";
            cmbSymbol.ValueMember = "SymbolID";
        }

        /// <summary>
        /// Stops the replay and rewinds its row cursor before loading the symbol image again.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Stop();
            rowsPos = 0;
            rowcount = 0;
            LoadFontImage();
        }

        /// <summary>
        /// Loads the selected symbol for display on the left side. Letters put the left pad back
        /// into panel2 and go through SetFontImage; other types replace it with the number-tracing
        /// control, which shows the symbol's PixelData at its animation delay, and turn on frame
        /// capture when no animation is stored.
        /// </summary>
        private void LoadFontImage()
        {
            
            _SymbolID = 0;
            if (cmbSymbol.SelectedValue != null)
            {
                int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);
            }
            Symbol s = ss.GetSymbol(_SymbolID);
            if (s != null)
            {
                if (s.MainType == Symbol.SymbolType.Letter)
                {
                    panel2.Controls.Clear();
                    panel2.Controls.Add(drawArea1);
                    SetFontImage(s);
                }
                else
                {
                    if (s.AnimatedImage == null)
                    {
                        drawArea.IsCaptureAnimation = true;
                    }

                    panel2.Controls.Clear();
                    nt.HideControls();
                    nt.SetParametersAndShowSymbol(s.PixelData, s.AnimatedDelay,s);
                    panel2.Controls.Add(nt);
                    LoadRefSample(s);
                }
            }
        }
        /// <summary>
        /// Sets up the left side for a letter symbol. Animation capture is turned on when no
        /// animation is stored and the selected course exists, and Clear Animated is shown
        /// otherwise. Zone display is offered when zone lines exist. An animated symbol gets the
        /// fixed pad sizes and starts timer1; any other symbol shows its static image through
        /// SetImage.
        /// </summary>
        private void SetFontImage(Symbol s)
        {
            if (s != null)
            {
                if (s.AnimatedImage == null)
                {
                    btnClearAnimated.Visible = false;
                    int courseId = 0;
                    int.TryParse(cmbCourse.SelectedValue.ToString(),out courseId);
                    Course c = cs.GetCourse(courseId);
                    if (c != null)
                    {
                        drawArea.IsCaptureAnimation = true;
                    }

                }
                else
                {
                    btnClearAnimated.Visible = true;
                }
            }

            
            if (s != null)
            {
                if (s.IsCreatedImage || s.IsCreatedImageFromFont)
                {
                    if(zls.CheckZoneLine(s.SymbolID))
                    {
                        chkZone.Visible = true;
                        chkZone.Checked = false;
                    } 
                }
                btnReplay.Visible = false;
                drawArea1.IsDrawString = false;
                drawArea1.IsDrawStringOutLine = false;

                // For animated symbols timer1 plays the stored strip frame by frame on the left
                // pad, and the left pad stays open for writing.
                if (s.IsAnimatedImage)
                {
                    if (s.Data != null)
                    {
                        lblAniimage.Visible = true;
                    }

                    drawArea.IsDrawStringOutLine = false;
                    drawArea.FontType = "";
                    drawArea.Character = "";
                    
                    drawArea1.IsDisableDraw = false;

                    drawArea.Invalidate();
                    drawArea1.ClearZoneLine();

                    drawArea.Height = 180;
                    panel1.Height = 180;
                    panel2.Height = 180;
                    panel2.Width = 150;
                    drawArea1.Width = 150;
                    panel1.Width = 150;
                    drawArea.Width = 150;

                    drawArea1.SetBackgroundZone(false);
                    LoadRefSample(s);
                    btnConfirm1.Visible = true;
                    btnUndo1.Visible = true;
                    btnUndoLast.Visible = true;
                    lblWriteHeader.Visible = true;
                    
                    timer1.Start();
                }
                else
                {
                    LoadRefSample(s);
                    lblAniimage.Visible = false;
                    SetImage(_SymbolID);                    
                }
            }
            else
            {
                lblAniimage.Visible = false;
                drawArea1.ClearBackgroundImage();
            }
            
        }

        /// <summary>
        /// Font symbols never get a reference list. For others, a non-empty PixelData rebuilds all
        /// three lists; an empty one leaves them unchanged.
        /// </summary>
        private void LoadRefSample(Symbol s)
        {
            if (s.IsCreatedImageFromFont)
            {
                return;
            }
            if (s.PixelData != "")
            {
                positionPercentageRefList = trainNet.SubSamplePixelPercentageMatrix(s.PixelData);
                ReceptorRefList = trainNet.SubSamplePixelRespecterMatrix(s.PixelData);
                positionRefList = trainNet.SubSamplePixelPositionMatrix(s.PixelData, false,_SymbolID);
            }
        }

        /// <summary>
        /// Shows the next replay frame on each tick (every 1500 ms). For images that are not
        /// created images, the stored bitmap is a strip: NoOfStroke gives the row height and
        /// FontSize (1 to 100) the column width, so playback runs by rows, by columns or by a grid.
        /// Created images are read as separate SymbolImage frames instead. At the end the timer
        /// stops and Replay is shown.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            Symbol s = ss.GetSymbol(_SymbolID);
            if (s != null)
            {
                if (!s.IsCreatedImage)
                {
                    if (s.Data == null)
                    {
                        return;
                    }
                    System.IO.MemoryStream ms = new MemoryStream(s.Data);
                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    int h = 0; int w = 0;
                    Bitmap bmp = (Bitmap)img;
                    // A zero count leaves the height at 0 and avoids dividing by zero; a FontSize
                    // of 0 or above 100 leaves the width at 0, which makes this a row-only strip.
                    if (s.NoOfStroke != 0)
                    {
                        h = bmp.Height / s.NoOfStroke;
                    }
                    if (s.FontSize != 0 && s.FontSize < 101)
                    {
                        w = bmp.Width / s.FontSize;
                    }
                    // Rows only: a 540-pixel-high strip with 3 strokes gives h = 180, frames at y
                    // = 0, 180 and 360, and on the next tick 540 + 180 > 540 stops the replay.
                    // When both h and w are 0, no branch draws and the timer keeps ticking.
                    if (h > 0 && w == 0)
                    {
                        if (rowsPos + h > bmp.Height)
                        {
                            rowsPos = 0;
                            rowcount = 0;
                            timer1.Stop();
                            btnReplay.Visible = true;
                            return;
                        }
                        Rectangle rec = new Rectangle(0, rowsPos, bmp.Width, h);
                        Bitmap cropped = bmp.Clone(rec, PixelFormat.Undefined);

                        drawArea1.SetBackground1(false);
                        drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, ResizeImage(cropped, drawArea1.Width, drawArea1.Height, true));
                        rowsPos = rowsPos + h;
                        rowcount++;
                    }
                    if (h == 0 && w > 0)
                    {
                        if (colPos + w > bmp.Width)
                        {
                            colPos = 0;
                            colcount = 0;
                            timer1.Stop();
                            btnReplay.Visible = true;
                            return;
                        }
                        Rectangle rec = new Rectangle(colPos, 0, w, bmp.Height);
                        Bitmap cropped = bmp.Clone(rec, PixelFormat.Undefined);

                        drawArea1.SetBackground1(false);
                        drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, ResizeImage(cropped, drawArea1.Width, drawArea1.Height, true));
                        colPos = colPos + w;
                        colcount++;
                    }

                    // Grid: a 300x360 strip with FontSize 2 and 2 strokes gives 150x180 cells
                    // shown at (0,0), (150,0), (0,180) and (150,180); rowcount then reaches 2 and
                    // the next tick stops.
                    if (h > 0 && w > 0)
                    {
                        if (rowcount == s.NoOfStroke)
                        {
                            rowsPos = 0;
                            rowcount = 0;
                            colPos = 0;
                            colcount = 0;
                            timer1.Stop();
                            btnReplay.Visible = true;
                            return;
                        }
                        Rectangle rec = new Rectangle(colPos, rowsPos, w, h);
                        Bitmap cropped = bmp.Clone(rec, PixelFormat.Undefined);

                        drawArea1.SetBackground1(false);
                        drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, ResizeImage(cropped, drawArea1.Width, drawArea1.Height, true));

                        if (colcount < s.FontSize - 1)
                        {
                            colcount++;
                        }
                        else
                        {
                            rowcount++;
                            colcount = 0;
                        }
                        colPos = w * colcount;
                        rowsPos = h * rowcount;
                    }
                }
                else
                {
                    drawArea1.SetBackground1(true);
                    // GetSymbolImage gets the symbol and the id of the last frame shown. Each
                    // frame's id is kept; when none is returned the timer stops and the id goes
                    // back to 0, so a replay starts again from 0.
                    SymbolImage si = sis.GetSymbolImage(_SymbolID, LastIDCreatedImage);
                    if (si != null)
                    {
                        System.IO.MemoryStream ms = new MemoryStream(si.Data);
                        System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                        Bitmap cropped = (Bitmap)img;

                        drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, ResizeImage(cropped, drawArea1.Width, drawArea1.Height, true));
                        LastIDCreatedImage = si.ID;
                    }
                    else
                    {
                        timer1.Stop();
                        btnReplay.Visible = true;
                        LastIDCreatedImage = 0;
                    }
                }
            }
        }
        
        /// <summary>
        /// A new course reloads the lessons, symbols, grid and symbol image in that order, and
        /// stops and rewinds the replay first.
        /// </summary>
        private void cmbCourse_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCourse.SelectedValue != null)
            {
                editPixelMatrix = "";
                timer1.Stop();
                rowsPos = 0;
                rowcount = 0;
                SetStandards();
                SetSymbol();
                DataBind();
                LoadFontImage();
            }
        }

        /// <summary>
        /// Asks for confirmation and then calls NewStandard, whose body is empty.
        /// </summary>
        private void btnNew_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("You are in middle of creating a standard, do you want to create new standard? ?", "Selet symbol", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                NewStandard();
            }
        }
        private void NewStandard()
        {
            
        }
        /// <summary>
        /// Takes StandardID from the lesson combo when one is selected and reloads the symbol
        /// image.
        /// </summary>
        private void SetUIForExistingStandard()
        {
            if (cmbStandard.SelectedValue != null)
            {
                int.TryParse(cmbStandard.SelectedValue.ToString(), out StandardID);
                Standard s = stds.GetStandard(StandardID);
            }
            LoadFontImage();
        }
        
        /// <summary>
        /// A new lesson stops the replay, rewinds all four cursors, and rebinds the symbol list and
        /// the grid.
        /// </summary>
        private void cmbStandard_SelectedIndexChanged(object sender, EventArgs e)
        {
            timer1.Stop();
            rowsPos = 0;
            rowcount = 0;
            colPos = 0;
            colcount = 0;
            SetSymbol();
            DataBind();
            editPixelMatrix = "";
        }

        /// <summary>
        /// Set and reset the pen-width flag that SaveSample records on the symbol.
        /// </summary>
        public void SetWidthControl()
        {
            IsPenWidthControl = true;
        }
        public void ReSetWidthControl()
        {
            IsPenWidthControl = false;
        }
        /// <summary>
        /// Sets the PenWidth property on both pads, while the track bar goes through their
        /// SetPenWidth method.
        /// </summary>
        public void SetPenWidth(int width)
        {
            drawArea.PenWidth = width;
            drawArea1.PenWidth = width;
        }
       

        /// <summary>
        /// Clears the left pad and disables its three buttons until the next mouse-up.
        /// </summary>
        private void btnUndo1_Click(object sender, EventArgs e)
        {
            drawArea1.UndoAll();
            btnConfirm1.Enabled = false;
            btnUndo1.Enabled = false;
            btnUndoLast.Enabled = false;
        }

        private void listBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void SetFeedBack()
        {
        }

        private void chkNoOfStroke_CheckedChanged(object sender, EventArgs e)
        {
            SetFeedBack();
        }

        private void chkPenPressure_CheckedChanged(object sender, EventArgs e)
        {
            SetFeedBack();
        }

        private void chkPenSpeed_CheckedChanged(object sender, EventArgs e)
        {
            SetFeedBack();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// ArrayList.Contains compares by Equals, so a Point matches any stored Point with the same
        /// X and Y.
        /// </summary>
        private bool CheckItemExits(System.Drawing.Point p,ArrayList al)
        {
            return  al.Contains(p); 
        }

        private void button2_Click(object sender, EventArgs e)
        {
            TrainNetworkAForge trainNetAForge = new TrainNetworkAForge();
        }
         

        /// <summary>
        /// Blanks the left background with a 1x1 bitmap and restarts the timer; the stop paths in
        /// timer1_Tick have already rewound the cursors.
        /// </summary>
        private void btnReplay_Click(object sender, EventArgs e)
        {
            drawArea1.SetBackground(0, 0, drawArea1.Width, drawArea1.Height, new Bitmap(1, 1));
            timer1.Start();
            btnReplay.Visible = false;
          
        }

        /// <summary>
        /// Leaves view mode: clears the right pad and its captured frames, resets StandardDataID
        /// and the stored matrix so Confirm and Check Standard use new strokes, and deselects the
        /// grid.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            btnClear.Visible = false;
            btnConfirm.Enabled = false;
            btnUndo.Enabled = false;
            btnUndoLast1.Enabled = false;
            drawArea.imageList.Clear();
            drawArea.UndoAll();
            StandardDataID = 0;
            drawArea.IsDisableDraw = false;
            dataGridView1.ClearSelection();
            editPixelMatrix = "";
        }

        /// <summary>
        /// Checks the selection and the left pad, moves the left strokes onto the right pad and
        /// enables the right pad's buttons, so Confirm then saves them. The left pad is cleared and
        /// its buttons disabled.
        /// </summary>
        private void btnConfirm1_Click(object sender, EventArgs e)
        {
            if (cmbStandard.SelectedValue == null)
            {
                MessageBox.Show("Please select lesson ", "BririDor BV");
                return;
            }
            if (cmbSymbol.SelectedValue == null)
            {
                MessageBox.Show("Please select symbol ", "BririDor BV");
                return;
            }
            if (drawArea1.GraphicsList.Count == 0)
            {
                MessageBox.Show("Please write character ", "BririDor EV");
                return;
            }

            drawArea.UndoAll();
            Utils.CopyGraphicsObjects(drawArea1, drawArea);
            drawArea.Invalidate();
            cmbCourse.Enabled = false;
            cmbStandard.Enabled = false;
            cmbSymbol.Enabled = false;
            if (!_IsReview)
            {
                btnTrain.Visible = true;
            }
            drawArea1.UndoAll();
            btnConfirm1.Enabled = false;
            btnUndo1.Enabled = false;
            btnUndoLast.Enabled = false;
            btnClear.Visible = false;

            btnConfirm.Enabled = true;
            btnUndo.Enabled = true;
            btnUndoLast1.Enabled = true;
        }

        /// <summary>
        /// Resets all per-symbol state before the new symbol loads: reference lists, stored matrix,
        /// viewed sample, check boxes and replay cursors. DataBind runs before LoadFontImage so
        /// both use the new symbol id. LastIDCreatedImage is reset after LoadFontImage has started
        /// the timer; ticks run on the UI thread after this handler returns, so the reset still
        /// comes before the first tick.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            editPixelMatrix = ""; 
            positionPercentageRefList.Clear();
            ReceptorRefList.Clear();
            positionRefList.Clear();
            drawArea.ClearBackground();
            chkShowGuide.Visible = false;
            chkShowGuide.Checked = false;
            chkZone.Visible = false;
            chkZone.Checked = false;
            lblAniimage.Visible = false;
            drawArea.IsDisableDraw = false;
            StandardDataID = 0;
            lblWriteHeader.Visible = false;
            timer1.Stop();
            rowsPos = 0;
            rowcount = 0;
            colPos = 0;
            colcount = 0;
            DataBind();
            LoadFontImage();
            LastIDCreatedImage = 0;
            drawArea.UndoAll();
            drawArea1.UndoAll();
            btnClear.Visible = false;
            btnReplay.Visible = false;
            // SelectedIndex is -1 when nothing is selected, and the last valid index is kept in
            // that case.
            if (cmbSymbol.SelectedIndex >= 0)
            {
                SymbolSelectdIndex = cmbSymbol.SelectedIndex;
            }
        }

        /// <summary>
        /// Unlocks the combos and moves to the next symbol, which runs the symbol change handler;
        /// at the last symbol the selection stays where it is.
        /// </summary>
        private void btnTrain_Click(object sender, EventArgs e)
        {
            btnTrain.Visible = false;
            cmbCourse.Enabled = true;
            cmbStandard.Enabled = true;
            cmbSymbol.Enabled = true;
            if (SymbolSelectdIndex + 1 < cmbSymbol.Items.Count)
            {
                SymbolSelectdIndex = SymbolSelectdIndex + 1;
                cmbSymbol.SelectedIndex = SymbolSelectdIndex;
            }
        }
        
        /// <summary>
        /// Scales an image to fit NewWidth by MaxHeight while keeping its aspect ratio, using
        /// integer arithmetic. With OnlyResizeIfWider, an image no wider than NewWidth keeps its
        /// width. A 300x360 image into 150x180 gives 150x180; a 100x400 image keeps width 100, its
        /// height 400 exceeds 180, so it becomes 45x180. The input image is disposed, so callers
        /// must not use it afterwards.
        /// </summary>
        public System.Drawing.Image ResizeImage(System.Drawing.Image FullsizeImage, int NewWidth, int MaxHeight, bool OnlyResizeIfWider)
        {
            // Two 180-degree rotations leave the pixels in their original orientation.
            FullsizeImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
            FullsizeImage.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);

            if (OnlyResizeIfWider)
            {
                if (FullsizeImage.Width <= NewWidth)
                {
                    NewWidth = FullsizeImage.Width;
                }
            }

            int NewHeight = FullsizeImage.Height * NewWidth / FullsizeImage.Width;
            if (NewHeight > MaxHeight)
            {
                // Resize with height instead
                NewWidth = FullsizeImage.Width * MaxHeight / FullsizeImage.Height;
                NewHeight = MaxHeight;
            }

            System.Drawing.Image NewImage = FullsizeImage.GetThumbnailImage(NewWidth, NewHeight, null, IntPtr.Zero);

            // Clear handle to original file so that we can overwrite it if necessary
            FullsizeImage.Dispose();

            return NewImage;
        }
        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Removes the last left-pad stroke; once none are left, the left pad's buttons are
        /// disabled as after a full undo.
        /// </summary>
        private void btnUndoLast_Click(object sender, EventArgs e)
        {
            drawArea1.Undo();
            if (drawArea1.GraphicsList.Count == 0)
            {
                btnUndoLast.Enabled = false;
                btnConfirm1.Enabled = false;
                btnUndo1.Enabled = false;
            }
        }

        /// <summary>
        /// Same for the right pad and its buttons.
        /// </summary>
        private void btnUndoLast1_Click(object sender, EventArgs e)
        {
            drawArea.Undo();
            if (drawArea.GraphicsList.Count == 0)
            {
                btnUndoLast1.Enabled = false;
                btnConfirm.Enabled = false;
                btnUndo.Enabled = false;
            }
        }

        private void dataGridView1_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Up and Down select the row above or below CurrentRow and show that sample on the right
        /// pad. When CurrentRow is the first or the last row, it is selected again instead.
        /// </summary>
        private void ArrayKeysHanddle(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                dataGridView1.ClearSelection();
                if (dataGridView1.CurrentRow.Index > 0)
                {
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index - 1].Selected = true;
                    ShowSample(dataGridView1.CurrentRow.Index - 1);
                    
                }
                if (dataGridView1.CurrentRow.Index == 0)
                {
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = true;
                }
            }
            if (e.KeyCode == Keys.Down)
            {
                dataGridView1.ClearSelection();
                if (dataGridView1.CurrentRow.Index < dataGridView1.Rows.Count - 1)
                {
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index + 1].Selected = true;
                    ShowSample(dataGridView1.CurrentRow.Index + 1);
                }
                if (dataGridView1.CurrentRow.Index == dataGridView1.Rows.Count - 1)
                {
                    dataGridView1.Rows[dataGridView1.CurrentRow.Index].Selected = true;
                }
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            ArrayKeysHanddle(e);
        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// In review mode the prompt appears only after the form is on screen, with the preset
        /// selection already loaded.
        /// </summary>
        private void frmEVMain_Shown(object sender, EventArgs e)
        {
            if (_IsReview)
            {
                MessageBox.Show("Training set up is not successful, please review these samples", "Review Samples");
            }
        }

        /// <summary>
        /// The track bar runs from 2 to 30; the value goes to the label and to both pads.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            lblPenWidth.Text = trackBar1.Value.ToString();
            drawArea.SetPenWidth(trackBar1.Value);
            drawArea1.SetPenWidth(trackBar1.Value);
        }

        /// <summary>
        /// Draws a fixed point string on the right pad through DrawASample1.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            drawArea.DrawASample1("149,1;151,2;150,3;150,4;151,5;149,6;150,7;131,8;135,9;135,10;133,11;135,12;132,13;134,14;135,15;103,16;102,17;102,18;102,19;101,20;103,21;103,22;102,23;103,24;98,25;101,26;101,27;103,28;103,29;102,30;102,31;94,32;94,33;94,34;95,35;93,36;93,37;94,38;92,39;94,40;95,41;95,42;95,43;94,44;94,45;95,46;94,47;94,48;95,49;93,50;91,51;95,52;95,53;93,54;94,55;95,56;93,57;93,58;95,59;94,60;94,61;94,62;95,63;87,64;86,65;85,66;87,67;86,68;85,69;87,70;87,71;86,72;87,73;87,74;86,75;85,76;85,77;87,78;87,79;85,80;87,81;86,82;86,83;85,84;87,85;87,86;86,87;86,88;86,89;86,90;87,91;85,92;87,93;87,94;86,95;79,96;78,97;77,98;79,99;79,100;77,101;78,102;77,103;79,104;78,105;78,106;79,107;76,108;79,109;78,110;79,111");
        }

        /// <summary>
        /// Shows or hides the guide image for the current symbol on the right pad.
        /// </summary>
        private void chkShowGuide_CheckedChanged(object sender, EventArgs e)
        {
            Symbol s = ss.GetSymbol(_SymbolID);
            if (s != null)
            { 
                ShowGuideLine(s);                
            }
        }

        /// <summary>
        /// Shows or clears zone lines on the right pad for created and font-created symbols; other
        /// symbol types are ignored.
        /// </summary>
        private void chkZone_CheckedChanged(object sender, EventArgs e)
        {
            Symbol s = ss.GetSymbol(_SymbolID);
            
            if (s != null)
            {
                if (s.IsCreatedImage)
                {
                    if (chkZone.Checked)
                    {
                        SetZoneRight(s);
                    }
                    else
                    {
                        drawArea.ClearZoneLine();
                        drawArea.Invalidate();
                    }
                }
                if (s.IsCreatedImageFromFont)
                {
                    if (chkZone.Checked)
                    {
                        SetZoneRight(s);
                    }
                    else
                    {
                        drawArea.ClearZoneLine();
                    }
                    drawArea.Invalidate();
                }
            }
        }

        /// <summary>
        /// Paints the left pad's background and content into a bitmap of the pad's size and saves
        /// it as tt.bmp under the application data folder.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            Bitmap bmp = new Bitmap(drawArea1.Width, drawArea1.Height);
            Graphics drawGraphics = Graphics.FromImage(bmp);
            PaintEventArgs ppp = new PaintEventArgs(drawGraphics, new Rectangle(0, 0, drawArea1.ClientRectangle.Width, drawArea1.ClientRectangle.Height));
            this.InvokePaintBackground(drawArea1,ppp);
            this.InvokePaint(drawArea1, ppp);

            bmp.Save(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BririDor", "BririDorBV", "tt.bmp"),ImageFormat.Bmp);
            drawGraphics.Dispose();
            bmp.Dispose();
        }

        private void btnCheckStandard_Click(object sender, EventArgs e)
        {
            if (cmbStandard.SelectedValue == null)
            {
                MessageBox.Show("Please select lesson ", "BririDor BV");
                return;
            }
            if (cmbSymbol.SelectedValue == null)
            {
                MessageBox.Show("Please select symbol ", "BririDor BV");
                return;
            }
            if (drawArea.GraphicsList.Count == 0)
            {
                MessageBox.Show("Please write character ", "BririDor BV");
                return;
            }
            
            
            // Data is reset here and after a save. The intercept dialogs then append to it until
            // the next check or save.
            Data = "";
            string pixelMatrix = "";
            lblSegmentName.Text = "";
            drawAreaCheckSeg.MarkCircleList.Clear();
            drawAreaCheckSeg.IntereptCircleList.Clear();
            // A viewed saved sample is analysed from its stored matrix; otherwise the right pad's
            // strokes are converted.
            if ( editPixelMatrix == "")
            {
                pixelMatrix = Utils.PreparePointMatrix(drawArea);
              
            }
            else
            {
                pixelMatrix = editPixelMatrix;
              
            }
            if (!pixelMatrix.Equals(""))
            {
                // The stored intercept choices of the viewed sample are cleared, because the
                // dialogs below collect them again and add them to it.
                if (StandardDataID > 0)
                {
                    StandardData sdd = stdds.GetStandardData(StandardDataID);
                    sdd.InterceptData = "";
                    stdds.UpdateStandardData(sdd);
                }

                RectangleF rectSize;
                ZoneLine[] zoneLinesV;
                ZoneLine[] zoneLinesH;

                List<Stroke> stList;
                em.GetStrokeList(pixelMatrix, _SymbolID, out rectSize, out zoneLinesV, out zoneLinesH, out stList);
                drawAreaCheckSeg.StrokeListSm = stList;

                int count = 0;
                string segNames = "";
                // Segment marks are numbered from 1 across all strokes in order, not restarting
                // for each stroke.
                foreach (Stroke stroke in stList)
                {
                    foreach (Segment seg in stroke.SegmentList)
                    {
                        if (seg.PointSet.Count > 0)
                        {
                            count = count + 1;
                            CircleMark c = new CircleMark();
                            c.BackColor = Brushes.Yellow;
                            c.SG = seg;
                            c.STK = stroke;
                            c.CenterX = seg.PointSet[0].X;
                            c.CenterY = seg.PointSet[0].Y;
                            c.IsSTFirstPoint = true;
                            c.ID = count;
                            drawAreaCheckSeg.MarkCircleList.Add(c);
                        }
                    }
                    if (stroke.SegmentList.Count > 0)
                    {
                        if (segNames.Length > 0)
                        {
                            segNames = segNames + ", Stroke #" +stroke.StrokeNumber + " -(" + stroke.SegmentList.Count + ")";
                        }
                        else
                        {
                            segNames = "Stroke #" + stroke.StrokeNumber + " -(" + stroke.SegmentList.Count + ")";    
                        }
                    }
                    // A stroke made of one point is reported as a dot; the label is written "dot
                    // #" when it comes first and "Dot #" after another entry.
                    if (stroke.PointSet.Count == 1)
                    {
                        if (segNames.Length > 0)
                        {
                            segNames = segNames + ", Dot #" + stroke.StrokeNumber;
                        }
                        else
                        {
                            segNames = "dot #" + stroke.StrokeNumber;
                        }
                    }
                    if (stroke.Loops.Count > 0)
                    {
                        if (segNames.Length > 0)
                        {
                            segNames = segNames + "@" + stroke.Loops.Count;
                        }
                        else
                        {
                            segNames = "@" + stroke.Loops.Count;
                        }
                    }
                }
                count = 0;
                List<StrokeInterData> intereptList = new List<StrokeInterData>();
                // Fills intereptList with each pair of intersecting strokes; each mark is centred
                // on the first point recorded for the second stroke of the pair.
                sm.CheckStrokeIntersection(stList, intereptList);
                count = 0;
                foreach (StrokeInterData d in intereptList)
                {
                    count = count + 1;
                    CirclIntercept c = new CirclIntercept();
                    c.BackColor =Brushes.Green;
                    c.StrokeNumber1 = d.StrokeNumber1;
                    c.StrokeNumber2 = d.StrokeNumber2;
                    c.P1 = d.InsecPoints1[0];
                    c.P2 = d.InsecPoints2[0];
                    c.CenterX = d.InsecPoints2[0].X;
                    c.CenterY = d.InsecPoints2[0].Y;
                    c.IsSTFirstPoint = true;
                    c.ID = count;
                    drawAreaCheckSeg.IntereptCircleList.Add(c);
                }
                drawAreaCheckSeg.Invalidate();
                lblNoOfStrokes.Text = segNames;
            }
        }

        /// <summary>
        /// Asks the check pad to adjust its segments.
        /// </summary>
        private void buttonLinex_Click(object sender, EventArgs e)
        {
            drawAreaCheckSeg.AdjustSegments();
        }

        /// <summary>
        /// Switches the check pad into moving-circle mode and sets up the circle to move.
        /// </summary>
        private void buttonBezier_Click(object sender, EventArgs e)
        {
            drawAreaCheckSeg.IsMoveDrawCircle = true;
            drawAreaCheckSeg.InitMovingCircle();
        }

        /// <summary>
        /// Undoes the last change to the check pad's mark circles.
        /// </summary>
        private void btnMarkUndo_Click(object sender, EventArgs e)
        {
            drawAreaCheckSeg.UndoMarkCircle();
        }

        /// <summary>
        /// Removes the stored animation from the selected symbol. Frame capture is only turned on
        /// when the symbol is loaded again, so a new animation is recorded after reselecting it and
        /// saving a sample.
        /// </summary>
        private void btnClearAnimated_Click(object sender, EventArgs e)
        {
            _SymbolID = 0;
            if (cmbSymbol.SelectedValue != null)
            {
                int.TryParse(cmbSymbol.SelectedValue.ToString(), out _SymbolID);
            }
            Symbol s = ss.GetSymbol(_SymbolID);
            if (s != null)
            {
                s.AnimatedImage = null;
                ss.UpdateSymbol(s);
            }
        }
    }
}
