using System;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// A Windows account authenticated by the host (IIS, SharePoint): the runtime loads the security of
    /// the repository's account with the same name ("DOMAIN\user").
    /// </summary>
    [Serializable]
    public class VGWindowsIdentity : IIdentity
    {
        public VGWindowsIdentity(WindowsIdentity identity)
        {
            if (identity == null)
            {
                throw new ArgumentNullException("identity");
            }
            Name = identity.Name;
            AuthenticationType = identity.AuthenticationType;
            IsAuthenticated = identity.IsAuthenticated;
            Sid = identity.User == null ? null : identity.User.Value;
        }

        public string Name { get; }
        public string AuthenticationType { get; }
        public bool IsAuthenticated { get; }

        /// <summary>The account's security identifier, when Windows gives one.</summary>
        public string Sid { get; }

        public override string ToString() => Name;
    }
}
