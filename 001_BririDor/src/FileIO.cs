using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace BririDor
{
    /// <summary>
    /// Declarations for opening files through the Win32 CreateFile call; the constants match the
    /// Windows API values for access, sharing and creation mode.
    /// </summary>
    internal sealed class FileIO
    {
        internal const int FILE_SHARE_READ = 0x00000001;

        internal const int FILE_SHARE_WRITE = 0x00000002;

        /// <summary>
        /// Declared uint because 0x80000000 does not fit in int, matching the uint dwDesiredAccess
        /// parameter.
        /// </summary>
        internal const uint GENERIC_READ = 0x80000000;

        internal const int GENERIC_WRITE = 0x40000000;

        internal const int INVALID_HANDLE_VALUE = -1;

        internal const int OPEN_EXISTING = 3;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern SafeFileHandle CreateFile(
            string lpFileName, 
            uint dwDesiredAccess,
            int dwShareMode, 
            IntPtr lpSecurityAttributes,
            int dwCreationDisposition,
            int dwFlagsAndAttributes, 
            int hTemplateFile);
    }
}
