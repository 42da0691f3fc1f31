using System;

namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>A module could not be declared, updated or configured; Status says why.</summary>
    [Serializable]
    public class VGModuleException : Exception
    {
        public VGModuleException(VGModuleErrorStatus status, string message)
            : base(message)
        {
            Status = status;
        }

        public VGModuleException(VGModuleErrorStatus status, string message, Exception innerException)
            : base(message, innerException)
        {
            Status = status;
        }

        public VGModuleErrorStatus Status { get; }
    }
}
