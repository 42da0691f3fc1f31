/*
 * Moves content between two separate fixture repositories with deployment files and direct
 * deployment. The tests check what reaches the target and when existing data there is replaced.
 * Overwrite options decide whether a second deployment changes the target: IfMoreRecentVersion and
 * Never keep the target as it is, while IfEqualVersion and Overwrite replace it.
 */
using System;
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Deployment;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class DeploymentTests
    {
        [Fact]
        public void DeploymentFileImportedIntoAnotherRepositoryBringsTheApplication()
        {
            using (RuntimeFixture source = new RuntimeFixture())
            using (RuntimeFixture target = new RuntimeFixture())
            {
                string file = Path.Combine(source.Folder, "deploy.config");
                Exception error;
                // The deploy file is written inside the source's folder and imported by the target
                // runtime below.
                Assert.True(source.Runtime.Deployment.CreateDeployFileForApplication(file, source.Application, VGApplicationOverwriteOptions.Overwrite, VGApplicationDeploymentMode.Replace, new VGDeploymentOptions(), out error));

                target.Runtime.ImportConfiguration(file, null, null, null, null, null);

                VGSecurityRuntime reopened = target.Reopen();
                VGApplication imported = reopened.Application.GetApplication(source.Application.RepositoryId);
                Assert.Equal("Northwind sample", imported.Name);
                VGRole administrator = reopened.Roles.GetRole(source.Administrator.RepositoryId);
                // Role grants survive the import: the Administrator role arrives with the single
                // restricted permission.
                Assert.Equal(new[] { source.Restricted.Id }, administrator.GrantedPermissions.Select(p => p.Id).ToArray());
                // The source's members are not accounts of the target.
                Assert.Empty(administrator.Members);
            }
        }

        [Fact]
        public void DeployedApplicationReplacesAnExistingOneOnlyWhenItsVersionIsMoreRecent()
        {
            using (RuntimeFixture source = new RuntimeFixture())
            using (RuntimeFixture target = new RuntimeFixture())
            {
                // The version is fixed before the first deployment so the later deployments
                // compare equal versions.
                source.Application.Version = new Version(1, 0);
                source.Runtime.Application.UpdateApplication(source.Application);
                Exception error;
                Assert.True(source.Runtime.Deployment.DeployApplication(target.Runtime, source.Application, VGApplicationOverwriteOptions.Overwrite, VGApplicationDeploymentMode.Replace, null, out error));
                source.Application.Description = "changed";
                source.Runtime.Application.UpdateApplication(source.Application);

                // The version is unchanged, so IfMoreRecentVersion does not replace the target's
                // copy and the changed description is not deployed.
                source.Runtime.Deployment.DeployApplication(target.Runtime, source.Application, VGApplicationOverwriteOptions.IfMoreRecentVersion, VGApplicationDeploymentMode.Replace, null, out error);
                Assert.NotEqual("changed", target.Reopen().Application.GetApplication(source.Application.RepositoryId).Description);

                // IfEqualVersion accepts the same version, so this deployment brings the changed
                // description across.
                source.Runtime.Deployment.DeployApplication(target.Runtime, source.Application, VGApplicationOverwriteOptions.IfEqualVersion, VGApplicationDeploymentMode.Replace, null, out error);
                Assert.Equal("changed", target.Reopen().Application.GetApplication(source.Application.RepositoryId).Description);
            }
        }
    
        [Fact]
        public void RepositoryParametersAddWhatTheTargetLacksAndReplaceOnlyWhenAsked()
        {
            using (RuntimeFixture source = new RuntimeFixture())
            using (RuntimeFixture target = new RuntimeFixture())
            {
                VGRole everyone = source.Runtime.Roles.CreateSharedRole("Everyone", "all");
                var parameters = Talmerex.VisualGuard.Security.Deployment.Actions.VGDeployParametersRepositoryAction.RepositoryParameter.SharedRoles;
                Exception error;
                // The first deployment adds the shared role that the target lacks, even with
                // Never.
                Assert.True(source.Runtime.Deployment.DeployRepositoryParameter(target.Runtime, parameters, VGRepositoryOverwriteOptions.Never, null, out error));
                everyone.Description = "changed";
                source.Runtime.Roles.UpdateRole(everyone);

                // With Never, the role now exists on the target, so its description there stays
                // unchanged.
                source.Runtime.Deployment.DeployRepositoryParameter(target.Runtime, parameters, VGRepositoryOverwriteOptions.Never, null, out error);
                Assert.Equal("all", target.Reopen().Roles.GetRole(everyone.RepositoryId).Description);
                // Overwrite replaces the existing role with the source's edited one.
                source.Runtime.Deployment.DeployRepositoryParameter(target.Runtime, parameters, VGRepositoryOverwriteOptions.Overwrite, null, out error);
                Assert.Equal("changed", target.Reopen().Roles.GetRole(everyone.RepositoryId).Description);
            }
        }

        [Fact]
        public void WholeRepositoryFileReplacesTheContentOfTheRepositoryImportingIt()
        {
            using (RuntimeFixture source = new RuntimeFixture())
            using (RuntimeFixture target = new RuntimeFixture())
            {
                VGGroup team = source.Runtime.Groups.CreateGroup("Sales team");
                // A header description is set and saved so the import can be checked for carrying
                // repository-level data.
                source.Storage.Header.Description = "Northwind";
                source.Storage.Save();
                string file = Path.Combine(source.Folder, "deploy.config");
                Exception error;
                // The error, when present, is passed as the assertion message so a failure shows
                // its cause.
                Assert.True(source.Runtime.Deployment.CreateDeployFileForFullRepository(file, VGRepositoryOverwriteOptions.Overwrite, new VGDeploymentOptions(), out error), error?.ToString());

                Assert.True(target.Runtime.Deployment.ImportDeployFile(file, ref error), error?.ToString());

                // The target folder is opened directly as file storage to check what the import
                // wrote.
                var imported = Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage.Open(target.Folder);
                Assert.Equal(source.Storage.Users.Select(u => u.Id), imported.Users.Select(u => u.Id));
                Assert.Equal(source.Storage.Applications.Select(a => a.RepositoryId), imported.Applications.Select(a => a.RepositoryId));
                // The target ends up with exactly the source's one group, which shows the import
                // replaced its group list.
                Assert.Equal(new[] { team.Id }, imported.Groups.Select(g => g.Id));
                Assert.Equal(source.Administrator.Members, imported.FindRole(source.Administrator.RepositoryId).Members);
                Assert.Equal("Northwind", imported.Header.Description);
            }
        }
    }
}
