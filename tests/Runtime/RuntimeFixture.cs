/*
 * Builds a file repository in a unique temporary folder and fills it through the runtime API with
 * one application, two roles, two permissions and two users. Everything is created in the
 * constructor, in dependency order: repository, application, roles, permissions and grants, then
 * users. Tests use Runtime directly or call Reopen for a runtime that reads the files again.
 * Dispose removes the folder.
 */
using System;
using System.IO;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;

namespace Program.Tests.Runtime
{
    /// <summary>A file repository in a temporary folder with an application, two roles, permissions and users.</summary>
    public sealed class RuntimeFixture : IDisposable
    {
        /// <summary>
        /// A fixed id that the country permission receives after it is created, so tests can refer
        /// to it by a known value.
        /// </summary>
        public static readonly Guid CountryPermissionId = new Guid("975d80d8-b23f-4226-8cc8-ce2965e59e8c");

        public RuntimeFixture()
        {
            Folder = Path.Combine(Path.GetTempPath(), "vgtest-" + Guid.NewGuid().ToString("N"));
            // Creates the repository files with an administrator account named "admin".
            Storage = VGFileRepositoryStorage.Create(Folder, "Test", "admin", "adminpwd");
            // This runtime is bound to no application (Guid.Empty) and is used only to create the
            // application. The runtime kept in Runtime is then bound to that application's
            // RepositoryId.
            VGSecurityRuntime setup = new VGSecurityRuntime(Storage, Guid.Empty);
            Application = setup.Application.CreateApplication("Northwind sample", null);
            Runtime = new VGSecurityRuntime(Storage, Application.RepositoryId);

            Administrator = Runtime.Roles.CreateRole("Administrator", Application);
            Sales = Runtime.Roles.CreateRole("Sales", Application);
            Runtime.Application.SetDefaultRole(Application, Sales);

            VGPermission country = Runtime.Permissions.CreatePermission(@"\Common\Display only information on a country", Application);
            // The id and the attribute are changed after creation, so UpdatePermission is needed
            // to save them.
            country.Id = CountryPermissionId;
            country.Attributes.Add(new VGPermissionAttribute("Country", "USA"));
            Runtime.Permissions.UpdatePermission(country);
            VGGrantedPermission grant = Runtime.Roles.GrantPermissionToRole(country, Sales);
            // The grant overrides the permission's "Country" value for Sales only: "USA" becomes
            // "UK". UpdateRole saves the change.
            grant.Attributes["Country"] = "UK";
            Runtime.Roles.UpdateRole(Sales);

            Restricted = Runtime.Permissions.CreatePermission(@"\Samples\Allow to call restricted method", Application);
            Runtime.Roles.GrantPermissionToRole(Restricted, Administrator);

            // The status is passed by ref, so it needs a value before the calls; the results are
            // not checked.
            VGMembershipCreateStatus status = VGMembershipCreateStatus.ProviderError;
            JSmith = Runtime.Membership.CreateUser("jsmith", "pwd", "jsmith@example.com", null, null, true, null, ref status);
            Runtime.Roles.AddUserToRole(JSmith, Administrator);
            // The clerk is added to no role.
            Clerk = Runtime.Membership.CreateUser("clerk", "clerkpwd", "clerk@example.com", null, null, true, null, ref status);
        }

        public string Folder { get; }
        public VGFileRepositoryStorage Storage { get; }
        public VGSecurityRuntime Runtime { get; }
        public VGApplication Application { get; }
        public VGRole Administrator { get; }
        public VGRole Sales { get; }
        public VGPermission Restricted { get; }
        public VGMembershipUser JSmith { get; }
        public VGMembershipUser Clerk { get; }

        /// <summary>A new runtime on the same folder, reading the files again.</summary>
        public VGSecurityRuntime Reopen() => new VGSecurityRuntime(VGFileRepositoryStorage.Open(Folder), Application.RepositoryId);

        /// <summary>
        /// An IOException, for example from a file still in use, is ignored so cleanup cannot fail
        /// a test; the folder may then stay behind.
        /// </summary>
        public void Dispose()
        {
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
