/*
 * A contacts manager that first copies any new chat roster entries into the participant store,
 * then lists all participants in a grid. Image columns in the grid open per-row dialogs to set a
 * Skype ID, edit the real name, or change the group, and another deletes the row after
 * confirmation. Each of these actions reloads the full list. A combo box re-queries the list
 * sorted by a column name, and the search button filters it by the typed key. Every reload builds
 * a new BindingSource over a fresh query result.
 */
using JabberChatModule;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BririDor.CMS
{
    public class frmContatcsView : System.Windows.Forms.Form
    {
        /// <summary>
        /// Roster passed in by the caller; it is null when the parameterless constructor is used,
        /// and SyncContacts then does nothing.
        /// </summary>
        private List<XMPPContact> _XMPPRoster;

        private IContainer components;
        private DataGridView dgContacts;
        private Label label1;
        private ComboBox cmbSortBy;
        private Label label2;
        private TextBox txtSearch;
        private Button btnSearch;
        private Button btnClose;
        private DataGridViewImageColumn dataGridViewImageColumn1;
        private DataGridViewImageColumn dataGridViewImageColumn2;
        private DataGridViewImageColumn dataGridViewImageColumn3;
        private DataGridViewTextBoxColumn ID1;
        private DataGridViewTextBoxColumn DisplayName;
        private DataGridViewTextBoxColumn SkypeId;
        private DataGridViewImageColumn SetSkypeID;

        public frmContatcsView()
        {
            InitializeComponent();
        }

        public frmContatcsView(List<XMPPContact> XMPPRoster)
        {
            InitializeComponent();
            _XMPPRoster = XMPPRoster;
        }

        private ParticipantServices ps = new ParticipantServices();

        /// <summary>
        /// Syncing runs before the first bind so that newly inserted roster contacts already appear
        /// in the grid.
        /// </summary>
        private void frmContatcsView_Load(object sender, EventArgs e)
        {
            SyncContacts();

            Databind();

            this.BackColor = Color.FromArgb(255, 87, 87, 87);
            
            btnSearch.BackColor = Color.FromArgb(255,68,181,223);
            btnClose.BackColor = Color.FromArgb(255, 68, 181, 223);
        }

        /// <summary>
        /// AutoGenerateColumns is false, so only the designer's columns show, filled through their
        /// DataPropertyName values ID, Handle and SkypeId.
        /// </summary>
        private void Databind()
        {
            var bsBidders = new BindingSource();
            bsBidders.DataSource = new ParticipantServices().GetAllParticipant();
            dgContacts.AutoGenerateColumns = false;

            dgContacts.DataSource = bsBidders;
            bsBidders.ResetBindings(false);
        }

        /// <summary>
        /// Inserts only contacts whose Jid string is not already a participant; existing rows are
        /// never changed. The Jid becomes the Handle, the contact's Handle becomes DisplayName, and
        /// the group, real name and Skype ID start as 0 and empty.
        /// </summary>
        private void SyncContacts()
        {
            if (_XMPPRoster != null)
            {
                foreach (XMPPContact contact in _XMPPRoster)
                {
                    if (!ps.IsParticipantExits(contact.Jid.ToString()))
                    {
                        Participant p = new Participant();
                        p.Handle = contact.Jid.ToString();
                        p.DisplayName = contact.Handle;
                        p.GroupId = 0;
                        p.RealName = "";
                        p.SkypeId = "";
                        ps.InsertParticipant(p);
                    }
                }
            }
        }

        /// <summary>
        /// The argument is a column name passed to the service, such as "Handle" or "SkypeId".
        /// </summary>
        private void DatabindSort(string search)
        {
            var bsBidders = new BindingSource();
            bsBidders.DataSource = new ParticipantServices().GetParticipantSort(search);
            dgContacts.AutoGenerateColumns = false;

            dgContacts.DataSource = bsBidders;
            bsBidders.ResetBindings(false);
        }

        /// <summary>
        /// Reads the search text straight from the box; an empty box is passed through as is.
        /// </summary>
        private void DatabindSearch()
        {
            var bsBidders = new BindingSource();
            bsBidders.DataSource = new ParticipantServices().Search(txtSearch.Text);
            dgContacts.AutoGenerateColumns = false;

            dgContacts.DataSource = bsBidders;
            bsBidders.ResetBindings(false);
        }

        private void dgContacts_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Columns are matched by position, so reordering them changes which action a click
            // runs. Index 3 is the SetSkypeID image column; 4 to 6 edit the real name, edit the
            // group and delete. A header click has row index -1.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == 3)
            {

                // Cell 0 is the hidden ID column, so the row's participant ID is read even though
                // it is never displayed.
                int id = int.Parse(dgContacts.Rows[e.RowIndex].Cells[0].Value.ToString());
                frmSetSkypeID f = new frmSetSkypeID(id);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();

                // The dialog is modal, so this reload runs after it closes and shows the full
                // unsorted, unfiltered list again.
                Databind();
            }
            if (e.ColumnIndex == 4)
            {

                int id = int.Parse(dgContacts.Rows[e.RowIndex].Cells[0].Value.ToString());
                frmEditRealName f = new frmEditRealName(id);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();

                Databind();
            }
            if (e.ColumnIndex == 5)
            {

                int id = int.Parse(dgContacts.Rows[e.RowIndex].Cells[0].Value.ToString());
                EditGroup f = new EditGroup(id);
                f.StartPosition = FormStartPosition.CenterScreen;
                f.ShowDialog();

                Databind();
            }
            if (e.ColumnIndex == 6)
            {

                int id = int.Parse(dgContacts.Rows[e.RowIndex].Cells[0].Value.ToString());
                
                // Cell 1 holds the Handle that is named in the prompt; a No answer leaves the row
                // and the grid unchanged.
                if(MessageBox.Show("Do you want to delete the contact "+dgContacts.Rows[e.RowIndex].Cells[1].Value.ToString()+"  ?", "BririDor", MessageBoxButtons.YesNo)==System.Windows.Forms.DialogResult.Yes)
                {
                    new ParticipantServices().DeleteParticipant(id);
                    Databind();
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            DatabindSearch();
        }

        private void cmbSortBy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, and that case is skipped.
            int index = cmbSortBy.SelectedIndex;
            if (index >= 0)
            {
                string keyCode = "";
                // Index 0 ("ACA") sorts by Handle, because the ACA column is bound to Handle;
                // index 1 sorts by SkypeId.
                if (index==0)
                    keyCode="Handle";
                if (index == 1)
                    keyCode = "SkypeId";

                DatabindSort(keyCode);
            }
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
        /// The order of the columns added here fixes the indices that dgContacts_CellContentClick
        /// relies on.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmContatcsView));
            this.dgContacts = new DataGridView();
            this.ID1 = new DataGridViewTextBoxColumn();
            this.DisplayName = new DataGridViewTextBoxColumn();
            this.SkypeId = new DataGridViewTextBoxColumn();
            this.SetSkypeID = new DataGridViewImageColumn();
            this.label1 = new Label();
            this.cmbSortBy = new ComboBox();
            this.label2 = new Label();
            this.txtSearch = new TextBox();
            this.btnSearch = new Button();
            this.btnClose = new Button();
            this.dataGridViewImageColumn1 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn2 = new DataGridViewImageColumn();
            this.dataGridViewImageColumn3 = new DataGridViewImageColumn();
            ((ISupportInitialize)(this.dgContacts)).BeginInit();
            this.SuspendLayout();
            // 
            // dgContacts
            // 
            this.dgContacts.AllowUserToAddRows = false;
            this.dgContacts.AllowUserToDeleteRows = false;
            this.dgContacts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgContacts.Columns.AddRange(new DataGridViewColumn[] {
            this.ID1,
            this.DisplayName,
            this.SkypeId,
            this.SetSkypeID,
            this.dataGridViewImageColumn1,
            this.dataGridViewImageColumn2,
            this.dataGridViewImageColumn3});
            this.dgContacts.Location = new Point(12, 97);
            this.dgContacts.Name = "dgContacts";
            this.dgContacts.RowHeadersVisible = false;
            this.dgContacts.Size = new Size(716, 488);
            this.dgContacts.TabIndex = 0;
            this.dgContacts.CellContentClick += new DataGridViewCellEventHandler(this.dgContacts_CellContentClick);
            // 
            // ID1
            // 
            this.ID1.DataPropertyName = "ID";
            this.ID1.HeaderText = "ID";
            this.ID1.Name = "ID1";
            this.ID1.Visible = false;
            // 
            // DisplayName
            // 
            this.DisplayName.DataPropertyName = "Handle";
            this.DisplayName.HeaderText = "ACA";
            this.DisplayName.Name = "DisplayName";
            this.DisplayName.Width = 350;
            // 
            // SkypeId
            // 
            this.SkypeId.DataPropertyName = "SkypeId";
            this.SkypeId.HeaderText = "Skype ID";
            this.SkypeId.Name = "SkypeId";
            this.SkypeId.Width = 250;
            // 
            // SetSkypeID
            // 
            this.SetSkypeID.HeaderText = "Set Skype ID";
            this.SetSkypeID.Image = ((Image)(resources.GetObject("SetSkypeID.Image")));
            this.SetSkypeID.Name = "SetSkypeID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = SystemColors.ButtonHighlight;
            this.label1.Location = new Point(10, 47);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Sort By";
            // 
            // cmbSortBy
            // 
            this.cmbSortBy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSortBy.FlatStyle = FlatStyle.Flat;
            this.cmbSortBy.FormattingEnabled = true;
            this.cmbSortBy.Items.AddRange(new object[] {
            "ACA",
            "Skype ID"});
            this.cmbSortBy.Location = new Point(71, 43);
            this.cmbSortBy.Name = "cmbSortBy";
            this.cmbSortBy.Size = new Size(194, 21);
            this.cmbSortBy.TabIndex = 2;
            this.cmbSortBy.SelectedIndexChanged += new EventHandler(this.cmbSortBy_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.ForeColor = SystemColors.ButtonHighlight;
            this.label2.Location = new Point(280, 47);
            this.label2.Name = "label2";
            this.label2.Size = new Size(87, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Search Key";
            // 
            // txtSearch
            // 
            this.txtSearch.BorderStyle = BorderStyle.FixedSingle;
            this.txtSearch.Location = new Point(378, 46);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new Size(255, 20);
            this.txtSearch.TabIndex = 4;
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSearch.ForeColor = SystemColors.ButtonHighlight;
            this.btnSearch.Location = new Point(747, 38);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(118, 51);
            this.btnSearch.TabIndex = 5;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new EventHandler(this.btnSearch_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClose.ForeColor = SystemColors.ButtonHighlight;
            this.btnClose.Location = new Point(747, 112);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(118, 53);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // dataGridViewImageColumn1
            // 
            this.dataGridViewImageColumn1.HeaderText = "Real Name";
            this.dataGridViewImageColumn1.Image = ((Image)(resources.GetObject("dataGridViewImageColumn1.Image")));
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Width = 80;
            // 
            // dataGridViewImageColumn2
            // 
            this.dataGridViewImageColumn2.HeaderText = "Group";
            this.dataGridViewImageColumn2.Image = ((Image)(resources.GetObject("dataGridViewImageColumn2.Image")));
            this.dataGridViewImageColumn2.Name = "dataGridViewImageColumn2";
            this.dataGridViewImageColumn2.Width = 80;
            // 
            // dataGridViewImageColumn3
            // 
            this.dataGridViewImageColumn3.HeaderText = "Delete";
            this.dataGridViewImageColumn3.Image = ((Image)(resources.GetObject("dataGridViewImageColumn3.Image")));
            this.dataGridViewImageColumn3.Name = "dataGridViewImageColumn3";
            this.dataGridViewImageColumn3.Width = 80;
            // 
            // frmContatcsView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(877, 609);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbSortBy);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgContacts);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmContatcsView";
            this.Text = "Contatcs View";
            this.Load += new EventHandler(this.frmContatcsView_Load);
            ((ISupportInitialize)(this.dgContacts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
