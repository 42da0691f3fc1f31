using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>An administration operation refused, with the reason shown to the administrator.</summary>
    [Serializable]
    public class VGAdministrationException : Exception
    {
        public VGAdministrationException(string message)
            : base(message)
        {
        }

        public VGAdministrationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
