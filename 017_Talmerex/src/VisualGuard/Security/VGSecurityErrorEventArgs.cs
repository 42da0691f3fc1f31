using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Raised when a security action fails; setting Continue goes on instead of throwing.</summary>
    public class VGSecurityErrorEventArgs : EventArgs
    {
        public VGSecurityErrorEventArgs(Exception exception, object target)
        {
            Exception = exception;
            Target = target;
        }

        public Exception Exception { get; }
        public object Target { get; }
        public bool Continue { get; set; }
    }
}
