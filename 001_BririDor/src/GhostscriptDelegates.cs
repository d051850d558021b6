/*
 * Callback signature that receives a handle, a pointer to a character buffer and its count.
 */
using System;

namespace BririDor
{
    public delegate int StdioCallBack(IntPtr handle, IntPtr strptr, int count);
}
