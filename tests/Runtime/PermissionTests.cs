/*
 * Exercises how roles and permissions reach an authenticated principal. It covers role choice in
 * the PermissionsLoading event, group roles passed down to child groups, nested permission sets,
 * folder renames, audit chains, attribute values on role grants, cancelled log-ons,
 * VGPrincipalPermission demands and actions applied by SetSecurity. Most tests change the
 * repository through one runtime and then read through f.Reopen(), so they check what was saved.
 * The class sits in the VGSecurityManager collection because one test sets the static
 * DefaultRuntime.
 */
using System.Linq;
using System.Security;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Membership;
using Xunit;

namespace Program.Tests.Runtime
{
    [Collection("VGSecurityManager")]
    public class PermissionTests
    {
        /// <summary>
        /// A minimal target for SetSecurity. The actions name the private field usersMenuItem and
        /// its Visible property by name, and the public getter lets the test read the result.
        /// </summary>
        public class Screen
        {
            public class Item
            {
                public bool Visible { get; set; } = true;
            }

            private Item usersMenuItem = new Item();
            public Item UsersMenuItem => usersMenuItem;
        }

        [Fact]
        public void SeveralRolesAreOfferedAndTheChosenOneIsLoaded()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // jsmith holds Sales (the default role) and Administrator.
                string[] offered = null;
                // The handler records the offered role names, sorted so the comparison does not
                // depend on order. It then narrows e.Roles to Administrator, and the assertions
                // below show that only the roles left in e.Roles are loaded.
                f.Runtime.PermissionsLoading += (s, e) =>
                {
                    offered = e.Roles.Select(r => r.Name).OrderBy(n => n).ToArray();
                    e.Roles = e.Roles.Where(r => r.Name == "Administrator").ToArray();
                };

                Assert.False(f.Runtime.Authenticate("jsmith", "pwd").IsFailed);

                Assert.Equal(new[] { "Administrator", "Sales" }, offered);
                // The backslash path and the forward-slash path name the same permission. The
                // country permission is absent because Sales, which carries it, was not loaded.
                Assert.True(f.Runtime.Principal.HasPermission(@"\Samples\Allow to call restricted method"));
                Assert.True(f.Runtime.Principal.HasPermission("/Samples/Allow to call restricted method"));
                Assert.False(f.Runtime.Principal.HasPermission(RuntimeFixture.CountryPermissionId));
            }
        }

        [Fact]
        public void RoleOfAParentGroupReachesMembersOfChildGroupsOnlyWhenPassedDown()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // With Sales removed, clerk has no role of its own, so any role must now come
                // through groups.
                f.Runtime.Roles.RemoveUserFromRole(f.Clerk, f.Sales);
                VGGroup company = f.Runtime.Groups.CreateGroup("Company", null);
                VGGroup branch = f.Runtime.Groups.CreateGroup("Branch", company);
                f.Runtime.Groups.AddRoleToGroup(f.Administrator, company);
                f.Runtime.Groups.AddUserToGroup(f.Clerk, branch);

                // Administrator is granted to Company, but it does not reach a member of the child
                // group Branch by default, so the log-on reports the user as not authorized.
                Assert.True(f.Runtime.Authenticate("clerk", "clerkpwd").IsUserNotAuthorized);

                f.Runtime.Groups.SetIsAllowedGrantingGroupRoleToDescendantGroups(company, f.Administrator, true);
                // Once this role may pass down to descendant groups, a reopened runtime reads the
                // saved setting and the log-on succeeds.
                Assert.False(f.Reopen().Authenticate("clerk", "clerkpwd").IsFailed);
            }
        }

        [Fact]
        public void PermissionsOfNestedPermissionSetsReachTheRole()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGPermissionSet inner = f.Runtime.PermissionSets.CreatePermissionSet("Inner", null, f.Application);
                VGPermissionSet outer = f.Runtime.PermissionSets.CreatePermissionSet("Outer", null, f.Application);
                f.Runtime.PermissionSets.GrantPermissionToPermissionSet(f.Restricted, inner);
                f.Runtime.PermissionSets.GrantPermissionSetToPermissionSet(inner, outer);
                f.Runtime.PermissionSets.GrantPermissionSetToRole(f.Sales, outer);

                // Granting outer into inner would make each set contain the other, so the call is
                // refused.
                Assert.Throws<System.InvalidOperationException>(() => f.Runtime.PermissionSets.GrantPermissionSetToPermissionSet(outer, inner));
                VGSecurityRuntime reopened = f.Reopen();
                reopened.Authenticate("clerk", "clerkpwd");
                Assert.True(reopened.Principal.HasPermission(@"\Samples\Allow to call restricted method"));
                // GetRolesByPermissionSet follows the nesting: Sales reaches inner only through
                // outer.
                Assert.Equal(new[] { "Sales" }, reopened.Roles.GetRolesByPermissionSet(inner).Select(r => r.Name).ToArray());
            }
        }

        [Fact]
        public void PermissionFoldersFollowThePermissionsPaths()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Passing the application's RepositoryId as the folder id lists the folders
                // directly under the application. Common holds one permission there.
                VGPermissionFolder common = f.Runtime.Permissions.GetPermissionFoldersByFolderId(f.Application, f.Application.RepositoryId).Single(x => x.Name == "Common");
                Assert.Single(f.Runtime.Permissions.GetPermissionsByFolderId(f.Application, common.Id));

                common.Name = "Shared";
                f.Runtime.Permissions.UpdateFolder(common);
                // The restricted permission moves into the renamed folder. The country permission
                // was already in it and also shows the new name, so a full name follows its
                // folder's current name.
                f.Runtime.Permissions.MovePermissionToFolder(f.Restricted, common);

                VGSecurityRuntime reopened = f.Reopen();
                Assert.Equal(@"\Shared\Allow to call restricted method", reopened.Permissions.GetPermission(f.Restricted.Id).FullName);
                Assert.Equal(@"\Shared\Display only information on a country", reopened.Permissions.GetPermission(RuntimeFixture.CountryPermissionId).FullName);
            }
        }

        [Fact]
        public void AuditShowsHowAPermissionReachesAUser()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGGroup team = f.Runtime.Groups.CreateGroup("Team", null);
                f.Runtime.Groups.AddRoleToGroup(f.Administrator, team);
                f.Runtime.Groups.AddUserToGroup(f.Clerk, team);

                // Single expects exactly one audit entry for the restricted permission, which
                // clerk gets through Team's Administrator role.
                VGPermissionAudit audit = f.Runtime.Auditing.GetPermissions(f.Clerk).Single(a => a.Permission.Permission.Id == f.Restricted.Id);

                Assert.Equal(VGPermissionAuditGrantedToType.Group, audit.GrantedToType);
                // The chain runs from the user through the group to the role that grants the
                // permission.
                Assert.Equal(new[] { "clerk", "Team", "Administrator" }, f.Runtime.Auditing.GetHierarchicalItems(audit, f.Clerk).Select(i => i.Name).ToArray());
            }
        }

        [Fact]
        public void AttributeValueChangedOnARoleGrantIsKept()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                VGPermission country = f.Runtime.Permissions.GetPermission(RuntimeFixture.CountryPermissionId);
                // GetAttributes gives the country permission's attribute values as granted to
                // Sales. The change is saved through UpdateRole, and the reopened principal reads
                // it back.
                f.Runtime.Roles.GetAttributes(f.Sales, country).GetAttributeByName("Country").Value = "France";
                f.Runtime.Roles.UpdateRole(f.Sales);

                VGSecurityRuntime reopened = f.Reopen();
                reopened.Authenticate("clerk", "clerkpwd");
                Assert.Equal("France", reopened.Principal.GetPermission(RuntimeFixture.CountryPermissionId)["Country"]);
            }
        }

        [Fact]
        public void CancelledRoleChoiceFailsTheLogOn()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Setting Failure together with ProcessCanceled in the handler aborts the log-on.
                // The state is then both failed and canceled, and no principal is set.
                f.Runtime.PermissionsLoading += (s, e) => e.Status = VGAuthorizationStatus.Failure | VGAuthorizationStatus.ProcessCanceled;

                VGAuthenticationState state = f.Runtime.Authenticate("jsmith", "pwd");

                Assert.True(state.IsFailed);
                Assert.True(state.IsCanceled);
                Assert.Null(f.Runtime.Principal);
            }
        }

        [Fact]
        public void PrincipalPermissionUnionIsMetByEitherPart()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The demands below are built without a runtime, so the test sets the static
                // default runtime and clears it in finally so that other tests in the collection
                // do not see it.
                VGSecurityManager.DefaultRuntime = f.Runtime;
                try
                {
                    f.Runtime.Authenticate("clerk", "clerkpwd");
                    VGPrincipalPermission right = new VGPrincipalPermission(@"\Samples\Allow to call restricted method", VGPermissionType.Right);
                    VGPrincipalPermission sales = new VGPrincipalPermission("#Sales", VGPermissionType.Identity);

                    // clerk lacks the restricted right. The union still passes, because its
                    // Identity part, #Sales, matches clerk's role.
                    Assert.Throws<SecurityException>(() => right.Demand());
                    right.Union(sales).Demand();
                    // A Role demand names a role as #Role, or a permission by its path.
                    new VGPrincipalPermission("#Sales", VGPermissionType.Role).Demand();
                    new VGPrincipalPermission("/Common/Display only information on a country", VGPermissionType.Role).Demand();
                    // clerk does not hold Administrator, so this role demand fails.
                    Assert.Throws<SecurityException>(() => new VGPrincipalPermission("#Administrator", VGPermissionType.Role).Demand());
                }
                finally
                {
                    VGSecurityManager.DefaultRuntime = null;
                }
            }
        }

        [Fact]
        public void SetSecurityAppliesTheActionsOfGrantedPermissions()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // The action targets Screen by its full type name and sets the field path
                // usersMenuItem.Visible to the string "false".
                VGSecurityAction action = new VGSecurityAction { TargetType = typeof(Screen).FullName };
                action.Properties["usersMenuItem.Visible"] = "false";
                f.Runtime.Actions.AddActionToPermission(f.Restricted, new Talmerex.VisualGuard.Security.Permission.VGGrantedAction(action));
                // Only Administrator, which holds the restricted permission, is loaded for jsmith,
                // so the action attached to that permission applies.
                f.Runtime.PermissionsLoading += (s, e) => e.Roles = e.Roles.Where(r => r.Name == "Administrator").ToArray();
                f.Runtime.Authenticate("jsmith", "pwd");
                Screen screen = new Screen();

                f.Runtime.SetSecurity(screen);

                Assert.False(screen.UsersMenuItem.Visible);
            }
        }

        [Fact]
        public void SetPropertiesActionFromTheDesignerSetsItsPlainValues()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                // Field values as the action designer lists them; the event-arguments entry is not a field of the target.
                var values = new[]
                {
                    new Talmerex.VisualGuard.Security.Script.VGPropertyValueCollection("usersMenuItem", new[] { new Talmerex.VisualGuard.Security.Script.VGPropertyValue("Visible", false) }),
                    new Talmerex.VisualGuard.Security.Script.VGPropertyValueCollection("#EventArgs", new[] { new Talmerex.VisualGuard.Security.Script.VGPropertyValue("Cancel", true) }),
                };
                // The designer's argument table keeps its value collections under the key
                // PropertyValues.
                var args = new Talmerex.VisualGuard.Security.Permission.VGHashtable(new System.Collections.Hashtable { { "PropertyValues", values } });
                var granted = new Talmerex.VisualGuard.Security.Permission.VGGrantedAction(typeof(Talmerex.VisualGuard.Security.Script.VGSetPropertiesAction).AssemblyQualifiedName,
                    args, "", typeof(Screen).AssemblyQualifiedName, "", "Set properties", "");
                // SerializeArguments builds the action's Properties as field.property keys from
                // the value collections, leaving out the #EventArgs entry. It also resolves the
                // target type from its assembly-qualified name.
                granted.SerializeArguments();
                Assert.Equal(typeof(Screen), granted.RuntimeTargetType);
                Assert.Equal(new[] { "usersMenuItem.Visible" }, granted.Action.Properties.Keys.ToArray());

                f.Runtime.Actions.AddActionToPermission(f.Restricted, granted);
                f.Runtime.PermissionsLoading += (s, e) => e.Roles = e.Roles.Where(r => r.Name == "Administrator").ToArray();
                f.Runtime.Authenticate("jsmith", "pwd");
                Screen screen = new Screen();

                f.Runtime.SetSecurity(screen);

                Assert.False(screen.UsersMenuItem.Visible);
            }
        }
    }
}
