/*
 * Adds a membership for a user id that does not exist, then runs user maintenance through a
 * repository manager opened on the same folder. A wrong migration code makes maintenance throw,
 * while the right one removes the orphan membership.
 */
using System;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;
using Xunit;

namespace Program.Tests.Runtime
{
    public class MaintenanceTests
    {
        [Fact]
        public void UserMaintenanceDropsMembershipsOfMissingAccountsAndChecksTheCode()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                Guid gone = Guid.NewGuid();
                // A random id stands in for an account that is not in the repository; the
                // membership is saved straight to storage.
                f.Storage.FindRole(f.Sales.RepositoryId).Members.Add(gone);
                f.Storage.Save();
                VGRepositoryManager manager = new VGRepositoryManager(new VGFileRepositoryData("Test", f.Folder));
                string code = f.Runtime.Repository.GetCurrentRepository().MigrationCode;

                // Appending a character makes the code wrong, and maintenance refuses with
                // VGInvalidOperationException.
                Assert.Throws<VGInvalidOperationException>(() => manager.UserMaintenance(code + "0"));
                manager.UserMaintenance(code);

                Assert.DoesNotContain(gone, f.Reopen().Storage.FindRole(f.Sales.RepositoryId).Members);
            }
        }
    }
}
