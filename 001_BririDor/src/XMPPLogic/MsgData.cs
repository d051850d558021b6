using System;

namespace BririDor.XMPPLogic
{
    public class MsgData
    {
        public enum Mcllick
        {
            Left=0,
            Right=1
        }
        private Mcllick _mclick;
        private int _X;
        private int _Y;
        private int _Delta;

        public Mcllick MouClik
        {
            get { return _mclick; }
            set { _mclick = value; }
        }

        public int X
        {
            get { return _X; }
            set { _X = value; }
        }

        public int Y
        {
            get { return _Y; }
            set { _Y = value; }
        }

        public int Delta
        {
            get { return _Delta; }
            set { _Delta = value; }
        }

        public MsgData(string msg)
        {
            string[] str = msg.Split(';');
            if (str.Length > 0)
            {
                if (str[0].Equals("L"))
                {
                    _mclick = Mcllick.Left;
                }
                else
                {
                    _mclick = Mcllick.Right;
                }
                int.TryParse(str[1], out _X);
                int.TryParse(str[2], out _Y);
                int.TryParse(str[3], out _Delta);
                
            }
        }

    }
}
