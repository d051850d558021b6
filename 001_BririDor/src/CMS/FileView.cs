using System.Windows.Forms;

namespace BririDor.CMS
{
    /// <summary>
    /// Lists the content files (Content rows) linked to the course _CourseID through
    /// Course_Content; Databind reads them again.
    /// </summary>
    public class FileView : UserControl
    {
        public int _CourseID = -1;
        private ListView list = new ListView { Name = "lvFiles", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public FileView()
        {
            Dock = DockStyle.Fill;
            list.Columns.Add("Name", 200);
            list.Columns.Add("Type", 60);
            list.Columns.Add("Book", 150);
            list.Columns.Add("File", 300);
            Controls.Add(list);
        }

        public void Databind()
        {
            list.Items.Clear();
            foreach (Content c in new ContentServices().GetAllContent(_CourseID))
                list.Items.Add(new ListViewItem(new string[] { c.ContentName, c.ContentType.ToString(), c.BookName, c.FilePath }));
        }
    }
}
