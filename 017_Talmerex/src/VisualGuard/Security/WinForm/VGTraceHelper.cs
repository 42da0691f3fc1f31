using System;
using System.Diagnostics;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>Writes an error to the runtime's trace and tells it to the user.</summary>
    public static class VGTraceHelper
    {
        /// <summary>
        /// Writes the exception (when the trace is at error level or finer) under the category,
        /// then shows the message in an error box. The exception is only made when it is traced.
        /// </summary>
        public static void TraceErrorAndShowMessageBox(Func<Exception> exception, string category, string message)
        {
            if (VGTrace.TraceError && exception != null)
            {
                Exception error = exception();
                if (error != null)
                {
                    Trace.WriteLine(message + Environment.NewLine + error, category);
                }
            }
            MessageBox.Show(message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
