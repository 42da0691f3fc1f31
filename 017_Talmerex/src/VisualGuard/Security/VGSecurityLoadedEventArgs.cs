using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Raised by a web module once the request's user has its roles and permissions (<see cref="Principal"/>, null without one).</summary>
    public class VGSecurityLoadedEventArgs : EventArgs
    {
        public VGSecurityLoadedEventArgs(VGIPrincipal principal)
        {
            Principal = principal;
        }

        public VGIPrincipal Principal { get; }
    }
}
