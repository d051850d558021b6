/*
 * Holds the control fields and form-level state of the evaluation form, along with its disposal
 * override. The form has three draw areas, several tab controls whose pages repeat course, lesson
 * and symbol pickers, an embedded Windows Media Player, two grids and a set of file and folder
 * dialogs. The state fields sit alongside these controls, so the form's methods share them and
 * their values last for the form's lifetime. Dispose releases the components container before
 * letting the base Form tear down its window and child controls.
 */
using System.Windows.Forms;
using System.ComponentModel;
using BririDor;
using System.Threading;
using AxWMPLib;
using System.Media;


namespace BririDor.EV
{
    public partial class frmEvaluate : Form
    {
        #region Controls

        /// <summary>
        /// Container for non-visual components. Dispose releases it only when it is non-null, since
        /// it may never have been created.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox cmbStandard;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnConfirm;
        private System.Windows.Forms.Button btnUndo;
        /// <summary>
        /// Fully qualified because System.Threading is also imported and defines its own Timer.
        /// This Windows Forms Timer raises Tick on the UI thread, so its handler can touch controls
        /// directly without Invoke.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnReplay;
        private System.Windows.Forms.Button btnConfirm1;
        private System.Windows.Forms.Button btnUndo1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCapture;
        private System.Windows.Forms.Button button2;
        /// <summary>
        /// Grid whose column fields are among the four declared after dataGridView1; the check box
        /// columns among them hold true or false per row.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnPlayLesson;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// ActiveX wrapper from AxWMPLib. The Windows Media Player COM control must be registered
        /// on the machine for the form to build this control.
        /// </summary>
        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private System.Windows.Forms.CheckBox chkShowGuide;
        private System.Windows.Forms.CheckBox chkZone;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.PictureBox picImageTab1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbCourseTab1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cmbLessonTab1;
        private System.Windows.Forms.ComboBox cmbSymbolTab1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox picPPTTab1;
        private System.Windows.Forms.Button btnSetImage;
        private System.Windows.Forms.Button btnDeleteImage;
        private System.Windows.Forms.Button btnUploadPPT;
        private System.Windows.Forms.Button btnDeletePPT;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.PictureBox picImageTab2;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbCourseTab2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cmbLessonTab2;
        private System.Windows.Forms.ComboBox cmbSymbolTab2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel pnDraw6;
        private System.Windows.Forms.Panel pnDraw5;
        private System.Windows.Forms.Panel pnDraw4;
        private System.Windows.Forms.Panel pnDraw3;
        private System.Windows.Forms.Panel pnDraw2;
        private System.Windows.Forms.Panel pnDraw1;
        /// <summary>
        /// Open, save and folder dialogs are kept as fields, so one instance can be reused across
        /// calls rather than created each time.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TrackBar trackBar2;
        private System.Windows.Forms.Button btnClearT2;
        private System.Windows.Forms.Button btnMovePrev;
        private System.Windows.Forms.Button btnMoveNext;
        private System.Windows.Forms.Button btnPlayMediaT1;
        private System.Windows.Forms.Button btnPlayMediaT2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnParcNex;
        private System.Windows.Forms.Button btnPatcPrev;
        private System.Windows.Forms.ComboBox cmbCourse;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolTip toolTip2;
        private System.Windows.Forms.RichTextBox txtResults;
        private System.Windows.Forms.Label lblPPTNo;
        private System.Windows.Forms.Label lblPracPageNo;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label lblSymbolDes;
        private System.Windows.Forms.Label lblLessonDes;
        private System.Windows.Forms.CheckBox chkCaptureImage;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Label lblWhatIsCapture;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.RichTextBox txtScore;
        /// <summary>
        /// Second grid. It follows the same column pattern as dataGridView2: two text columns
        /// followed by two check box columns.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblSegmentName;
        private System.Windows.Forms.PictureBox picFeedBackStdPic;
        private System.Windows.Forms.Label lblPenWidth;
        private System.Windows.Forms.PictureBox picPenWidth;
        private System.Windows.Forms.PictureBox picPenWidthP;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsPlay;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsDefault;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsPlay1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.CheckBox chkShowZoneprac;
        private System.Windows.Forms.CheckBox chkShowGuideLineprac;
        private System.Windows.Forms.CheckBox chkCapturePracImage;
        private System.Windows.Forms.Button btnPracSaveImg;
        private System.Windows.Forms.Label lblPracHelp;
        private System.Windows.Forms.ToolTip toolTip4;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Panel pnPractice;
        /// <summary>
        /// Typed as a TabPage despite its name, so it belongs in a TabControl's pages rather than a
        /// container's Controls list.
        /// </summary>
        private System.Windows.Forms.TabPage panelNumber;
        private System.Windows.Forms.Panel panelNumberPrac;
        private System.Windows.Forms.Panel panelNumberRef;
        private System.Windows.Forms.TabControl tabControl3;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.RichTextBox txtResultsNumber;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.RichTextBox txtScoreNummber;
        private System.Windows.Forms.Button btnEvalNumber;
        private System.Windows.Forms.TabPage tabContents;
        private System.Windows.Forms.Button btnClearNumber;
        private System.Windows.Forms.CheckBox chkShowGuidedDot;
        /// <summary>
        /// Third TrackBar on the form. Its Value stays within its Minimum and Maximum range, like
        /// the other two.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBarDots;
        private System.Windows.Forms.ComboBox cmbCourseNumberTab;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cmbLessonNumber;
        private System.Windows.Forms.ComboBox cmbSymbolNumber;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkShowArrow;
        private System.Windows.Forms.CheckBox chkSize;
        private System.Windows.Forms.ComboBox cmbNumFbAlternative;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cmbPracAlternative;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabFractionChallage;
        private System.Windows.Forms.Panel panelFractionChalleShowFraction;
        private System.Windows.Forms.Button btnGotol3Learn;
        /// <summary>
        /// Declared with the short type name. It resolves through the enclosing BririDor namespace,
        /// so moving this class out of that namespace needs a matching using.
        /// </summary>
        private DrawArea drawArea;
        /// <summary>
        /// Same type as drawArea. Each instance holds its own drawing, so code must pick the right
        /// one for each tab.
        /// </summary>
        private DrawArea drawArea1;
        private DrawArea drawArea2;

        #endregion

        #region Personal Variables

        /// <summary>
        /// Public and starting at -1, so code outside the form can read it or set it before the
        /// form is used.
        /// </summary>
        public int StandardID = -1;
        /// <summary>
        /// No initializer, so it starts at 0, unlike the fields set to -1 explicitly. A check
        /// against -1 will not treat it as unset.
        /// </summary>
        int _SymbolID;
        int LastIDCreatedImage = -1;
        int LastStandardID = -1;       
        /// <summary>
        /// Public like StandardID and also starting at -1, so callers can preset the course before
        /// the form loads its lists.
        /// </summary>
        public int CourseID = -1;
        bool TabindexChanged;
        public bool IsLevel3 = false;
        /// <summary>
        /// Null until an array is assigned, so any code that indexes or enumerates it before then
        /// throws a NullReferenceException.
        /// </summary>
        StandardPPT[] PPTList;
        /// <summary>
        /// Zero-based counter that starts at the first page.
        /// </summary>
        int PracDrawingPage = 0;
        bool _IsStudent = false;
        /// <summary>
        /// Both repeat flags start false, so audio plays once until code sets them.
        /// </summary>
        bool IsLessonAudioRepeat = false;
        bool IsSymbolAudioRepeat = false;
        /// <summary>
        /// Instance fields, so unlike locals their values persist between method calls and between
        /// event handlers; both start at 0.
        /// </summary>
        int y;
        int i;
        /// <summary>
        /// Starts at 0 by default, like _SymbolID.
        /// </summary>
        int _SymbolIdPrv;


        #endregion

        /// <summary>
        /// Standard Dispose pattern. disposing is true on an explicit Dispose call and false from
        /// the finalizer, and managed components are released only in the first case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Skipping the null container avoids a NullReferenceException when the form held no
            // components.
            if (disposing && (components != null)) { components.Dispose(); }
            // Called last so the base Form can release its window handle and child controls after
            // this form's own components are gone.
            base.Dispose(disposing);
        }
    }
}
