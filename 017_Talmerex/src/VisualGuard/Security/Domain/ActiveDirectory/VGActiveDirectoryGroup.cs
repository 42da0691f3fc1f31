using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.Domain.ActiveDirectory
{
    /// <summary>A group of a directory: not an account, it cannot be given a user of the repository.</summary>
    public class VGActiveDirectoryGroup : VGActiveDirectoryEntity
    {
        /// <summary>A group found in a directory: its name (DOMAIN\name), its path in the directory and the binary form of its security identifier.</summary>
        public VGActiveDirectoryGroup(string name, string path, byte[] sid)
        {
            Name = name;
            Path = path;
            Sid = sid;
            SidValue = new SecurityIdentifier(sid, 0).Value;
        }
    }
}
