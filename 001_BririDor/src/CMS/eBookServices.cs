/*
 * Reads and inserts rows of the eBook table through a DatabaseUtils instance held per service
 * object, turning each returned DataRow into an eBook via its DataRow constructor. Queries are
 * built as SQL text: integer ids are concatenated as numbers, and string inputs pass through
 * EscapeSql first. Single lookups return the first matching row or null, and list queries return
 * an array sized to the row count, which is empty when nothing matches.
 */
using System;
using System.Data;

namespace BririDor.CMS
{
    /// <summary>
    /// 电子图书管理
    /// </summary>
    public class eBookServices
    {
        private DatabaseUtils ut = new DatabaseUtils();
        public eBookServices()
        {
        }

        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null, which string concatenation then treats as
        /// empty.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 获取单个电子图书
        /// </summary>
        /// <param name="ID"></param>
        /// <returns></returns>
        public eBook GeteBook(int ID)
        {
           
            string sqlStr = "SELECT * FROM eBook  WHERE ID = " + ID;
            DataTable dataTable = ut.ExecuteQuery(sqlStr);
            // If several rows match, only the first is mapped; no match gives null rather than an
            // exception.
            if (dataTable.Rows.Count != 0)
            {
                return new eBook(dataTable.Rows[0]);
            }
            else
                return null;
        }

        /// <summary>
        /// 获取单个电子图书
        /// </summary>
        /// <param name="eBookName"></param>
        /// <returns></returns>
        public eBook GeteBook(string eBookName)
        {
            
            // Exact match on the name; if several books share it, only the first row returned is
            // used.
            string sqlStr = "SELECT * FROM eBook  WHERE eBookName = '" + EscapeSql(eBookName) +"'";
            DataTable dataTable = ut.ExecuteQuery(sqlStr);
            if (dataTable.Rows.Count != 0)
            {
                return new eBook(dataTable.Rows[0]);
            }
            else
                return null;
        }

        /// <summary>
        /// 获取所有的电子图书
        /// </summary>
        /// <returns></returns>
        public eBook[] GetAlleBook()
        {
            string sqlStr = "SELECT * FROM eBook ";
            DataTable dt = ut.ExecuteQuery(sqlStr);
            eBook[] rts = new eBook[dt.Rows.Count];
            // GetUpperBound(0) is Rows.Count - 1, so an empty table gives -1, the loop never runs
            // and a zero-length array is returned.
            for (int i = 0; i <= rts.GetUpperBound(0); i++)
            {
                rts[i] = new eBook(dt.Rows[i]);
            }
            return rts;
        }



        /// <summary>
        /// 查询电子图书
        /// </summary>
        /// <returns></returns>
        public eBook[] SearcheBook(string eBookName, string Remarks, string Tags)
        {
            // WHERE 1 = 1 lets every optional filter begin with AND whether or not an earlier
            // filter was added.
            string sqlStr = "SELECT * FROM eBook WHERE 1 = 1 ";
            string sqlWhere = "";
            // An empty argument skips its filter, but null passes this test and, since EscapeSql
            // returns null, becomes LIKE '%'. Each filter is a prefix match, e.g. "Intro" matches
            // "Introduction".
            if (eBookName != string.Empty)
            {
                sqlWhere += " AND eBookName Like '" + EscapeSql(eBookName) + "%'";
            }

            if (Remarks != string.Empty)
            {
                sqlWhere += " AND Remarks Like '" + EscapeSql(Remarks) + "%'";
            }

            if (Tags != string.Empty)
            {
                // The Tags argument filters the column named Tag.
                sqlWhere += " AND Tag Like '" + EscapeSql(Tags) + "%'";
            }
            DataTable dt = ut.ExecuteQuery(sqlStr + sqlWhere);
            eBook[] rts = new eBook[dt.Rows.Count];
            for (int i = 0; i <= rts.GetUpperBound(0); i++)
            {
                rts[i] = new eBook(dt.Rows[i]);
            }
            return rts;
        }


        /// <summary>
        /// 保存电子图书
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public int InserteBook(eBook b)
        {
            
            // GetDataTableForInsert supplies a table shaped like eBook, the book writes its row
            // into it, and Insert gets "ID" as the key column; the returned int comes straight
            // from ut.Insert.
            DataTable d = ut.GetDataTableForInsert("eBook");
            b.FillDataTableForInsert(d);
            return ut.Insert(d, "ID");
        }

    }
}
