/*
 * Covers console editing operations and checks each result through a reopened runtime: forced
 * passwords, reading configuration sections, multi-profile groups, log entries, role modification
 * dates, actions and attribute defaults, and audit entries. One test works on a temporary
 * configuration file instead of the fixture repository and deletes it in a finally block.
 */
using System;
using System.IO;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class ConsoleEditingTests
    {
        [Fact]
        public void ForcedPasswordIsRefusedForALockedAccountOrAgainstThePolicy()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // A forced password is accepted, and the account is then marked to change it at
                // next logon.
                Assert.Equal(VGPasswordModificationStatus.PasswordChanged, f.Runtime.Membership.ForcePassword(f.Clerk, "newpwd"));
                Assert.True(f.Reopen().Membership.GetUser("clerk").MustChangePasswordAtNextLogon);
                // An empty password is refused by the policy with PasswordIsNotValid.
                Assert.Equal(VGPasswordModificationStatus.PasswordIsNotValid, f.Runtime.Membership.ForcePassword(f.Clerk, ""));
                f.Runtime.Membership.LockUser(f.Clerk);
                // Once the account is locked, forcing a password returns accountIsLocked even for
                // a value that would otherwise pass.
                Assert.Equal(VGPasswordModificationStatus.accountIsLocked, f.Runtime.Membership.ForcePassword(f.Clerk, "otherpwd"));
            }
        }

        [Fact]
        public void ConfigurationFileIsValidOnlyWithAReadableSection()
        {
            string file = Path.Combine(Path.GetTempPath(), "vgctx-" + Guid.NewGuid().ToString("N") + ".config");
            try
            {
                File.WriteAllText(file, "<configuration><appSettings /></configuration>");
                // A file that has no VisualGuardConfiguration element is not a valid section.
                Assert.False(new ConfigurationContext(file).IsValidSection("VisualGuardConfiguration"));
                File.WriteAllText(file, "<configuration><VisualGuardConfiguration><Repositories><x</VisualGuardConfiguration></configuration>");
                // Malformed XML inside the section makes IsValidSection return false rather than
                // throw.
                Assert.False(new ConfigurationContext(file).IsValidSection("VisualGuardConfiguration"));
                // The file is removed first so that SetSecuritySettings creates it from scratch;
                // the resulting section must then be valid.
                File.Delete(file);
                Talmerex.VisualGuard.Security.Configuration.VGSecuritySettingsHelper.SetSecuritySettings(file, new Talmerex.VisualGuard.Security.Configuration.VGSecuritySettings());
                Assert.True(new ConfigurationContext(file).IsValidSection("VisualGuardConfiguration"));
            }
            finally
            {
                // File.Delete does not throw when the file is already gone, so this cleanup is
                // harmless after any earlier step.
                File.Delete(file);
            }
        }

        [Fact]
        public void MultiProfileGroupsOfAnAccountAreItsContextualOnes()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGGroup branch = f.Runtime.Groups.CreateGroup("Branch", null);
                VGGroup team = f.Runtime.Groups.CreateGroup("Team", null);
                // Only "Branch" is both contextual and multi-profile; "Team" is multi-profile
                // only.
                branch.IsContextual = true;
                branch.IsMultiUserProfileSupported = true;
                team.IsMultiUserProfileSupported = true;
                f.Runtime.Groups.UpdateGroup(branch);
                f.Runtime.Groups.UpdateGroup(team);
                f.Runtime.Groups.AddUserToGroup(f.JSmith, branch);
                f.Runtime.Groups.AddUserToGroup(f.JSmith, team);

                // The result holds "Branch" alone, so a group must be contextual as well as
                // multi-profile to be listed.
                Assert.Equal(new[] { "Branch" }, f.Reopen().Groups.GetAllGroupsAllowedForMultiProfileValuesByUserId(f.JSmith.Id).Select(g => g.Name).ToArray());
            }
        }

        [Fact]
        public void LogEntryNamesItsOwnAccountInsteadOfThePrincipal()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGLogEntry entry = new VGLogEntry { EventId = 7, Title = "t", Message = "m" };
                // The explicit user and machine names set on the entry are the ones stored, not
                // those of the current principal or host.
                entry.SetUserName("someone");
                entry.SetMachineName("HOST1");
                f.Runtime.WriteLog(entry);

                VGEventLog read = f.Reopen().EventLogs.GetAllEventLog().Single(l => l.EventId == 7);
                Assert.Equal("someone", read.UserName);
                Assert.Equal("HOST1", read.MachineName);
                // The application id is not set on the entry, yet it is stored with the fixture
                // application's id.
                Assert.Equal(f.Application.RepositoryId, read.ApplicationId);
            }
        }

        [Fact]
        public void EditedRoleRecordsWhenItWasLastModified()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                DateTime before = DateTime.Now.AddDays(-2);
                // The modification date is set two days back so the assert below can show that
                // UpdateRole overwrote it.
                f.Sales.LastModification = before;
                f.Sales.Description = "Sales staff";
                f.Runtime.Roles.UpdateRole(f.Sales);

                VGRole read = f.Reopen().Roles.GetRole(f.Sales.RepositoryId);
                Assert.Equal("Sales staff", read.Description);
                // The check only needs the stored date to be later than one day ago, which leaves
                // room for clock differences.
                Assert.True(read.LastModification > before.AddDays(1));
            }
        }
    

        [Fact]
        public void ActionKeepsItsEventAndConditionAndAnAttributeItsDefaultValue()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The arguments give the action type, a "Visible" condition and a "Disposed" event
                // on Component; the two getters below read them back.
                Talmerex.VisualGuard.Security.Permission.VGGrantedAction granted = new Talmerex.VisualGuard.Security.Permission.VGGrantedAction(
                    typeof(Talmerex.VisualGuard.Security.Action.VGSecurityAction).AssemblyQualifiedName, null, "Visible", typeof(System.ComponentModel.Component).AssemblyQualifiedName, "Disposed", null, null);
                f.Runtime.Actions.AddActionToPermission(f.Restricted, granted);

                VGSecurityRuntime read = f.Reopen();
                var action = read.Actions.GetAllActionFromPermission(read.Permissions.GetPermission(f.Restricted.Id)).Single();
                Assert.Equal("Disposed", read.Actions.GetEventName(action));
                Assert.Equal("Visible", read.Actions.GetConditionExpression(action));

                VGPermission country = read.Permissions.GetPermission(RuntimeFixture.CountryPermissionId);
                // The fixture's country permission has one attribute with a default value already
                // set.
                Assert.Equal("USA", country.Attributes[0].DefaultValue);
                country.Attributes[0].DefaultValue = "France";
                read.Permissions.UpdatePermission(country);
                // After only DefaultValue was changed and saved, the reopened attribute reports
                // the new default through Value.
                Assert.Equal("France", f.Reopen().Permissions.GetPermission(RuntimeFixture.CountryPermissionId).Attributes[0].Value);
            }
        }
    

        [Fact]
        public void AdministrationChangesAreLoggedForTheConnectedAccount()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Authenticating first makes jsmith the connected account that the audit entries
                // below are filed under.
                f.Runtime.Authenticate("jsmith", "pwd");
                VGRole auditors = f.Runtime.Roles.CreateRole("Auditors", f.Application);
                f.Runtime.Roles.AddUserToRole(f.Clerk, auditors);

                var entries = f.Reopen().EventLogs.GetAllEventLog().Where(l => l.UserId == f.JSmith.Id).ToList();
                // Single() requires exactly one RepositoryChanged entry by jsmith for the role
                // creation, with its message, category and application id.
                var created = entries.Single(l => l.EventId == (int)VGPredefinedMessageId.RepositoryChanged);
                Assert.Equal("Role created: Auditors", created.Message);
                Assert.Equal(VGLogCategory.RepositoryManagement, created.Category);
                Assert.Equal(f.Application.RepositoryId, created.ApplicationId);
                // Adding a user to a role is logged separately, as AccountChanged in the account
                // management category.
                var granted = entries.Single(l => l.EventId == (int)VGPredefinedMessageId.AccountChanged);
                Assert.Equal("Role granted: 'Auditors' to 'clerk'", granted.Message);
                Assert.Equal(VGLogCategory.AccountManagement, granted.Category);
            }
        }
    }
}
