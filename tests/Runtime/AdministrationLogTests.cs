/*
 * Tests that administration calls on roles and accounts write account-management log entries, in
 * call order and only when something changed, and that updating or granting a permission moves the
 * last-modification dates. Each log test logs on first, so its entries carry that account's user
 * id. Logged then reads them back through a reopened runtime, which shows they reached storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    public class AdministrationLogTests
    {
        /// <summary>
        /// Keeps the entries carrying the logged-on fixture account's id in the given category,
        /// ordered by timestamp, each as "EventId Message".
        /// </summary>
        private static string[] Logged(RuntimeFixture f, VGLogCategory category)
        {
            return f.Reopen().EventLogs.GetAllEventLog().Where(l => l.UserId == f.JSmith.Id && l.Category == category).OrderBy(l => l.TimeStamp).Select(l => l.EventId + " " + l.Message).ToArray();
        }

        [Fact]
        public void RoleListCallsAndDuplicateLogOncePerUserChanged()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Runtime.Authenticate("jsmith", "pwd");
                // Both users are added, but the expected list has a grant only for clerk, so a
                // user already in the role leaves no entry.
                f.Runtime.Roles.AddUsersToRole(new List<VGMembershipUser> { f.Clerk, f.JSmith }, f.Administrator);
                // Two users lose the Sales role, which gives one revoke entry per user, in the
                // order given.
                f.Runtime.Roles.RemoveUsersFromRolesById(new[] { f.Clerk.Id, f.JSmith.Id }, new[] { f.Sales });
                VGMembershipCreateStatus status;
                // Duplicating with IsGrantIdenticalRolesToUser logs the creation of the copy
                // first, then one grant per copied role: Sales, then Administrator.
                f.Runtime.Membership.DuplicateVGUser(f.JSmith, "copy", "copypwd", null, null, null, null, null, false, new VGDuplicateUserEventArgs { IsGrantIdenticalRolesToUser = true }, out status);

                Assert.Equal(new[]
                {
                    "10005 Role granted: 'Administrator' to 'clerk'",
                    "10005 Role revoked: 'Sales' from 'clerk'",
                    "10005 Role revoked: 'Sales' from 'jsmith'",
                    "10005 User created: copy",
                    "10005 Role granted: 'Sales' to 'copy'",
                    "10005 Role granted: 'Administrator' to 'copy'",
                }, Logged(f, VGLogCategory.AccountManagement));
            }
        }

        [Fact]
        public void AccountStateAndPasswordChangesAreLoggedAndRefusedOnesAreNot()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Runtime.Authenticate("jsmith", "pwd");
                // Ten calls give five expected entries. The second lock, the ForcePassword, the
                // second unlock, the ApproveUser and the ChangePassword with a wrong old password
                // leave no entry.
                f.Runtime.Membership.LockUser(f.Clerk);
                f.Runtime.Membership.LockUser(f.Clerk);
                f.Runtime.Membership.ForcePassword(f.Clerk, "otherpwd");
                f.Runtime.Membership.UnlockUser(f.Clerk);
                f.Runtime.Membership.UnlockUser(f.Clerk);
                f.Runtime.Membership.ApproveUser(f.Clerk);
                f.Runtime.Membership.DisapproveUser(f.Clerk);
                f.Runtime.Membership.SetPassword(f.Clerk, "newpwd");
                f.Runtime.Membership.ChangePassword("clerk", "wrong", "otherpwd");
                f.Runtime.Membership.ChangePassword("clerk", "newpwd", "otherpwd");

                Assert.Equal(new[] { "10005 User locked: clerk", "10005 User unlocked: clerk", "10005 User unapproved: clerk", "10005 Password set: clerk", "10005 Password changed: clerk" },
                    Logged(f, VGLogCategory.AccountManagement));
            }
        }

        [Fact]
        public void PasswordChangedWhileLoggingOnIsLoggedForTheAccount()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // A password change made through the runtime without a prior log-on is still
                // logged under the account whose password changed.
                f.Runtime.ChangePassword("jsmith", "pwd", "newpwd", "newpwd");

                Assert.Equal(new[] { "10005 Password changed: jsmith" }, Logged(f, VGLogCategory.AccountManagement));
            }
        }

        [Fact]
        public void RenamedPermissionAndRoleGrantingItAreDated()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Both dates are moved one second into the past, so a later timestamp can only
                // come from the update and the grant below.
                DateTime before = DateTime.Now.AddSeconds(-1);
                f.Restricted.LastModification = f.Sales.LastModification = before;
                f.Restricted.Name = "Call restricted methods";
                f.Runtime.Permissions.UpdatePermission(f.Restricted);
                f.Runtime.Roles.GrantPermissionToRole(f.Restricted, f.Sales);

                // Read through a fresh runtime, so the new date must come from storage; the role
                // granting the permission is checked the same way.
                Assert.True(f.Reopen().Permissions.GetPermission(f.Restricted.Id).LastModification > before);
                Assert.True(f.Reopen().Roles.GetRole(f.Sales.RepositoryId, f.Application.RepositoryId).LastModification > before);
            }
        }
    }
}
