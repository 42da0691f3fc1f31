/*
 * Runs the sample's forms and handlers as a signed-in user, on a fresh Sample001Fixture for each
 * test. LogOn authenticates with the log-on's roles narrowed to one. The form under test is built
 * afterwards, so it reads that role's permissions. Non-public handlers and controls are reached
 * through the fixture's Call and Get. Tests that change users or passwords check the outcome
 * through Reopen, a runtime that reads the files again. The test that adds an order removes it
 * from the shared data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Talmerex.VisualGuard.NorthwindSample;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.WinForm;
using Program.Tests.Console;
using Xunit;
using static Program.Tests.Part001.Sample001Fixture;

namespace Program.Tests.Part001
{
    /// <summary>
    /// The jobs of the Windows Forms Northwind sample (001) that run without a modal dialog, on a
    /// copy of the repository it ships.
    /// </summary>
    [Collection("VGSecurityManager")]
    public class Sample001Tests
    {
        private static void LogOn(VGSecurityRuntime runtime, string user, string password, string role)
        {
            // Narrows the roles offered while permissions load to the one with the given name, so
            // the principal gets only that role's permissions; a name not among them leaves no
            // role at all.
            VGPermissionsLoadingEventHandler choose = (s, e) => e.Roles = e.Roles.Where(r => r.Name == role).ToArray();
            runtime.PermissionsLoading += choose;
            try
            {
                Assert.False(runtime.Authenticate(user, password).IsFailed);
            }
            finally
            {
                // Unsubscribed in finally, so a later LogOn on the same runtime is not also
                // filtered by this role.
                runtime.PermissionsLoading -= choose;
            }
        }

        [Fact]
        public void LoginDialogLetsTheDefaultUserIn()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            using (VGLoginForm form = new VGLoginForm { UserName = "jsmith", Password = "pwd" })
            {
                // Calling the non-public OK handler directly signs in without the dialog being
                // shown.
                Call(form, "OkButton_Click", form, EventArgs.Empty);

                Assert.Equal(DialogResult.OK, form.DialogResult);
                // The principal is read from VGSecurityManager, whose default runtime the fixture
                // set.
                Assert.Equal("jsmith", VGSecurityManager.Principal.Identity.Name);
            }
        }

        [Fact]
        public void RoleChoiceKeepsOnlyTheChosenRole()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            using (SelectRoleForm form = new SelectRoleForm())
            {
                // Only roles of the runtime's own application are offered, and at least two are
                // needed for index 1 to exist.
                VGRole[] roles = f.Runtime.Roles.GetAllRolesAsCollection().Cast<VGRole>().Where(r => r.ApplicationId == f.Runtime.ApplicationId).ToArray();
                form.Roles = roles;
                ((ListBox)Get(form, "roleListBox")).SelectedIndex = 1;
                // Roles is read after the result is set to OK and must then hold only the selected
                // role.
                form.DialogResult = DialogResult.OK;

                Assert.Equal(new[] { roles[1] }, form.Roles);
            }
        }

        [Fact]
        public void MenusFollowThePermissionsOfTheChosenRole()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                // Each MDIForm is made after its own LogOn, so the two forms reflect the Sales
                // role and then the Administrator role.
                LogOn(f.Runtime, "jsmith", "pwd", "Sales");
                using (MDIForm sales = new MDIForm())
                {
                    Assert.Contains("jsmith", sales.Text);
                    Assert.False(((MenuItem)Get(sales, "usersMenuItem")).Visible);
                    Assert.False(((MenuItem)Get(sales, "myCategories")).Enabled);
                }

                LogOn(f.Runtime, "jsmith", "pwd", "Administrator");
                using (MDIForm administrator = new MDIForm())
                {
                    Assert.True(((MenuItem)Get(administrator, "usersMenuItem")).Visible);
                    Assert.True(((MenuItem)Get(administrator, "myCategories")).Enabled);
                }
            }
        }

        [Fact]
        public void ScriptSampleShowsTheMessageOfThePermissionsScriptToEachRole()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                foreach (string[] user in new[] { new[] { "jsmith", "Administrator" }, new[] { "rbrown", "Sales" } })
                {
                    LogOn(f.Runtime, user[0], "pwd", user[1]);
                    using (MDIForm form = new MDIForm())
                    {
                        // AnsweringMessageBoxes clicks the menu item and returns the texts of the
                        // message boxes it answered; exactly one is expected, naming the signed-in
                        // user.
                        List<string> shown = ConsoleDialogAnswers.AnsweringMessageBoxes(form, () => ((MenuItem)Get(form, "scriptSampleMenuItem")).PerformClick());
                        Assert.Equal(new[] { "Hello " + user[0] + ", this message comes from the script of the permission \\Samples\\Run a script. OK" }, shown);
                    }
                }
            }
        }

        [Fact]
        public void SalesRoleMakesTheSalesOrdersReadOnly()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "rbrown", "pwd", "Sales");
                // The static permission flags are read only after WebService has been given the
                // orders table.
                SalesOrdersClass.WebService(NorthwindData.GetNorthwindData().Orders);

                Assert.False(SalesOrdersClass.CanCreateNewOrder);
                Assert.False(SalesOrdersClass.CanDeleteOrders);
                Assert.False(SalesOrdersClass.CanEditOrders);
            }
        }

        [Fact]
        public void ANewSalesOrderReadsTheRowItAdded()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "jsmith", "pwd", "Administrator");
                NorthwindDataset.OrdersDataTable orders = NorthwindData.GetNorthwindData().Orders;
                try
                {
                    SalesOrderClass order = SalesOrderClass.CreateObject("ALFKI", 4);

                    Assert.Equal("ALFKI", order.CustomerID);
                    Assert.Equal(4, order.EmployeeID);
                }
                finally
                {
                    // Select with DataViewRowState.Added returns an array of the rows added since
                    // the last accept. RejectChanges on an added row removes it from the table, so
                    // the shared orders table loses the new order.
                    foreach (System.Data.DataRow added in orders.Select(null, null, System.Data.DataViewRowState.Added))
                    {
                        added.RejectChanges();
                    }
                }
            }
        }

        [Fact]
        public void RestrictedMethodRefusesAUserWithoutTheRight()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "rbrown", "pwd", "Sales");
                using (MDIForm form = new MDIForm())
                {
                    // Call rethrows the method's own exception, so the SecurityException itself
                    // reaches Assert.Throws.
                    Assert.Throws<SecurityException>(() => Call(form, "AnotherMethodWithRestrictedAccess"));
                }
            }
        }

        [Fact]
        public void WriteLogMenuWritesTheExpandedEntry()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "jsmith", "pwd", "Administrator");
                using (MDIForm form = new MDIForm())
                {
                    Call(form, "writeLogEventMenuItem_Click", form, EventArgs.Empty);
                }

                // The log is read once the form has been disposed. The checks look for the title,
                // the user followed by an id, and the expanded argument text.
                string log = File.ReadAllText(f.LogFile);
                Assert.Contains("My title", log);
                Assert.Contains("jsmith (id=", log);
                Assert.Contains("equal to my value", log);
            }
        }

        [Fact]
        public void AddUserCreatesTheAccountInTheChosenRoleOnly()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "jsmith", "pwd", "Administrator");
                using (AddNewUser form = new AddNewUser())
                {
                    ((TextBox)Get(form, "usernameTextBox")).Text = "mjones";
                    ((TextBox)Get(form, "newPasswordTextBox")).Text = "north1";
                    ((TextBox)Get(form, "confirmationPasswordTextBox")).Text = "north1";
                    ((TextBox)Get(form, "emailTextBox")).Text = "mjones@northwind.example";
                    ListBox roles = (ListBox)Get(form, "roleListBox");
                    // Clearing first leaves Administrator as the only selected role, whatever the
                    // form had selected on its own.
                    roles.ClearSelected();
                    roles.SelectedItem = "Administrator";
                    // Set before the click and checked after it, so a handler that changes the
                    // result fails the test.
                    form.DialogResult = DialogResult.OK;

                    Call(form, "OK_Click", form, EventArgs.Empty);

                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                // A new runtime reads the files again, so the checks see what was saved rather
                // than what the first runtime holds in memory.
                VGSecurityRuntime reopened = f.Reopen();
                VGMembershipUser user = reopened.Membership.GetAllUsers().Cast<VGMembershipUser>().Single(u => u.UserName == "mjones");
                Assert.Equal(new[] { "Administrator" }, reopened.Roles.GetRolesForUser(user).Cast<VGRole>().Select(r => r.Name).ToArray());
                Assert.False(reopened.Authenticate("mjones", "north1").IsFailed);
            }
        }

        [Fact]
        public void EditUserSavesTheEmailAndTheRoles()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "jsmith", "pwd", "Administrator");
                VGMembershipUser rbrown = f.Runtime.Membership.GetAllUsers().Cast<VGMembershipUser>().Single(u => u.UserName == "rbrown");
                using (EditUser form = new EditUser { User = rbrown })
                {
                    ((TextBox)Get(form, "emailTextBox")).Text = "robert.brown@northwind.example";
                    ListBox roles = (ListBox)Get(form, "roleListBox");
                    // SetSelected adds Administrator to rbrown's current selection; the sorted
                    // names expect Sales to remain as well. IndexOf gives -1, and SetSelected then
                    // throws, if Administrator is not listed.
                    roles.SetSelected(roles.Items.IndexOf("Administrator"), true);
                    form.DialogResult = DialogResult.OK;

                    Call(form, "OK_Click", form, EventArgs.Empty);
                }

                VGSecurityRuntime reopened = f.Reopen();
                VGMembershipUser saved = reopened.Membership.GetAllUsers().Cast<VGMembershipUser>().Single(u => u.UserName == "rbrown");
                Assert.Equal("robert.brown@northwind.example", saved.Email);
                Assert.Equal(new[] { "Administrator", "Sales" }, reopened.Roles.GetRolesForUser(saved).Cast<VGRole>().Select(r => r.Name).OrderBy(n => n).ToArray());
            }
        }

        [Fact]
        public void UserListShowsTheAccountsOfTheRepository()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "jsmith", "pwd", "Administrator");
                using (UserList form = new UserList())
                {
                    // The load handler is called directly because the form is never shown.
                    Call(form, "UserList_Load", form, EventArgs.Empty);

                    BindingSource users = (BindingSource)Get(form, "VGMembersBindingSource");
                    // Names are sorted so the comparison does not depend on the order the
                    // repository returns them in.
                    Assert.Equal(new[] { "demo.user", "jsmith", "rbrown" }, users.Cast<VGMembershipUser>().Select(u => u.UserName).OrderBy(n => n).ToArray());
                }
            }
        }

        [Fact]
        public void PasswordHoldingTheUserNameIsRefused()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            {
                LogOn(f.Runtime, "jsmith", "pwd", "Administrator");
                // Binds the sample's static OnValidatingPassword method by name and subscribes it
                // for this test only.
                VGValidatePasswordEventHandler rule = (VGValidatePasswordEventHandler)Delegate.CreateDelegate(
                    typeof(VGValidatePasswordEventHandler), typeof(AppStartup), "OnValidatingPassword");
                VGSecurityManager.ValidatingPassword += rule;
                try
                {
                    // xJSmith9 contains the user name in another letter case and must be refused,
                    // so the password stays pwd; the second change then uses pwd as the old
                    // password.
                    Assert.True(VGSecurityManager.ChangePassword("jsmith", "pwd", "xJSmith9", "xJSmith9").NewPasswordDoesNotPassValidation);
                    Assert.False(VGSecurityManager.ChangePassword("jsmith", "pwd", "north9", "north9").IsFailed);
                }
                finally
                {
                    VGSecurityManager.ValidatingPassword -= rule;
                }

                // The reopened runtime shows that the new password was written to the repository.
                Assert.False(f.Reopen().Authenticate("jsmith", "north9").IsFailed);
            }
        }

        [Fact]
        public void CustomerListShowsTheCustomers()
        {
            using (Sample001Fixture f = new Sample001Fixture())
            using (CustomersList form = new CustomersList())
            {
                form.LoadMainListView();

                // The list view must hold one item for each customer row in the shared data.
                Assert.Equal(NorthwindData.GetNorthwindData().Customers.Count, ((ListView)Get(form, "lvwCustomers")).Items.Count);
            }
        }
    }
}
