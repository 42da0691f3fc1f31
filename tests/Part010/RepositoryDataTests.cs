/*
 * Checks the WPF sample's shipped repository against what the sample's code expects. Each test
 * works on a fresh Sample010Fixture copy, which is the default runtime until it is disposed. A
 * test logs a user on, either with Authenticate directly or through the fixture's LogOn, which
 * keeps one role, and then reads the principal's permissions. Flags flattens the set-property
 * actions aimed at one view model into name-to-bool pairs, and Has requires every named flag to be
 * present and true. The last two tests compare the actions aimed at views and at the main window
 * with the shipped XAML files and the script sources.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CSharpWPFSample.ViewModels;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Scripting;
using Xunit;

namespace Program.Tests.Part010
{
    /// <summary>
    /// The repository the WPF sample ships, with what its code names: the pre-filled user, the
    /// country permission its lists read, and the actions that set its view models' flags.
    /// </summary>
    [Collection("VGSecurityManager")]
    public class RepositoryDataTests
    {
        /// <summary>
        /// Identifies the permission whose Country attribute is read below: All for the
        /// Administrator role and USA for the Sales role.
        /// </summary>
        private static readonly Guid CountryPermission = new Guid("813385ba-3ece-4ce3-b348-070c02e9e9e8");

        /// <summary>
        /// The flags the user's permissions set on a view model when the sample builds it (the
        /// view models cannot even be loaded without WPF, so the actions are read; the tests name
        /// the types and flags with nameof, so one the code no longer has does not compile).
        /// </summary>
        private static Dictionary<string, bool> Flags(VGSecurityRuntime runtime, string viewModel)
        {
            // Walks every permission of the logged-on principal, keeps the actions whose
            // TargetType is the view model's full name, and merges their property entries into one
            // dictionary. It needs a logged-on principal. ToDictionary throws on a key set by two
            // actions, and bool.Parse throws on a value other than true or false, so either case
            // fails the calling test.
            return ((VGPrincipal)runtime.Principal).Permissions.Cast<VGPermission>()
                .SelectMany(p => p.Actions).Where(a => a.TargetType == "CSharpWPFSample.ViewModels." + viewModel)
                .SelectMany(a => a.Properties).ToDictionary(p => p.Key, p => bool.Parse(p.Value));
        }

        /// <summary>
        /// A missing name counts as false, so Has(flags, "A") with flags {A: false} and with flags
        /// {} are both false; with no names at all it returns true.
        /// </summary>
        private static bool Has(Dictionary<string, bool> flags, params string[] names) => names.All(n => flags.ContainsKey(n) && flags[n]);

        [Fact]
        public void ThePrefilledUserLogsOnAndAWrongPasswordIsRefusedWithAMessage()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // A wrong password must fail with the status bits the login dialog reads, checked
                // below.
                VGAuthenticationState refused = f.Runtime.Authenticate("demo.user", "wrong");
                Assert.True(refused.IsFailed);
                // The login dialog shows its message only for an access denied to a user that is not valid.
                Assert.Equal(VGAuthenticationStatus.AccesDenied, refused.Status & VGAuthenticationStatus.AccesDenied);
                Assert.NotEqual(VGAuthenticationStatus.ValidUser, refused.Status & VGAuthenticationStatus.ValidUser);
                // ... and adds "Your account is locked" to it only for the failure that locked the account.
                Assert.NotEqual(VGAuthenticationStatus.SimpleAuthenticationFailedWithError, refused.Status & VGAuthenticationStatus.SimpleAuthenticationFailedWithError);

                // The right password then succeeds on the same runtime, and with no role filter
                // the user holds the Administrator role.
                Assert.False(f.Runtime.Authenticate("demo.user", "pwd").IsFailed);
                Assert.True(f.Runtime.Principal.IsInRole("Administrator"));
            }
        }

        [Fact]
        public void TheAdministratorRoleOpensEveryListWithEveryRight()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // LogOn drops every role but Administrator, so the flags below come from that role
                // alone.
                f.LogOn("jsmith", "pwd", "Administrator");

                // Passes only if all eight main-window flags exist and are true.
                Assert.True(Has(Flags(f.Runtime, nameof(MainWindowViewModel)), nameof(MainWindowViewModel.CanOpenCustomers), nameof(MainWindowViewModel.CanOpenEmployees), nameof(MainWindowViewModel.CanOpenProducts), nameof(MainWindowViewModel.CanOpenCategories),
                    nameof(MainWindowViewModel.CanOpenSalesOrders), nameof(MainWindowViewModel.CanOpenUsers), nameof(MainWindowViewModel.CanOpenChangePassword), nameof(MainWindowViewModel.CanOpenChangePasswordStandard)));
                Assert.True(Has(Flags(f.Runtime, nameof(AllCustomersViewModel)), nameof(AllCustomersViewModel.AllowedToReadAllCustomers), nameof(AllCustomersViewModel.CanAddCustomer), nameof(AllCustomersViewModel.CanEditCustomerDetail),
                    nameof(AllCustomersViewModel.CanDeleteCustomer), nameof(AllCustomersViewModel.CanViewCustomerDetail), nameof(AllCustomersViewModel.IsColumnFax_Visible), nameof(AllCustomersViewModel.IsColumnPhone_Visible)));
                Assert.True(Has(Flags(f.Runtime, nameof(AllEmployeesViewModel)), nameof(AllEmployeesViewModel.AllowedToReadAllEmployees), nameof(AllEmployeesViewModel.CanAddEmployee), nameof(AllEmployeesViewModel.CanEditEmployeeDetail),
                    nameof(AllEmployeesViewModel.CanDeleteEmployee), nameof(AllEmployeesViewModel.CanViewEmployeeDetail)));
                Assert.True(Has(Flags(f.Runtime, nameof(AllSalesOrderViewModel)), nameof(AllSalesOrderViewModel.AllowedToReadAllSalesOrders), nameof(AllSalesOrderViewModel.CanEditSalesOrder)));
                Assert.True(Has(Flags(f.Runtime, nameof(AllProductsViewModel)), nameof(AllProductsViewModel.CanUpdateProducts)));
                Assert.True(Has(Flags(f.Runtime, nameof(AllCategoriesViewModel)), nameof(AllCategoriesViewModel.CanUpdateCategories)));

                // Permissions outside the view models: the user-adding path, and the Country
                // attribute read through the permission's indexer, which holds All for this role.
                Assert.True(f.Runtime.Principal.HasPermission("/Users/CanAddUser"));
                Assert.Equal("All", Convert.ToString(f.Runtime.Principal.GetPermission(CountryPermission)["Country"]));
            }
        }

        [Fact]
        public void TheSalesRoleReadsItsCountryAndOnlyViewsOrEditsCustomers()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // The same user list as above, now restricted to the Sales role.
                f.LogOn("rbrown", "pwd", "Sales");

                Dictionary<string, bool> main = Flags(f.Runtime, nameof(MainWindowViewModel));
                Assert.True(Has(main, nameof(MainWindowViewModel.CanOpenCustomers), nameof(MainWindowViewModel.CanOpenEmployees), nameof(MainWindowViewModel.CanOpenSalesOrders), nameof(MainWindowViewModel.CanOpenProducts)));
                // The || makes the test fail if either the categories list or the users list can
                // be opened.
                Assert.False(Has(main, nameof(MainWindowViewModel.CanOpenCategories)) || Has(main, nameof(MainWindowViewModel.CanOpenUsers)));
                Dictionary<string, bool> customers = Flags(f.Runtime, nameof(AllCustomersViewModel));
                Assert.True(Has(customers, nameof(AllCustomersViewModel.CanViewCustomerDetail), nameof(AllCustomersViewModel.CanEditCustomerDetail), nameof(AllCustomersViewModel.IsColumnPhone_Visible)));
                // Being true is not enough: the customer flags must be exactly these three keys,
                // compared in sorted order, so Sales has no add or delete flag even as false.
                Assert.Equal(new[] { nameof(AllCustomersViewModel.CanEditCustomerDetail), nameof(AllCustomersViewModel.CanViewCustomerDetail), nameof(AllCustomersViewModel.IsColumnPhone_Visible) }, customers.Keys.OrderBy(k => k).ToArray());
                // Employees get only the view flag, and sales orders get no action at all.
                Assert.Equal(new[] { nameof(AllEmployeesViewModel.CanViewEmployeeDetail) }, Flags(f.Runtime, nameof(AllEmployeesViewModel)).Keys.ToArray());
                Assert.Empty(Flags(f.Runtime, nameof(AllSalesOrderViewModel)));

                // Here the Country attribute is read through the Attributes collection instead of
                // the indexer used for Administrator.
                VGIPermissionAttribute country = f.Runtime.Principal.GetPermission(CountryPermission).Attributes.GetAttributeByName("Country");
                Assert.Equal("USA", Convert.ToString(country.Value));
                Assert.False(f.Runtime.Principal.HasPermission("/Users/CanAddUser"));
            }
        }

        [Fact]
        public void TheActionsOnTheViewsNameTheirControls()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // Without a role choice the user works with both roles, so with every permission.
                Assert.False(f.Runtime.Authenticate("jsmith", "pwd").IsFailed);
                // Collects every action whose target is in the Views namespace, from the
                // permissions of both roles.
                VGSecurityAction[] onViews = ((VGPrincipal)f.Runtime.Principal).Permissions.Cast<VGPermission>()
                    .SelectMany(p => p.Actions).Where(a => a.TargetType.StartsWith("CSharpWPFSample.Views.")).ToArray();
                Assert.NotEmpty(onViews);
                foreach (VGSecurityAction action in onViews)
                {
                    // Maps a target type to its XAML file: the type name after the Views namespace
                    // prefix becomes a .xaml file under src/Views, beside the shipped Repository
                    // folder.
                    string view = File.ReadAllText(Path.Combine(Sample010Fixture.Shipped, "..", "src", "Views", action.TargetType.Substring("CSharpWPFSample.Views.".Length) + ".xaml"));
                    foreach (string path in action.Properties.Keys)
                    {
                        // A property path names its control before the first dot. DataContext is a
                        // property of the view itself, not a named element, so it is exempt from
                        // the x:Name search.
                        string control = path.Split('.')[0];
                        Assert.True(control == "DataContext" || view.Contains("x:Name=\"" + control + "\""), action.TargetType + " has no control " + control);
                    }
                }
            }
        }

        [Fact]
        public void TheScriptItemIsHookedByTheScriptOfAPermissionOnTheMainWindowForEachRole()
        {
            using (Sample010Fixture f = new Sample010Fixture())
            {
                // The XAML must declare the menu item that the script looks up by name.
                Assert.Contains("x:Name=\"ScriptActionItemMenu\"", File.ReadAllText(Path.Combine(Sample010Fixture.Shipped, "..", "src", "MainWindow.xaml")));
                // Both roles are logged on in turn on the same runtime, and each must carry
                // exactly one script action.
                foreach (string[] user in new[] { new[] { "jsmith", "Administrator" }, new[] { "rbrown", "Sales" } })
                {
                    f.LogOn(user[0], "pwd", user[1]);
                    // MainWindow's constructor calls SetSecurity(this), which runs this action's script there and then (no event, no condition).
                    VGExecuteScriptAction action = ((VGPrincipal)f.Runtime.Principal).Permissions.Cast<VGPermission>().SelectMany(p => p.Actions).OfType<VGExecuteScriptAction>().Single();
                    Assert.Equal("CSharpWPFSample." + nameof(CSharpWPFSample.MainWindow), action.TargetType);
                    Assert.True(string.IsNullOrEmpty(action.EventName) && string.IsNullOrEmpty(action.ConditionExpression));
                    // The source must declare the action's TypeName as a VGDynamicScript subclass
                    // and look up the menu item checked in the XAML above.
                    Assert.Contains("class " + action.TypeName + " : Talmerex.VisualGuard.Security.Scripting.VGDynamicScript", action.Script.Source);
                    Assert.Contains("FindName(\"ScriptActionItemMenu\")", action.Script.Source);
                }
            }
        }
    }
}
