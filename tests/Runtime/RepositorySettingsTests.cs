/*
 * Saves repository settings through one runtime and reads them back through a fresh runtime on the
 * same folder. It also checks the default role, the anonymous role and the grants that
 * RuntimeFixture set up.
 */
using System;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class RepositorySettingsTests
    {
        [Fact]
        public void RepositorySettingsAndTheApplicationsRolesAreReadBackAfterSaving()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGRepository repository = f.Runtime.Repository.GetCurrentRepository();
                repository.TokenDuration = TimeSpan.FromMinutes(30);
                repository.UseUpdateMethod = true;
                f.Runtime.Repository.UpdateRepository(repository);

                // Reopen rereads the files, so the checks below see what was persisted.
                VGSecurityRuntime reopened = f.Reopen();
                VGRepository saved = reopened.Repository.GetCurrentRepository();
                Assert.Equal(TimeSpan.FromMinutes(30), saved.TokenDuration);
                Assert.True(saved.UseUpdateMethod);
                // The one-second margin lets LastModification match the creation time, once that
                // time is converted to UTC, even if the stored time has lost precision.
                Assert.True(saved.LastModification >= repository.CreationDate.ToUniversalTime().AddSeconds(-1));

                VGApplication application = reopened.Application.GetCurrentApplication();
                // The fixture made Sales the default role, and no anonymous role was ever set.
                Assert.Equal("Sales", reopened.Roles.GetRole(application.DefaultRole.RoleId).Name);
                Assert.Null(application.AnonymousRole);
                VGRole administrator = reopened.Storage.FindRole(f.Administrator.RepositoryId);
                // The administrator role is read directly through the storage by its repository
                // id. It must hold exactly one grant, the Restricted permission.
                Assert.Equal(new[] { f.Restricted.Id }, administrator.GrantedPermissions.Select(p => p.Id).ToArray());
            }
        }
    }
}
