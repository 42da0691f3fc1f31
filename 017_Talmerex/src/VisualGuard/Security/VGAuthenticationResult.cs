/*
 * Wraps an authentication state given once at construction; Status and IsFailed are read from that
 * state on each access rather than copied.
 */
namespace Talmerex.VisualGuard.Security
{
    /// <summary>Result of authenticating a credential.</summary>
    public class VGAuthenticationResult
    {
        public VGAuthenticationResult(VGAuthenticationState state)
        {
            State = state;
        }

        public VGAuthenticationState State { get; }
        public VGAuthenticationStatus Status => State.Status;
        public bool IsFailed => State.IsFailed;
    }
}
