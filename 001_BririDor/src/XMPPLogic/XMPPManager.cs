namespace BririDor.XMPPLogic
{
    /// <summary>
    /// The local user's part in a board session: whether the user is in a board, controls it or
    /// presents on it, and the handles of the controller and the presenter.
    /// </summary>
    public class XMPPManager
    {
        public bool IsXMPPController = false;
        public bool IsInTheBoard = false;
        public bool IsPresentor = false;
        public string ControllerHandle = "";
        public string PresenterHandle = "";

        /// <summary>
        /// True when the local user may draw: outside a board always, inside one only as its
        /// controller or presenter.
        /// </summary>
        public bool Validate()
        {
            return !IsInTheBoard || IsXMPPController || IsPresentor;
        }
    }
}
