using System;
using System.Security;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Thrown when a security action fails and no SecurityError handler lets it go on.</summary>
    public class VGSecurityException : SecurityException
    {
        public VGSecurityException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
