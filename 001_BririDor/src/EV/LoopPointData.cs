namespace BririDor.EV
{
    public class LoopPointData
    {
        #region Private Members

        private int _I;
        private int _J; 
 
        #endregion

        #region Properties

        public int I
        {
            get { return _I; }
            set { _I = value; }
        }

        public int J
        {
            get { return _J; }
            set { _J = value; }
        }
        #endregion

        #region Constructors

        public LoopPointData(int i, int j)
        {
            _I = i;
            _J = j;
        }

        #endregion
    }
}
