namespace BririDor {
    /// <summary>
    /// A managed copy of GS_Revision with the strings already read out of their pointers.
    /// </summary>
    public struct GhostScriptRevision {
        public string ProductInformation;
        public string CopyrightInformations;
        public int intRevision;
        public int intRevisionDate;
    }
}
