using System.Data;

namespace BririDor.CMS
{
    /// <summary>
    /// Reads the ClassBook table: the books given to a class.
    /// </summary>
    public class ClassBookServices
    {
        private DatabaseUtils ut = new DatabaseUtils();

        public ClassBook GetClassBook(int ID)
        {
            DataTable tb = ut.ExecuteQuery("SELECT * FROM ClassBook WHERE ID = ?", ID);
            if (tb.Rows.Count > 0)
            {
                return new ClassBook(tb.Rows[0]);
            }
            return null;
        }

        public ClassBook[] GetAllClassBook(int ClassID)
        {
            DataTable tb = ut.ExecuteQuery("SELECT * FROM ClassBook WHERE ClassID = ? ORDER BY ID", ClassID);
            ClassBook[] data = new ClassBook[tb.Rows.Count];
            for (int i = 0; i <= data.GetUpperBound(0); i++)
            {
                data[i] = new ClassBook(tb.Rows[i]);
            }
            return data;
        }
    }
}
