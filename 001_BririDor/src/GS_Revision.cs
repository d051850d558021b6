using System;

namespace BririDor {
    #region Ghostscript Revision

    /// <summary>
    /// Field order and types match the native revision layout. The pointers refer to strings owned
    /// by native code.
    /// </summary>
    internal struct GS_Revision {
        public System.IntPtr strProduct;
        public System.IntPtr strCopyright;
        public int intRevision;
        public int intRevisionDate;
    }
    #endregion
}
