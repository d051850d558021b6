namespace BririDor.XMPPLogic
{
    /// <summary>
    /// A chat contact that is online, known by its display name (frmConductClasses marks the
    /// participants whose DisplayName is in its list).
    /// </summary>
    public class Contact
    {
        private string _Name;

        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
    }
}
