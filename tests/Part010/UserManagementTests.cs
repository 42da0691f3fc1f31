/*
 * Exercises the WPF sample's user management through its view models and static helpers, each test
 * on its own Sample010Fixture copy, logged on as demo.user with only the Administrator role.
 * Changes are made through the fixture's runtime, and then Reopen builds a second runtime that
 * reads the files again, so the assertions check what reached disk. The outcomes checked are a new
 * user's roles and which passwords authenticate.
 */
using System.Collections.Generic;
using System.Linq;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.RepositoryManagement.CustomEntities;
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Part010
{
    /// <summary>
    /// The users list's add and the change-password window of the WPF sample, through the sample's
    /// own view model and repository helpers (their windows and wait cursors need WPF).
    /// </summary>
    [Collection("VGSecurityManager")]
    public class UserManagementTests
    {
        [Fact]
        public void ANewUserIsCheckedThenCreatedWithTheCheckedRolesOnly()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // Logging on with Administrator as the only role kept is what the permission
                // demand below relies on.
                f.LogOn("demo.user", "pwd", "Administrator");
                // The demand on AllUsersViewModel.AddNewUser.
                new VGPrincipalPermission("/Users/CanAddUser", VGPermissionType.Role).Demand();
                // Each field starts invalid (no user name, a mismatched confirmation, and an email
                // of mjones alone), and the indexer returns the error text for a property name.
                NewUserViewModel user = new NewUserViewModel { Password = "north1", ConfirmPassword = "north2", Email = "mjones" };
                Assert.Equal("Username is required", user["UserName"]);
                Assert.Equal("Confirm Password does not match with Password", user["ConfirmPassword"]);
                Assert.Equal("Email Address is invalid", user["Email"]);

                user.UserName = "mjones";
                user.ConfirmPassword = "north1";
                user.Email = "mjones@northwind.example";
                // An empty string from the indexer means that property passes validation.
                Assert.True(new[] { "UserName", "ConfirmPassword", "Email" }.All(p => user[p] == string.Empty));

                // What the view model's Save does once the fields are valid.
                VGMembershipCreateStatus status = VGMembershipCreateStatus.Success;
                // The status comes back through ref, and the returned user is needed for saving
                // roles.
                VGMembershipUser created = VGMembership.CreateUser(user.UserName, user.Password, user.Email, user.PasswordQuestion, user.PasswordAnswer, user.IsApproved, "", ref status);
                Assert.Equal(VGMembershipCreateStatus.Success, status);
                var roles = RoleManagement.LoadVGExtendedAllRoles();
                // The ApplicationId filter keeps Single from also matching an Administrator role
                // of another application in the repository.
                roles.Single(r => r.VGRoleName == "Administrator" && r.Role.ApplicationId == f.Runtime.ApplicationId).IsSelected = true;
                // Only the checked roles are saved, which the exact one-element array below
                // verifies.
                RoleManagement.SaveRolesForUser(roles.Where(r => r.IsSelected).ToList(), created);

                VGSecurityRuntime reopened = f.Reopen();
                VGMembershipUser saved = reopened.Membership.GetAllUsers().Cast<VGMembershipUser>().Single(u => u.UserName == "mjones");
                // Unlike UserManagement.CreateUser in the next test, this path leaves
                // Administrator alone, without the default Sales role.
                Assert.Equal(new[] { "Administrator" }, reopened.Roles.GetRolesForUser(saved).Cast<VGRole>().Select(r => r.Name).ToArray());
                Assert.False(reopened.Authenticate("mjones", "north1").IsFailed);
            }
        }

        [Fact]
        public void AUserCreatedWithRolesHoldsThemBesideTheDefaultRole()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                f.LogOn("demo.user", "pwd", "Administrator");
                VGRole administrator = f.Runtime.Roles.GetAllRolesAsCollection().Single(r => r.Name == "Administrator" && r.ApplicationId == f.Runtime.ApplicationId);

                // CreateUser takes the user and the chosen roles in one call and reports success
                // as a bool.
                Assert.True(UserManagement.CreateUser(new VGExtendedUser("mjones", "north1", true, "mjones@northwind.example", "", null, null), new List<VGRole> { administrator }));

                VGSecurityRuntime reopened = f.Reopen();
                VGMembershipUser saved = reopened.Membership.GetAllUsers().Cast<VGMembershipUser>().Single(u => u.UserName == "mjones");
                // Sales, the application's default role, comes with every new user.
                Assert.Equal(new[] { "Administrator", "Sales" }, reopened.Roles.GetRolesForUser(saved).Cast<VGRole>().Select(r => r.Name).OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public void ChangePasswordNeedsTheOldPasswordAndTheNewOneLogsOn()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                f.LogOn("demo.user", "pwd", "Administrator");

                // The wrong old password returns false and changes nothing, which is why the next
                // call with pwd still succeeds.
                Assert.False(UserManagement.ChangePassword("demo.user", "wrong", "north1"));
                Assert.True(UserManagement.ChangePassword("demo.user", "pwd", "north1"));

                VGSecurityRuntime reopened = f.Reopen();
                // The reopened runtime rejects the old password and accepts the new one, showing
                // that the change reached the files.
                Assert.True(reopened.Authenticate("demo.user", "pwd").IsFailed);
                Assert.False(reopened.Authenticate("demo.user", "north1").IsFailed);
            }
        }
    }
}
