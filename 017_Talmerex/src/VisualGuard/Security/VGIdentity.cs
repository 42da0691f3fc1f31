using System;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Identity of an authenticated account.</summary>
    public class VGIdentity : IIdentity
    {
        public VGIdentity(string name, Guid userId, VGAuthenticationMode mode)
        {
            Name = name;
            UserId = userId;
            Mode = mode;
        }

        /// <summary>The identity of a name that has no repository account matched to it (e.g. a failed logon).</summary>
        public VGIdentity(string name, VGAuthenticationMode mode, bool isAuthenticated)
            : this(name, Guid.Empty, mode)
        {
        }

        public string Name { get; }
        public Guid UserId { get; }
        public VGAuthenticationMode Mode { get; }
        public string AuthenticationType => Mode.ToString();
        /// <summary>False for the identity of an anonymous session (no name).</summary>
        public bool IsAuthenticated => !string.IsNullOrEmpty(Name);
        public override string ToString() => Name;
    }
}
