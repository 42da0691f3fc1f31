using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>A type named by the repository (for example the target of an action or of a message) cannot be loaded.</summary>
    [Serializable]
    public class VGInvalidTargetTypeException : Exception
    {
        public VGInvalidTargetTypeException(string message)
            : base(message)
        {
        }

        public VGInvalidTargetTypeException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
