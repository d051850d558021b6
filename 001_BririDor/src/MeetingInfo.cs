/*
 * Holds a teacher id, a meeting time and a teacher password as three unchecked strings; the time
 * is not parsed, and all three start null.
 */
namespace BririDor
{
    public class MeetingInfo
    {
        private string _ACA;
        private string _Time;
        private string _Password;

        
        /// <summary>
        /// The teacher id is kept in the field _ACA.
        /// </summary>
        public  string teacher_id
        {
            set
            {
                _ACA = value;
            }

            get
            {
                return _ACA;
            }
        }

        public string meeting_time
        {
            set
            {
                _Time = value;
            }

            get
            {
                return _Time;
            }
        }

        public string teacher_password
        {
            set
            {
                _Password = value;
            }

            get
            {
                return _Password;
            }
        }

 
    }
}
