using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor.CMS
{
    /// <summary>
    /// Sets the Skype ID of one stored participant, chosen by ID. frmEditRealName and EditGroup
    /// edit the real name and the group with the same dialog.
    /// </summary>
    public class frmSetSkypeID : System.Windows.Forms.Form
    {
        private IContainer components;
        protected Label label1;
        protected TextBox txtSkypeID;
        private Button btnSave;
        private Button btnClose;

        private int _participantID;
        private ParticipantServices ps = new ParticipantServices();

        public frmSetSkypeID(int participantID)
        {
            InitializeComponent();
            _participantID = participantID;
        }

        protected virtual void ShowField(Participant p)
        {
            txtSkypeID.Text = p.SkypeId;
        }

        protected virtual void SaveField(Participant p)
        {
            p.SkypeId = txtSkypeID.Text;
        }

        private void frmSetSkypeID_Load(object sender, EventArgs e)
        {
            Participant p = ps.GetParticipant(_participantID);
            if (p != null)
                ShowField(p);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            Participant p = ps.GetParticipant(_participantID);
            if (p != null)
            {
                SaveField(p);
                ps.UpdateParticipant(p);
            }
            this.Close();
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

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtSkypeID = new TextBox();
            this.btnSave = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(25, 29);
            this.label1.Name = "label1";
            this.label1.Size = new Size(52, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Skype ID";
            // 
            // txtSkypeID
            // 
            this.txtSkypeID.BorderStyle = BorderStyle.FixedSingle;
            this.txtSkypeID.Location = new Point(95, 26);
            this.txtSkypeID.Name = "txtSkypeID";
            this.txtSkypeID.Size = new Size(250, 20);
            this.txtSkypeID.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(95, 62);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(100, 29);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(215, 62);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(100, 29);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // frmSetSkypeID
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(372, 108);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtSkypeID);
            this.Controls.Add(this.label1);
            this.Name = "frmSetSkypeID";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Set Skype ID";
            this.Load += new EventHandler(this.frmSetSkypeID_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
