namespace BririDor.XMPPLogic
{
    public class UserHealth
    {
        #region variable

        private string _userName;
        private int _hour;
        private int _minute;
        private int _second;
        private string _time;

        #endregion

        #region property
        public string UserName
        {
            get
            {
                return _userName;
            }
            set
            {
                _userName = value;
            }
        }

        public int Hour
        {
            get
            {
                return _hour;
            }
            set
            {
                _hour = value;
            }
        }

        public int Minute
        {
            get
            {
                return _minute;
            }
            set
            {
                _minute = value;
            }
        }

        public int Second
        {
            get
            {
                return _second;
            }
            set
            {
                _second = value;
            }
        }

        public string Time
        {
            get
            {
                return _hour.ToString() + " : " + _minute.ToString() + " : " + _second.ToString();
            }
        }
        #endregion
    }
}
