using System;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>An operation refused for a reason the user can act on (its message is shown as is).</summary>
    public class VGInvalidOperationException : InvalidOperationException
    {
        public VGInvalidOperationException(string message) : base(message)
        {
        }

        public VGInvalidOperationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
