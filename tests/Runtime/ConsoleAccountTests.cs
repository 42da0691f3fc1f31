/*
 * Exercises the console-side account and application operations against a repository created by
 * RuntimeFixture. Each test changes state through f.Runtime and then usually checks it through a
 * runtime from f.Reopen(). That way the asserts test what was stored, not only the objects held in
 * memory. The tests cover application creation and versioning, anonymous roles, user and
 * password-less account creation, user duplication, role deletion, validity dates and accounts
 * declared from identity claims.
 */
using System;
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class ConsoleAccountTests
    {
        [Fact]
        public void ApplicationCreatedByTheConsoleIsManagedByItsCreatorAndItsRolesAreItsOwn()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Creates an application, grants its creator management rights, and adds one role
                // of its own and one shared role.
                VGApplication application = f.Runtime.Application.CreateApplication("sales.exe", "Sales", VGLanguages.cSharp, VGApplicationType.WinForms);
                f.Runtime.Membership.GrantMembershipPermission(f.JSmith, application);
                // The second grant is deliberate: the assert on MembershipManagerIds expects
                // exactly one id, so a repeated grant must not add a duplicate manager.
                f.Runtime.Membership.GrantMembershipPermission(f.JSmith, application);
                VGRole reader = f.Runtime.Roles.CreateRole("Reader", "reads", application);
                // A shared role with no application; the role list asserted below contains only
                // "Reader", so shared roles are not counted among an application's own roles.
                f.Runtime.Roles.CreateSharedRole("Everyone", null);

                VGSecurityRuntime reopened = f.Reopen();
                VGApplication read = reopened.Application.GetApplication(application.RepositoryId);
                Assert.Equal(new[] { f.JSmith.Id }, read.MembershipManagerIds.ToArray());
                Assert.Equal("sales.exe", read.Application.SecuredAssemblyPath);
                Assert.False(read.IsBuiltIn);
                Assert.Equal(new[] { "Reader" }, reopened.Roles.GetAllRolesAsCollection(read).Select(r => r.Name).ToArray());
                Assert.Equal("reads", reopened.Roles.GetRole(reader.RepositoryId).Description);
            }
        }

        [Fact]
        public void AnonymousSystemRoleCountsOnlyWhileTheApplicationHasAnAnonymousRole()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Setting the anonymous system role before any anonymous role exists leaves the
                // property reading null.
                f.Runtime.Application.SetAnonymousSystemRole(f.Application, f.Sales);
                Assert.Null(f.Application.AnonymousSystemRole);

                f.Runtime.Application.SetAnonymousRole(f.Application, f.Administrator);
                // Once an anonymous role is set, the system role chosen earlier appears. The first
                // call was therefore kept rather than discarded.
                Assert.Equal(f.Sales.RepositoryId, f.Application.AnonymousSystemRole.RoleId);
                Assert.Equal(f.Administrator.RepositoryId, f.Application.AnonymousRole.RoleId);
                Assert.Equal(f.Sales.RepositoryId, f.Runtime.Roles.GetAnonymousSystemRole(f.Application).RepositoryId);
            }
        }

        [Fact]
        public void NewVersionCopiesRolesPermissionsAndMembersAndRemembersItsOrigin()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Versions are chained: v3 is made from v2, which is made from the fixture's
                // application.
                VGApplication v2 = f.Runtime.Application.CreateNewVersion(f.Application, new Version(2, 0));
                VGApplication v3 = f.Runtime.Application.CreateNewVersion(v2, new Version(3, 0));

                // OriginalId follows the chain back to the first application, while CopyOf names
                // only the immediate parent.
                Assert.Equal(f.Application.RepositoryId, v3.OriginalId);
                Assert.Equal(v2.RepositoryId, v3.CopyOf);
                VGRole administrator = f.Runtime.Roles.GetAllRolesAsCollection(v2).Single(r => r.Name == "Administrator");
                // The copied role is a new record with its own id, but it keeps the original's
                // members.
                Assert.NotEqual(f.Administrator.RepositoryId, administrator.RepositoryId);
                Assert.Contains(f.JSmith.Id, administrator.Members);
                VGPermission restricted = administrator.GrantedPermissions.Single();
                // The granted permission is re-bound to the new version's application rather than
                // still pointing at the source.
                Assert.Equal(v2.RepositoryId, restricted.ApplicationId);
                // The copy's default role is resolved by name, so it points at the copied "Sales"
                // role of v2.
                Assert.Equal("Sales", f.Runtime.Roles.GetRole(v2.DefaultRole.RoleId).Name);
                // Copying leaves the source application's permission count unchanged at two.
                Assert.Equal(2, f.Runtime.Permissions.GetAllPermissionByApp(f.Application).Count);
            }
        }

        [Fact]
        public void UserCreatedInAGroupAndPasswordLessAccountsNeedAnAddress()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGGroup branch = f.Runtime.Groups.CreateGroup("Branch", null);
                VGMembershipCreateStatus status;
                // Passing the group's id places the new user in that group at creation. The
                // reopened user is later expected to have to change password at next logon.
                VGMembershipUser mary = f.Runtime.Membership.CreateUser("mary", "marypwd", "mary@example.com", null, null, true, "", "Mary", "Major", true, branch.Id, out status);
                Assert.Equal(VGMembershipCreateStatus.Success, status);

                // With neither an email nor a phone number, the password-less account is refused
                // with InvalidEmail and null is returned.
                VGMembershipUser none = f.Runtime.Membership.CreatePasswordLessAccount("nobody", null, null, "", "", true, false, "", Guid.Empty, out status);
                Assert.Null(none);
                Assert.Equal(VGMembershipCreateStatus.InvalidEmail, status);
                // The user name check comes into play here as well: an existing name gives
                // DuplicateUserName.
                f.Runtime.Membership.CreatePasswordLessAccount("jsmith", "j2@example.com", null, "", "", true, false, "", Guid.Empty, out status);
                Assert.Equal(VGMembershipCreateStatus.DuplicateUserName, status);
                // A phone number alone is enough for a password-less account.
                VGMembershipUser phone = f.Runtime.Membership.CreatePasswordLessAccount("phone", null, "+33600000000", "", "", true, false, "", branch.Id, out status);
                Assert.Equal(VGMembershipCreateStatus.Success, status);

                VGSecurityRuntime reopened = f.Reopen();
                VGGroup read = reopened.Storage.Groups.Single(g => g.Id == branch.Id);
                // Both accounts given the group id become its members, in creation order.
                Assert.Equal(new[] { mary.Id, phone.Id }, read.Members.ToArray());
                Assert.True(reopened.Membership.GetUser("mary").MustChangePasswordAtNextLogon);
                // A password-less account cannot authenticate with an empty password.
                Assert.True(reopened.Authenticate("phone", "").IsFailed);
            }
        }

        [Fact]
        public void DuplicatedUserTakesGroupsAndRolesOnlyWhenAsked()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGGroup branch = f.Runtime.Groups.CreateGroup("Branch", null);
                f.Runtime.Groups.AddUserToGroup(f.JSmith, branch);
                VGMembershipCreateStatus status;
                // Only IsGrantIdenticalRolesToUser is set, so the copy takes the source's roles
                // and not its groups.
                VGMembershipUser copy = f.Runtime.Membership.DuplicateVGUser(f.JSmith, "jsmith2", "pwd2", null, "J", "Smith", null, null, false,
                    new VGDuplicateUserEventArgs { IsGrantIdenticalRolesToUser = true }, out status);

                Assert.Equal(VGMembershipCreateStatus.Success, status);
                Assert.Contains("Administrator", f.Runtime.Roles.GetRolesForUser(copy).Select(r => r.Name));
                // The source user is in the group, but the copy is not, because group copying was
                // not requested.
                Assert.DoesNotContain(copy.Id, f.Runtime.Storage.Groups.Single(g => g.Id == branch.Id).Members);
            }
        }

        [Fact]
        public void AccountsFromUnreachableSourcesAreRefused()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGMembershipCreateStatus status;
                // A database account that cannot be reached is refused: null is returned and the
                // status is ProviderError rather than an exception being thrown.
                Assert.Null(f.Runtime.Membership.AddDBUser(new Talmerex.VisualGuard.Security.Repository.VGDBUser("sa"), out status));
                Assert.Equal(VGMembershipCreateStatus.ProviderError, status);
                // Building a runtime against a server address that does not answer throws
                // WebException from the constructor call itself.
                Assert.Throws<System.Net.WebException>(() => VGSecurityRuntime.CreateRuntimeForVGServer("http://127.0.0.1:1/vg", "test", Guid.Empty, false, 30));
            }
        }

        [Fact]
        public void RoleWithMembersIsDeletedOnlyWithItsMemberships()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // With false, deleting a role that still has members throws
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => f.Runtime.Roles.DeleteRole(f.Administrator, false));
                // With true, the role is deleted along with its memberships, and the reopened
                // repository no longer finds it.
                f.Runtime.Roles.DeleteRole(f.Administrator, true);
                Assert.Null(f.Reopen().Roles.GetRole(f.Administrator.RepositoryId));
            }
        }

        [Fact]
        public void UserValidityDatesAreUniversalAndUnlimitedByDefault()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // A new user has no end date limit, shown as DateTime.MaxValue.
                Assert.Equal(DateTime.MaxValue, f.JSmith.EndDate);
                // The end date is compared in UTC; a date one day in the past makes authentication
                // fail after the update is stored.
                f.JSmith.EndDate = DateTime.UtcNow.AddDays(-1);
                f.Runtime.Membership.UpdateUser(f.JSmith);
                Assert.True(f.Reopen().Authenticate("jsmith", "pwd").IsFailed);
            }
        }
    
        [Fact]
        public void ModuleAccountIsDeclaredFromItsClaimsWithoutAPassword()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGMembershipCreateStatus status;
                // An identity built from a user with no name is refused with InvalidUserName and a
                // null result.
                var nameless = new Talmerex.VisualGuard.Security.Identity.VGIdentityInformation(new VGMembershipUser());
                Assert.Null(f.Runtime.Membership.CreateCustomUser(nameless, out status));
                Assert.Equal(VGMembershipCreateStatus.InvalidUserName, status);

                var claims = new Talmerex.VisualGuard.Security.Identity.VGIdentityInformation(new VGMembershipUser("okta.user") { ModuleName = "Okta", Email = "o@example.com" });
                VGMembershipUser user = f.Runtime.Membership.CreateCustomUser(claims, out status);
                Assert.Equal(VGMembershipCreateStatus.Success, status);
                // Declaring the same claims a second time reports DuplicateUserName instead of
                // creating a second account.
                f.Runtime.Membership.CreateCustomUser(claims, out status);
                Assert.Equal(VGMembershipCreateStatus.DuplicateUserName, status);

                VGMembershipUser read = f.Reopen().Membership.GetUser("okta.user");
                Assert.Equal("Okta", read.IdentityInformation.ModuleName);
                // An account declared from claims has no password, so authenticating with an empty
                // one fails.
                Assert.True(f.Reopen().Authenticate("okta.user", "").IsFailed);
                int total = 0;
                // The lookup by authentication mode matches the module name regardless of case:
                // "okta" finds the account whose module name is capitalised.
                Assert.Equal("okta.user", f.Runtime.Membership.FindUsersByAuthenticationMode("okta", 0, 10, Talmerex.VisualGuard.Security.Common.VGPrincipalSortByColumnType.Name, Talmerex.VisualGuard.Security.Common.VGSortOrderType.Ascending, ref total).Single().UserName);
                // An unknown mode finds nothing, and total is reset to zero through the ref
                // argument.
                f.Runtime.Membership.FindUsersByAuthenticationMode("Other", 0, 10, Talmerex.VisualGuard.Security.Common.VGPrincipalSortByColumnType.Name, Talmerex.VisualGuard.Security.Common.VGSortOrderType.Ascending, ref total);
                Assert.Equal(0, total);
            }
        }
    }
}
