/*
 * Shows that a permission's BeforeUpdate snapshot keeps the last saved values while the object is
 * edited, and takes the new values only after UpdatePermission saves them.
 */
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class PermissionBeforeUpdateTests
    {
        [Fact]
        public void BeforeUpdateIsThePermissionAsLastSaved()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGPermission permission = f.Storage.FindPermission(f.Restricted.Id);
                string savedName = permission.Name;
                permission.Description = "changed, not saved";

                // The saved description is empty, so the unsaved edit must not show in the
                // snapshot yet.
                Assert.Equal(string.Empty, permission.BeforeUpdate.Description);
                Assert.Equal(savedName, permission.BeforeUpdate.Name);

                f.Runtime.Permissions.UpdatePermission(permission);
                Assert.Equal("changed, not saved", permission.BeforeUpdate.Description);
            }
        }
    }
}
