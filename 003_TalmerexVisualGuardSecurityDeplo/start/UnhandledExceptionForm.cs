using System;

namespace Talmerex.VisualGuard.Security.Deployment
{
    /// <summary>The deployment tool's error window: the console's, which shows the message and, on demand, the details.</summary>
    internal class UnhandledExceptionForm : Talmerex.VisualGuard.Common.UI.UnhandledExceptionForm
    {
        public UnhandledExceptionForm(Exception exception, bool shouldWrapException)
            : base(exception, shouldWrapException)
        {
        }
    }
}
