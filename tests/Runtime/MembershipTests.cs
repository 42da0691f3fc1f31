/*
 * Checks membership operations through the fixture runtime: creating and updating users, role
 * changes, profile attributes for users and groups, duplicate and policy checks, and deletion
 * rules. Persisted state is read back through f.Reopen(). Deletion is tried from both the
 * fixture's application runtime and a runtime opened as the console application.
 */
using System.Linq;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class MembershipTests
    {
        [Fact]
        public void NewUserAndItsRolesArePersisted()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The status starts at ProviderError, so reading Success afterwards proves
                // CreateUser set it.
                VGMembershipCreateStatus status = VGMembershipCreateStatus.ProviderError;
                VGMembershipUser user = f.Runtime.Membership.CreateUser("mary", "marypwd", "mary@example.com", null, null, true, "new", ref status);
                // The new user starts out in the Sales role; after this swap, Administrator is
                // expected to be its only role.
                f.Runtime.Roles.RemoveUserFromRole(user, f.Sales);
                f.Runtime.Roles.AddUserToRole(user, f.Administrator);
                user.Email = "mary@example.org";
                f.Runtime.Membership.UpdateUser(user);

                VGSecurityRuntime reopened = f.Reopen();
                VGMembershipUser read = reopened.Membership.GetUser("mary");
                Assert.Equal(VGMembershipCreateStatus.Success, status);
                Assert.Equal("mary@example.org", read.Email);
                Assert.Equal(new[] { "Administrator" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(reopened.Roles.GetRolesForUser(read), r => r.Name)));
                // The password still authenticates after the email update, so UpdateUser kept the
                // credentials.
                Assert.False(reopened.Authenticate("mary", "marypwd").IsFailed);
                // The password itself is not in the files.
                Assert.DoesNotContain("marypwd", System.IO.File.ReadAllText(System.IO.Path.Combine(f.Folder, "users.json")));
            }
        }

        [Fact]
        public void ProfileValuesAreKeptAndFound()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGProfileAttribute age = f.Runtime.Profile.CreateProfileAttribute("Age", Talmerex.VisualGuard.Security.UserProfile.VGProfileDataType.Int32, "Age", null);
                VGGroupProfileAttribute zone = f.Runtime.Groups.CreateProfileAttribute("Zone", Talmerex.VisualGuard.Security.CommonProfileAttribute.VGCommonProfileDataType.String, "Zone", null);
                VGGroup branch = f.Runtime.Groups.CreateGroup("Branch", null);
                branch.SetValue(zone, "North");
                f.Runtime.Groups.UpdateGroup(branch);
                f.Clerk.SetValue(age, 42);
                f.Runtime.Membership.UpdateUser(f.Clerk);

                VGSecurityRuntime reopened = f.Reopen();
                // The group search matches "north" against the stored "North", so the comparison
                // ignores case.
                Assert.Equal("Branch", reopened.Groups.FindGroupsByProfileAttributeValue(zone.Id, "north").Single().Name);
                Assert.Equal("clerk", reopened.Membership.FindUsersByProfileAttributeValue(age, 42).Single().UserName);

                reopened.Profile.DeleteProfileAttribute(age);
                // Deleting the profile attribute also removes the user's stored value for it.
                Assert.Empty(f.Reopen().Membership.GetUser("clerk").ProfileValues);
            }
        }

        [Fact]
        public void CreateUserRefusesDuplicatesAndInvalidPasswords()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGMembershipCreateStatus status = VGMembershipCreateStatus.Success;
                // The handler cancels validation for one exact password, which CreateUser reports
                // as InvalidPassword.
                f.Runtime.ValidatingPassword += (s, e) => e.Cancel = e.Password == "password";

                // "JSMITH" collides with the existing "jsmith", so the duplicate check ignores
                // case.
                Assert.Null(f.Runtime.Membership.CreateUser("JSMITH", "x1", null, null, null, true, null, ref status));
                Assert.Equal(VGMembershipCreateStatus.DuplicateUserName, status);
                Assert.Null(f.Runtime.Membership.CreateUser("bob", "password", null, null, null, true, null, ref status));
                Assert.Equal(VGMembershipCreateStatus.InvalidPassword, status);
            }
        }

        [Fact]
        public void DeletingAUserOfAnotherApplicationIsRefused()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // "admin" belongs to another application as well, so deleting it from this
                // application's runtime throws VGIsMemberOfAnotherApplicationException.
                Assert.Throws<VGIsMemberOfAnotherApplicationException>(() => f.Runtime.Membership.DeleteUser("admin"));

                // Deleting "clerk" succeeds and also removes the account from the Sales role's
                // members.
                Assert.True(f.Runtime.Membership.DeleteUser("clerk"));
                Assert.Null(f.Reopen().Membership.GetUser("clerk"));
                Assert.DoesNotContain(f.Clerk.Id, f.Reopen().Roles.GetRole(f.Sales.RepositoryId).Members);

                // The console's runtime removes a user of the applications with his memberships.
                VGSecurityRuntime console = new VGSecurityRuntime(f.Storage, Talmerex.VisualGuard.Security.Files.Repository.VGFileRepositoryStorage.ConsoleApplicationId);
                // From the console application's runtime, the deletion goes through, and the
                // account's Administrator membership is removed with it.
                Assert.True(console.Membership.DeleteUser(f.JSmith));
                Assert.DoesNotContain(f.JSmith.Id, f.Reopen().Roles.GetRole(f.Administrator.RepositoryId).Members);
            }
        }
    }
}
