using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Thrown when a repository cannot be found or read.</summary>
    public class VGInvalidRepositoryException : Exception
    {
        public VGInvalidRepositoryException(string message) : base(message)
        {
        }

        public VGInvalidRepositoryException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
