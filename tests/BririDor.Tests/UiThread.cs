using System;
using System.Threading;

namespace BririDor.Tests
{
    /// <summary>Runs a test body on an STA thread, as WinForms code expects.</summary>
    static class UiThread
    {
        public static void Run(Action body)
        {
            Exception error = null;
            var t = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            if (error != null) throw new Exception("UI thread failed", error);
        }
    }
}
