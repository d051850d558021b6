using System.Windows.Forms;

namespace BririDor.CMS
{
    /// <summary>
    /// Puts one stored participant, chosen by ID, into one of the groups.
    /// </summary>
    public class EditGroup : frmSetSkypeID
    {
        private ComboBox cmbGroup = new ComboBox();

        public EditGroup(int participantID)
            : base(participantID)
        {
            // The group list stands where the text box of the base dialog is.
            this.txtSkypeID.Visible = false;
            this.cmbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGroup.FlatStyle = FlatStyle.Flat;
            this.cmbGroup.Location = this.txtSkypeID.Location;
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = this.txtSkypeID.Size;
            this.cmbGroup.TabIndex = 1;
            this.Controls.Add(this.cmbGroup);
            this.label1.Text = "Group";
            this.Name = "EditGroup";
            this.Text = "Edit Group";
        }

        protected override void ShowField(Participant p)
        {
            // The blank entry (ID -1) stands for no group.
            cmbGroup.DataSource = new GroupServices().GetAllGroupBind();
            cmbGroup.DisplayMember = "GroupName";
            cmbGroup.ValueMember = "ID";
            cmbGroup.SelectedValue = p.GroupId;
        }

        protected override void SaveField(Participant p)
        {
            if (cmbGroup.SelectedValue != null)
                p.GroupId = (int)cmbGroup.SelectedValue;
        }
    }
}
