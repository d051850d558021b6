namespace BririDor.CMS
{
    /// <summary>
    /// Sets the real name of one stored participant, chosen by ID.
    /// </summary>
    public class frmEditRealName : frmSetSkypeID
    {
        public frmEditRealName(int participantID)
            : base(participantID)
        {
            this.label1.Text = "Real Name";
            this.Name = "frmEditRealName";
            this.Text = "Edit Real Name";
        }

        protected override void ShowField(Participant p)
        {
            txtSkypeID.Text = p.RealName;
        }

        protected override void SaveField(Participant p)
        {
            p.RealName = txtSkypeID.Text;
        }
    }
}
