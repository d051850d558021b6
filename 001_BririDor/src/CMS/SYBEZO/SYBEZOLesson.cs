/*
 * Lesson data class holding id, course name and description fields, with only a parameterless
 * constructor.
 */
using System.Data.SqlClient;
namespace BririDor.CMS.SYBEZO
{
    public class SybezoLesson:DataClassProvider
    {
        #region Data Class
        private int _ID;
        private string _CourseName;
        private string _Description;
        #endregion

        public SybezoLesson()
        {
        }
    }
}
