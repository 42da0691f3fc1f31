using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>An operation the program does not support in its current state.</summary>
    [Serializable]
    public class VGInvalidActionException : Exception
    {
        public VGInvalidActionException(string message)
            : base(message)
        {
        }

        public VGInvalidActionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
