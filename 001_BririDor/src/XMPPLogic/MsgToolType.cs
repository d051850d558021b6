using System;

namespace BririDor.XMPPLogic
{
    public class MsgToolType
    {
        private DrawArea.DrawToolType _cmd;
        private  string _arg;

        internal DrawArea.DrawToolType ToolType
        {
            get { return _cmd; }
            set { _cmd = value; }
        }


        public string Arg
        {
            get { return _arg; }
            set { _arg = value; }
        }

        public MsgToolType(string msg)
        {
            string[] str = msg.Split(';');
            if (str.Length > 0)
            {
                _cmd= (DrawArea.DrawToolType)Enum.Parse(typeof(DrawArea.DrawToolType),str[0]);
                if (str.Length == 2)
                {
                    _arg = str[1];
                }
            }
        }

    }
}
