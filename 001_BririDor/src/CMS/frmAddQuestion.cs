/*
 * A Windows Forms dialog that creates or edits one feedback question, either free text or multiple
 * choice with four answers labelled A to D. The constructor chosen sets the mode: an ID of zero
 * means add, and any other ID means edit. On Load, SetData fills the fields and locks the type in
 * edit mode. The save button then writes through one of three service objects: free-text
 * questions, multiple-choice questions, or their answers. The Text radio button's state picks the
 * path, and the form closes after saving.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor.CMS
{
    public class frmAddQuestion : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the designer components that Dispose releases; InitializeComponent as shown never
        /// assigns it, so it stays null.
        /// </summary>
        private IContainer components;
        private Label label1;
        private TextBox txtQuestion;
        private Label label2;
        private RadioButton rbText;
        private RadioButton rbMutichoice;
        private Panel panel1;
        private TextBox txtAnswer4;
        private Label label6;
        private TextBox txtAnswer3;
        private Label label5;
        private TextBox txtAnswer2;
        private Label label4;
        private TextBox txtAnswer1;
        private Label label3;
        private Button btnAddQuestion;
        private Button btnClose;
        private Label lblTitle;

        /// <summary>
        /// Zero means add mode, and both btnAddQuestion_Click and SetData branch on it; any other
        /// value is the ID of the question to load and update.
        /// </summary>
        private int _questionID;
        /// <summary>
        /// Only SetData reads this, to choose which store to load from; saving goes by the radio
        /// button instead.
        /// </summary>
        private CommonQuestion.FeedbackQuestionType _type;

        /// <summary>
        /// Each form instance gets its own service objects for free-text questions, multiple-choice
        /// questions and their answers.
        /// </summary>
        private FeedbackQuesServices fs = new FeedbackQuesServices();
        private MultiChoiceQuesServices qs = new MultiChoiceQuesServices();
        private MultiChoiceQuesAnswerServices mas = new MultiChoiceQuesAnswerServices();

        /// <summary>
        /// Add mode: _questionID keeps its default of zero and the designer's "Add Feedback
        /// Question" title stays.
        /// </summary>
        public frmAddQuestion( )
        {
            InitializeComponent();
          
        }

        /// <summary>
        /// Edit mode. The fields are filled later by SetData during Load, so the ID and type must
        /// be set here first.
        /// </summary>
        public frmAddQuestion(int questionID, CommonQuestion.FeedbackQuestionType type)
        {
            InitializeComponent();
            _questionID = questionID;
           
            _type = type;
            lblTitle.Text = "Edit Feedback Question";      
        }

        /// <summary>
        /// Only rbText is wired to this handler. Because the two radio buttons share a container,
        /// checking rbMutichoice unchecks rbText, which also raises this event and shows the answer
        /// panel.
        /// </summary>
        private void rbText_CheckedChanged(object sender, EventArgs e)
        {
            if (rbText.Checked)
                panel1.Visible = false;
            else
                panel1.Visible = true;
        }

        /// <summary>
        /// Saves by question kind and mode, then closes the form. Nothing is validated, so empty
        /// question or answer text is stored as entered.
        /// </summary>
        private void btnAddQuestion_Click(object sender, EventArgs e)
        {
            if (rbText.Checked)
            {

                FeedbackQues f = new FeedbackQues();
                // A new free-text question is stored as Active with only its text set.
                if (_questionID == 0)
                {
                    f.Question = txtQuestion.Text;
                    f.QuestionStatus = FeedbackQues.QuestionStatus1.Active;
                    fs.InsertFeedbackQues(f);
                }
                else
                {
                    // Edit reloads the stored record so that fields this form does not show keep
                    // their values, then overwrites the text and sets it Active.
                    f = fs.GetFeedbackQues(_questionID);
                    f.Question = txtQuestion.Text;                   
                    f.QuestionStatus = FeedbackQues.QuestionStatus1.Active;
                    fs.UpdateFeedbackQues(f);
                }
            }
            else
            {

                MultiChoiceQues q = new MultiChoiceQues();
                if (_questionID == 0)
                {

                    q.Question = txtQuestion.Text;
                    q.QuestionStatus = MultiChoiceQues.QuestionStatus1.Active;
                    // The ID returned by the insert links the four answer rows to this question,
                    // so the question must be inserted before them.
                    int id = qs.InsertMultiChoiceQues(q);



                    // Exactly four answers are inserted, one per text box in A to D order, each
                    // Active with no image, even when a box is empty.
                    MultiChoiceQuesAnswer ma = new MultiChoiceQuesAnswer();
                    ma.QuestionId = id;
                    ma.Answer = txtAnswer1.Text;
                    ma.AnswerStatus = MultiChoiceQuesAnswer.AnswerStatus1.Active;
                    ma.ImgType = MultiChoiceQuesAnswer.ImageType.NoImage;
                    mas.InsertMultiChoiceQuesAnswer(ma);


                    MultiChoiceQuesAnswer ma1 = new MultiChoiceQuesAnswer();
                    ma1.QuestionId = id;
                    ma1.Answer = txtAnswer2.Text;
                    ma1.AnswerStatus = MultiChoiceQuesAnswer.AnswerStatus1.Active;
                    ma1.ImgType = MultiChoiceQuesAnswer.ImageType.NoImage;
                    mas.InsertMultiChoiceQuesAnswer(ma1);

                    MultiChoiceQuesAnswer ma2 = new MultiChoiceQuesAnswer();
                    ma2.QuestionId = id;
                    ma2.Answer = txtAnswer3.Text;
                    ma2.AnswerStatus = MultiChoiceQuesAnswer.AnswerStatus1.Active;
                    ma2.ImgType = MultiChoiceQuesAnswer.ImageType.NoImage;
                    mas.InsertMultiChoiceQuesAnswer(ma2);

                    MultiChoiceQuesAnswer ma3 = new MultiChoiceQuesAnswer();
                    ma3.QuestionId = id;
                    ma3.Answer = txtAnswer4.Text;
                    ma3.AnswerStatus = MultiChoiceQuesAnswer.AnswerStatus1.Active;
                    ma3.ImgType = MultiChoiceQuesAnswer.ImageType.NoImage;
                    mas.InsertMultiChoiceQuesAnswer(ma3);

                }
                else
                {
                    q = qs.GetMultiChoiceQues(_questionID);
                    q.Question = txtQuestion.Text;
                    q.QuestionStatus = MultiChoiceQues.QuestionStatus1.Active;
                    qs.UpdateMultiChoiceQues(q);

                    // Answers are matched to the boxes by their position in the returned array.
                    // With two stored answers only boxes A and B are written back; any answer
                    // after the fourth gets no new text but is still passed to the update call.
                    MultiChoiceQuesAnswer[] answers = mas.GetAllMultiChoiceQuesAnswer(_questionID);
                    int i = 0;
                    foreach (MultiChoiceQuesAnswer a in answers)
                    {
                        switch (i)
                        {
                            case 0:
                                a.Answer = txtAnswer1.Text;
                                break;
                            case 1:
                                a.Answer = txtAnswer2.Text;
                                break;
                            case 2:
                                a.Answer = txtAnswer3.Text;
                                break;
                            case 3:
                                a.Answer = txtAnswer4.Text;
                                break;
                        }
                        mas.UpdateMultiChoiceQuesAnswer(a); 
                        i++;
                    }



                }
            }

            // The form closes after either branch; the caller gets no result code.
            this.Close();
        }

        /// <summary>
        /// Load runs after the constructor, so SetData sees the ID and type already set.
        /// </summary>
        private void frmAddQuestion_Load(object sender, EventArgs e)
        {
            SetData();
        }

        /// <summary>
        /// In add mode this changes nothing. In edit mode it loads the question, and the answers
        /// for a multiple-choice question, then disables both radio buttons so the kind cannot
        /// change.
        /// </summary>
        private void SetData()
        {
            if (_questionID != 0)
            {
                btnAddQuestion.Text = "Update Question";
                if (_type == CommonQuestion.FeedbackQuestionType.FreeText)
                {
                    FeedbackQues f = fs.GetFeedbackQues(_questionID);
                    // A null lookup leaves the question box empty, but the radio buttons are still
                    // set and locked.
                    if (f != null)
                    {
                        txtQuestion.Text = f.Question;
                    }
                    // rbText starts checked from the designer, so this raises no change event and
                    // the answer panel stays hidden.
                    rbText.Checked = true;
                    rbText.Enabled = false;
                    rbMutichoice.Enabled = false;
                }
                else
                {
                    MultiChoiceQues mcq = qs.GetMultiChoiceQues(_questionID);
                    if (mcq != null)
                    {
                        txtQuestion.Text = mcq.Question;
                    }

                    // Fills boxes A to D in array order; stored answers past the fourth are not
                    // shown.
                    MultiChoiceQuesAnswer[] answers = mas.GetAllMultiChoiceQuesAnswer(_questionID);
                    int i = 0;
                    foreach (MultiChoiceQuesAnswer a in answers)
                    {
                        switch (i)
                        {
                            case 0:
                                txtAnswer1.Text = a.Answer;
                                break;
                            case 1:
                                txtAnswer2.Text = a.Answer;
                                break;
                            case 2:
                                txtAnswer3.Text = a.Answer;
                                break;
                            case 3:
                                txtAnswer4.Text = a.Answer;
                                break;
                        }

                        i++;

                    }

                    rbText.Checked = false;
                    // Checking rbMutichoice unchecks rbText, and the resulting CheckedChanged call
                    // makes the answer panel visible.
                    rbMutichoice.Checked = true;
                    rbText.Enabled = false;
                    rbMutichoice.Enabled = false;
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The Text button starts checked and the answer panel starts hidden, matching the
        /// free-text default of add mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtQuestion = new TextBox();
            this.label2 = new Label();
            this.rbText = new RadioButton();
            this.rbMutichoice = new RadioButton();
            this.panel1 = new Panel();
            this.txtAnswer4 = new TextBox();
            this.label6 = new Label();
            this.txtAnswer3 = new TextBox();
            this.label5 = new Label();
            this.txtAnswer2 = new TextBox();
            this.label4 = new Label();
            this.txtAnswer1 = new TextBox();
            this.label3 = new Label();
            this.btnAddQuestion = new Button();
            this.btnClose = new Button();
            this.lblTitle = new Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 49);
            this.label1.Name = "label1";
            this.label1.Size = new Size(49, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Question";
            // 
            // txtQuestion
            // 
            this.txtQuestion.BorderStyle = BorderStyle.FixedSingle;
            this.txtQuestion.Location = new Point(95, 49);
            this.txtQuestion.Name = "txtQuestion";
            this.txtQuestion.Size = new Size(453, 20);
            this.txtQuestion.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(28, 86);
            this.label2.Name = "label2";
            this.label2.Size = new Size(69, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Anwser Type";
            // 
            // rbText
            // 
            this.rbText.AutoSize = true;
            this.rbText.Checked = true;
            this.rbText.Location = new Point(95, 112);
            this.rbText.Name = "rbText";
            this.rbText.Size = new Size(46, 17);
            this.rbText.TabIndex = 3;
            this.rbText.TabStop = true;
            this.rbText.Text = "Text";
            this.rbText.UseVisualStyleBackColor = true;
            this.rbText.CheckedChanged += new EventHandler(this.rbText_CheckedChanged);
            // 
            // rbMutichoice
            // 
            this.rbMutichoice.AutoSize = true;
            this.rbMutichoice.Location = new Point(95, 135);
            this.rbMutichoice.Name = "rbMutichoice";
            this.rbMutichoice.Size = new Size(83, 17);
            this.rbMutichoice.TabIndex = 4;
            this.rbMutichoice.Text = "Multi Choice";
            this.rbMutichoice.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtAnswer4);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtAnswer3);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtAnswer2);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtAnswer1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Location = new Point(31, 165);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(517, 188);
            this.panel1.TabIndex = 5;
            this.panel1.Visible = false;
            // 
            // txtAnswer4
            // 
            this.txtAnswer4.BorderStyle = BorderStyle.FixedSingle;
            this.txtAnswer4.Location = new Point(64, 120);
            this.txtAnswer4.Name = "txtAnswer4";
            this.txtAnswer4.Size = new Size(272, 20);
            this.txtAnswer4.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(19, 123);
            this.label6.Name = "label6";
            this.label6.Size = new Size(15, 13);
            this.label6.TabIndex = 6;
            this.label6.Text = "D";
            // 
            // txtAnswer3
            // 
            this.txtAnswer3.BorderStyle = BorderStyle.FixedSingle;
            this.txtAnswer3.Location = new Point(64, 88);
            this.txtAnswer3.Name = "txtAnswer3";
            this.txtAnswer3.Size = new Size(272, 20);
            this.txtAnswer3.TabIndex = 5;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(19, 91);
            this.label5.Name = "label5";
            this.label5.Size = new Size(14, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "C";
            // 
            // txtAnswer2
            // 
            this.txtAnswer2.BorderStyle = BorderStyle.FixedSingle;
            this.txtAnswer2.Location = new Point(64, 56);
            this.txtAnswer2.Name = "txtAnswer2";
            this.txtAnswer2.Size = new Size(272, 20);
            this.txtAnswer2.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(19, 59);
            this.label4.Name = "label4";
            this.label4.Size = new Size(14, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "B";
            // 
            // txtAnswer1
            // 
            this.txtAnswer1.BorderStyle = BorderStyle.FixedSingle;
            this.txtAnswer1.Location = new Point(64, 27);
            this.txtAnswer1.Name = "txtAnswer1";
            this.txtAnswer1.Size = new Size(272, 20);
            this.txtAnswer1.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(19, 27);
            this.label3.Name = "label3";
            this.label3.Size = new Size(14, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "A";
            // 
            // btnAddQuestion
            // 
            this.btnAddQuestion.Location = new Point(31, 370);
            this.btnAddQuestion.Name = "btnAddQuestion";
            this.btnAddQuestion.Size = new Size(100, 29);
            this.btnAddQuestion.TabIndex = 6;
            this.btnAddQuestion.Text = "Add Question";
            this.btnAddQuestion.UseVisualStyleBackColor = true;
            this.btnAddQuestion.Click += new EventHandler(this.btnAddQuestion_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(158, 370);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(103, 29);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTitle.Location = new Point(175, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(202, 20);
            this.lblTitle.TabIndex = 8;
            this.lblTitle.Text = "Add Feedback Question";
            // 
            // frmAddQuestion
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(592, 411);
            this.ControlBox = false;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAddQuestion);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rbMutichoice);
            this.Controls.Add(this.rbText);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtQuestion);
            this.Controls.Add(this.label1);
            this.Name = "frmAddQuestion";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Feedback Question";
            this.Load += new EventHandler(this.frmAddQuestion_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
