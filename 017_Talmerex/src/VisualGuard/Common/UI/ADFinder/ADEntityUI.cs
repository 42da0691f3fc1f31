using System;
using System.Security.Principal;
using Talmerex.VisualGuard.Security.Domain.ActiveDirectory;

namespace Talmerex.VisualGuard.Common.UI.ADFinder
{
    /// <summary>
    /// An account (user or group) found in the directory: the account or group (whose Name reads
    /// DOMAIN\name), its security identifier and its logon name (DOMAIN\name).
    /// </summary>
    public class ADEntityUI
    {
        private readonly VGActiveDirectoryEntity entity;
        private readonly byte[] objectSid;
        private readonly string loginName;

        public ADEntityUI(VGActiveDirectoryEntity entity, byte[] objectSid, string loginName)
        {
            this.entity = entity;
            this.objectSid = objectSid;
            this.loginName = loginName;
        }

        public VGActiveDirectoryEntity Entity
        {
            get { return this.entity; }
        }

        public byte[] bytesObjectSID
        {
            get { return this.objectSid; }
        }

        public string LoginName
        {
            get { return this.loginName; }
        }

        /// <summary>
        /// The security identifier in its text form (S-1-5-...), the key of the finder's result.
        /// </summary>
        public string SidString
        {
            get { return new SecurityIdentifier(this.objectSid, 0).Value; }
        }

        public override string ToString()
        {
            return this.loginName;
        }
    }
}
