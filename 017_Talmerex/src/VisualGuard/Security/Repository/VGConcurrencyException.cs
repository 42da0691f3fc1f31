using System;

namespace Talmerex.VisualGuard.Security.Repository
{
    /// <summary>The repository was changed by another session since it was read; it must be read again.</summary>
    [Serializable]
    public class VGConcurrencyException : Exception
    {
        public VGConcurrencyException(string message)
            : base(message)
        {
        }

        public VGConcurrencyException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
