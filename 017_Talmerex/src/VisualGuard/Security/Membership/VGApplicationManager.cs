using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The applications of the runtime's repository (VGSecurityRuntime.Application).</summary>
    public class VGApplicationManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGApplicationManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>The application the runtime is configured for.</summary>
        public VGApplication GetCurrentApplication() => Storage.FindApplication(runtime.ApplicationId);

        public VGApplication GetApplication(Guid applicationId) => Storage.FindApplication(applicationId);

        /// <summary>Publishes the application in the web portal, or in none when it is null.</summary>
        public void SetWebPortal(VGApplication application, VGWebPortal webPortal)
        {
            VGApplication stored = Storage.FindApplication(application.RepositoryId) ?? application;
            stored.WebPortalId = webPortal == null ? Guid.Empty : webPortal.Id;
            application.WebPortalId = stored.WebPortalId;
            UpdateApplication(stored);
        }

        public VGApplication GetApplication(string name) => Storage.FindApplication(name);

        public VGApplicationCollection GetAllApplications() => new VGApplicationCollection(Storage.Applications);

        public VGApplication CreateApplication(string name, string description)
        {
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            if (Storage.FindApplication(name) != null)
            {
                throw new ArgumentException("an application named '" + name + "' already exists", "name");
            }
            VGApplication application = new VGApplication(name) { Description = description };
            Storage.Applications.Add(application);
            Storage.Save();
            return application;
        }

        public void UpdateApplication(VGApplication application)
        {
            VGApplication stored = Storage.FindApplication(application.RepositoryId);
            if (stored == null)
            {
                Storage.Applications.Add(application);
            }
            else if (!ReferenceEquals(stored, application))
            {
                Storage.Applications[Storage.Applications.IndexOf(stored)] = application;
            }
            application.LastModification = DateTime.UtcNow;
            Storage.Save();
        }

        /// <summary>Removes the application with its own roles and permissions.</summary>
        public void DeleteApplication(VGApplication application)
        {
            Storage.Applications.RemoveAll(a => a.RepositoryId == application.RepositoryId);
            Storage.Roles.RemoveAll(r => r.ApplicationId == application.RepositoryId && !r.IsSharedRole);
            Storage.Permissions.RemoveAll(p => p.ApplicationId == application.RepositoryId);
            Storage.PermissionFolders.RemoveAll(f => f.ApplicationId == application.RepositoryId);
            Storage.PermissionSets.RemoveAll(s => s.ApplicationId == application.RepositoryId);
            Storage.Save();
        }

        public void SetDefaultRole(VGApplication application, VGRole role)
        {
            application.DefaultRoleId = role == null ? Guid.Empty : role.RepositoryId;
            UpdateApplication(application);
        }

        /// <summary>The profile attributes of applications, with this application's values.</summary>
        public List<VGApplicationProfileAttribute> GetAllProfileAttributes(VGApplication application) => Storage.Header.ApplicationProfileAttributes.OrderBy(a => a.ViewOrder).ToList();

        /// <summary>Removes the application's value of the attribute.</summary>
        public void DeleteProfileAttribute(VGApplication application, VGApplicationProfileAttribute attribute)
        {
            application.ProfileValues.Remove(attribute.PropertyName ?? string.Empty);
            UpdateApplication(application);
        }

        /// <summary>Sets the application's value of the attribute of that name.</summary>
        public void UpdateProfileValue(VGApplication application, string name, object value)
        {
            application.ProfileValues[name] = VGProfileValues.Text(value);
            UpdateApplication(application);
        }

        public void SetAnonymousSystemRole(VGApplication application, VGRole role) => SetAnonymousRole(application, role);

        /// <summary>Records a new version of the application.</summary>
        public void CreateNewVersion(VGApplication application, string version)
        {
            application.Version = version;
            UpdateApplication(application);
        }

        public void SetAnonymousRole(VGApplication application, VGRole role)
        {
            application.AnonymousRoleId = role == null ? Guid.Empty : role.RepositoryId;
            UpdateApplication(application);
        }
    }
}
