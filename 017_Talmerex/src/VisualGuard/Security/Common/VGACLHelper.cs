using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>Access rights that setups give to the files they install for every user.</summary>
    public static class VGACLHelper
    {
        /// <summary>Lets the local users read and write the file (a sample database, a repository file).</summary>
        public static void SetFileSecurity(string path)
        {
            FileInfo file = new FileInfo(path);
            FileSecurity security = file.GetAccessControl();
            security.AddAccessRule(new FileSystemAccessRule(
                new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null),
                FileSystemRights.Read | FileSystemRights.Write | FileSystemRights.Modify,
                AccessControlType.Allow));
            file.SetAccessControl(security);
        }
    }
}
