using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Thrown when an account to delete still holds roles of another application.</summary>
    public class VGIsMemberOfAnotherApplicationException : InvalidOperationException
    {
        public VGIsMemberOfAnotherApplicationException(string message) : base(message)
        {
        }
    }
}
