using System;
using System.Collections.Generic;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.IdentityModule.VGModule.WindowsIdentity
{
    /// <summary>
    /// A Windows account known only by name, security identifier and groups (as a claims-based host
    /// such as SharePoint gives it), not by a Windows token: the runtime loads the security of the
    /// repository's account with this name.
    /// </summary>
    [Serializable]
    public class VGWindowsInternalIdentity : IIdentity
    {
        public VGWindowsInternalIdentity(string name, string sid, List<string> groups)
        {
            Name = name;
            Sid = sid;
            Groups = groups ?? new List<string>();
        }

        public string Name { get; }

        /// <summary>The account's security identifier, or null when it could not be resolved.</summary>
        public string Sid { get; }

        /// <summary>The names or identifiers of the account's Windows groups.</summary>
        public List<string> Groups { get; }

        public string AuthenticationType => "Windows";

        public bool IsAuthenticated => !string.IsNullOrEmpty(Name);

        public override string ToString() => Name;
    }
}
