/*
 * Exercises the ASP.NET membership provider against a copy of sample 001's file repository, which
 * Sample001Fixture provides. The provider is built and initialized with no configuration, then
 * creates, validates and changes passwords for users in that copy. The class is in the xunit
 * collection named "VGSecurityManager", so it does not run in parallel with other classes in that
 * collection.
 */
using System.IO;
using System.Web.Security;
using Program.Tests.Part001;
using Talmerex.VisualGuard.Security.WebForm;
using Xunit;

namespace Program.Tests.WebForm
{
    /// <summary>
    /// The runtime's ASP.NET membership provider (what the Web Forms sample's create-user and
    /// change-password controls call) on a copy of sample 001's file repository.
    /// </summary>
    [Collection("VGSecurityManager")]
    public class VGMemberShipProviderTests
    {
        [Fact]
        public void ACreatedUserLogsOnAndChangesItsPassword()
        {
            using (Sample001Fixture fixture = new Sample001Fixture())
            {
                VGMemberShipProvider provider = new VGMemberShipProvider();
                // Initialize takes the provider's name and a null configuration collection.
                provider.Initialize("VGMemberShipProvider", null);

                MembershipCreateStatus status;
                MembershipUser user = provider.CreateUser("mgreen", "Green2026!", "mgreen@northwind.example", null, null, true, null, out status);

                Assert.Equal(MembershipCreateStatus.Success, status);
                Assert.Equal("mgreen@northwind.example", user.Email);
                // The created user is written to the sample repository's users.json at once.
                Assert.Contains("\"mgreen\"", File.ReadAllText(Path.Combine(fixture.Folder, "NorthwindRepository", "users.json")));
                Assert.True(provider.ValidateUser("mgreen", "Green2026!"));
                Assert.False(provider.ValidateUser("mgreen", "wrong"));

                // A wrong current password returns false and leaves the password unchanged.
                Assert.False(provider.ChangePassword("mgreen", "wrong", "Olive2026!"));
                Assert.True(provider.ChangePassword("mgreen", "Green2026!", "Olive2026!"));
                // A new runtime reads the repository files again and accepts the new password, so
                // the change was saved to disk.
                Assert.False(fixture.Reopen().Authenticate("mgreen", "Olive2026!").IsFailed);
                Assert.False(provider.ValidateUser("mgreen", "Green2026!"));
            }
        }

        [Fact]
        public void ADuplicateUserNameIsRefusedWithItsStatus()
        {
            using (new Sample001Fixture())
            {
                VGMemberShipProvider provider = new VGMemberShipProvider();
                provider.Initialize("VGMemberShipProvider", null);

                MembershipCreateStatus status;
                // "rbrown" already exists in the sample repository, so CreateUser returns null and
                // reports DuplicateUserName.
                Assert.Null(provider.CreateUser("rbrown", "Brown2026!", "other@northwind.example", null, null, true, null, out status));
                Assert.Equal(MembershipCreateStatus.DuplicateUserName, status);
            }
        }
    }
}
