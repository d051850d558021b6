using System;
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.Windows.Forms;
using BririDor;

namespace BririDor
{
    /// <summary>
    /// Turns the last Win32 error of a P/Invoke call into readable text.
    /// </summary>
    sealed class Debugging
    {
        // Declare the FormatMessage routine from kernel32.dll,
        // which receives and formats error number messages.
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]

        // FormatMessage is declared with 7 arguments.
        internal static extern int FormatMessage(
          // First is a set of bit flags.
          int dwFlags,                            // formatting options
          ref long lpSource,                      // message source
          int dwMessageId,                        // source message identifier
          int dwLanguageZId,                      // language identifier for a message
          string lpBuffer,                        // message buffer
          int nSize,                              // maximum size of message buffer 
          int Arguments                           // pointer to array of message inserts
        );
        /// <summary>
        /// Asks FormatMessage to look the code up in the system message table.
        /// </summary>
        internal const Int16 FORMAT_MESSAGE_FROM_SYSTEM = 0x1000;

        // Create a function to get error message,
        // using the error number you received.
        internal string ResultOfAPICall(string functionName)
        {
            // Call this straight after the failing API call. Any later call that sets the last
            // error would change what GetLastWin32Error returns.
            Int32 pos;
            Int32 errorNum;
            string msgText;

            // The buffer is 129 NUL characters and FormatMessage is allowed 128 of them, which
            // leaves one spare.
            msgText = new String(Convert.ToChar(0), 129);
            errorNum = Marshal.GetLastWin32Error();

            //Get the associated error message and store the first 128 chars.           
            long Arguments  = 0;
            // pos is the number of characters written. It is 0 when no text is found, and then
            // nothing is stripped.
            pos = FormatMessage(FORMAT_MESSAGE_FROM_SYSTEM, ref Arguments, errorNum, 0, msgText, 128, 0);

            // If the message has CR/LF at the end, strip them off.
            if (pos > 2) msgText = msgText.Remove((pos - 2), 2);

            // Build a message string based on the results.
            msgText = "\r\n" + functionName + "\r\n" + "Result = " + msgText + "\r\n";
            return msgText;
        }
    }

}
