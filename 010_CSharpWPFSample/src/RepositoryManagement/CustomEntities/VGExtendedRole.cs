/*
 * Wraps a VisualGuard role with a changeable selection flag, so a role list can record which
 * entries are chosen.
 */
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security;

namespace CSharpWPFSample.RepositoryManagement.CustomEntities
{
    public class VGExtendedRole
    {
        public VGExtendedRole(VGRole role, bool isSelected)
        {
            this.Role = role;
            this.IsSelected = isSelected;
        }

        public VGRole Role { get; set; }

        public string VGRoleName
        {
            get { return Role.Name; }
        }

        public string VGApplicationName
        {
            get
            {
                string ApplicationName = string.Empty;
                // Shared roles get an empty application name. Other roles look up their
                // application by ApplicationId through the security runtime each time this
                // property is read.
                if (!Role.IsSharedRole)
                {
                    VGApplication application = VGSecurityManager.Runtime.Application.GetApplication(Role.ApplicationId);
                    ApplicationName = application.Name;
                }
                return ApplicationName;
            }
        }

        public bool IsSelected { get; set; }
    }
}
