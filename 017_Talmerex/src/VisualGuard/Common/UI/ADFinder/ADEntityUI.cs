using System;
using System.DirectoryServices;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Common.UI.ADFinder
{
    /// <summary>
    /// An account (user or group) found in the directory: its directory entry (whose Name reads
    /// "CN=..."), its security identifier and its logon name (DOMAIN\name).
    /// </summary>
    public class ADEntityUI
    {
        private readonly DirectoryEntry entity;
        private readonly byte[] objectSid;
        private readonly string loginName;

        public ADEntityUI(DirectoryEntry entity, byte[] objectSid, string loginName)
        {
            this.entity = entity;
            this.objectSid = objectSid;
            this.loginName = loginName;
        }

        public DirectoryEntry Entity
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
