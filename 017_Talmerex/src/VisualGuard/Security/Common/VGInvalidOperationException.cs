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

        /// <summary>An operation refused with the level at which the refusal is traced and shown (a warning, an error, ...).</summary>
        public VGInvalidOperationException(string message, System.Diagnostics.TraceLevel traceLevel) : base(message)
        {
            TraceLevel = traceLevel;
        }

        /// <summary>The level of the refusal: Error unless given.</summary>
        public System.Diagnostics.TraceLevel TraceLevel { get; } = System.Diagnostics.TraceLevel.Error;
    }
}
