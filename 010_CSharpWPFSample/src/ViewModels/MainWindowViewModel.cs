/*
 * Drives the main window as one shared instance reached through Instance. Each list window and the
 * password window is held in a field and rebuilt when it is missing or no longer loaded. Each menu
 * command is a RelayCommand built on first read, and most have a CanExecute that reads a CanOpen
 * flag set from elsewhere. Opening a window goes through OpenWindow, which shows it under a wait
 * cursor and reports failures in a message box. The other commands exercise the security API:
 * writing a log entry, reading and changing an attribute of a permission fetched by a fixed id,
 * and calling methods guarded by declarative and imperative principal-permission demands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CSharpWPFSample.Common;
using CSharpWPFSample.Views;
using System.Windows.Controls;
using System.Windows;
using System.Security.Permissions;
using System.Security;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Permission;
using System.Diagnostics;
using CSharpWPFSample.RepositoryManagement;
using Talmerex.VisualGuard.Security.WPF;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;


namespace CSharpWPFSample.ViewModels
{
    public class MainWindowViewModel : ViewModelBase
    {
        /// <summary>
        /// Private Constructor
        /// </summary>
        private MainWindowViewModel()
        { }
        private ICommand salesOrderCommand;

        /// <summary>
        /// Creates the single instance on first read. The constructor is private, so this getter is
        /// the only way to obtain a MainWindowViewModel.
        /// </summary>
        public static MainWindowViewModel Instance
        {
            get
            {
                if (instance == null)
                    instance = new MainWindowViewModel();
                return instance;
            }
        }
        #region Private Members
        
        /// <summary>
        /// Every command field starts null and is filled once by its property getter, so repeated
        /// binding reads return the same command object.
        /// </summary>
        private ICommand customersCommand = null;
        private ICommand employeesCommand = null;
        private ICommand categoriesCommand = null;
        private ICommand productsCommand = null;
        private ICommand usersCommand = null;
        private ICommand changePasswordCommand = null;
        private ICommand changePwdStandardCommand = null;
        private ICommand exitCommand = null;
        private ICommand execPermissionWithScript = null;
        private ICommand retrievePermissionWithScript = null;
        private ICommand modifyPermissionDynamic = null;
        private ICommand writeanEvent = null;
        private ICommand testPricipalPermission = null;
        


        /// <summary>
        /// Window caches. A field may still hold a window that has since been closed, and the
        /// matching property detects this and replaces it.
        /// </summary>
        private CustomerListView frmCustomerList = null;
        private EmployeesListView frmEmployeeList = null;
        private CategoriesListView frmCategoriesList = null;
        private ProductsListView frmProductsList;
        private UsersListView frmUsersList;
        private ChangePassword frmchangePwd;
        private SalesOrderListView frmSalesOrderListview;
     
        private static MainWindowViewModel instance;
        /// <summary>
        /// Starts as an empty UserControl, so WorkSpace does not return null unless null is
        /// assigned to it.
        /// </summary>
        private UserControl workspace = new UserControl();
        #endregion Private Members

        #region Window Properties

        /// <summary>
        /// Returns the list form
        /// </summary>
        public CustomerListView FrmCustomerList
        {
            // WPF cannot show a window again after it has been closed, and such a window reports
            // IsLoaded as false, so a new one is created. An open window is returned as it is, so
            // opening it again does not create a second copy.
            get
            {
                // Create the window if it doesn't exist
                if (frmCustomerList == null || frmCustomerList.IsLoaded == false)
                {
                    frmCustomerList = new CustomerListView();
                }

                return frmCustomerList;
            }
        }
        /// <summary>
        /// Returns the list form
        /// </summary>
        public EmployeesListView FrmEmployeeList
        {
            get
            {
                // Create the window if it doesn't exist
                if (frmEmployeeList == null || frmEmployeeList.IsLoaded == false)
                {
                    frmEmployeeList = new EmployeesListView();
                }

                return frmEmployeeList;
            }
        }

        /// <summary>
        /// Returns the list form
        /// </summary>
        public CategoriesListView FrmCategoriesList
        {
            get
            {
                // Create the window if it doesn't exist
                if (frmCategoriesList == null || frmCategoriesList.IsLoaded == false)
                {
                    frmCategoriesList = new CategoriesListView();
                }

                return frmCategoriesList;
            }
        }
        /// <summary>
        /// Returns the List products form
        /// </summary>
        public ProductsListView FrmProductsList
        {
            get
            {
                // Create the window if it doesn't exist
                if (frmProductsList == null || frmProductsList.IsLoaded == false)
                {
                    frmProductsList = new ProductsListView();
                }

                return frmProductsList;
            }
        }
        /// <summary>
        /// Returns the List sales orders list
        /// </summary>
        public SalesOrderListView FrmSalesOrderList
        {
            get
            {
                // Create the window if it doesn't exist
                if (frmSalesOrderListview == null || frmSalesOrderListview.IsLoaded == false)
                {
                    frmSalesOrderListview = new SalesOrderListView();
                }

                return frmSalesOrderListview;
            }
        }

       

        /// <summary>
        /// Follows the same rule as the other window properties: it is rebuilt when absent or no
        /// longer loaded.
        /// </summary>
        public UsersListView FrmUsersList
        {
            get
            {
                // Create the window if it doesn't exist
                if (frmUsersList == null || frmUsersList.IsLoaded == false)
                {
                    frmUsersList = new UsersListView();
}

                return frmUsersList;
            }
        }

        /// <summary>
        /// The same rule keeps a closed ChangePassword window from being shown again.
        /// </summary>
        public ChangePassword FrmChangePassword
        {
            get
            {
                // Create the window if it doesn't exist
                if (frmchangePwd == null || frmchangePwd.IsLoaded == false)
                {
                    frmchangePwd = new ChangePassword();
                }

                return frmchangePwd;
            }
        }
        #endregion Window Properties

        #region Properties
        private bool ChangePasswordSupported
        {
            get
            {
                // Reads the authentication flags kept on the application object; the cast requires
                // the running Application to be App.
                App app = (App)Application.Current;

                // Bit test on a flags value. If VGAuthentication is Membership combined with
                // another flag, the AND leaves Membership and the result is true; if the
                // Membership bit is absent, the AND leaves zero and the result is false.
                return (app.VGAuthentication & VGAuthenticationType.Membership) == VGAuthenticationType.Membership;
            }
        }

        /// <summary>
        /// The CanOpen flags are plain auto-properties with no change notification, so a new value
        /// only takes effect when a command's CanExecute is queried again.
        /// </summary>
        public bool CanOpenCustomers
        {
            get;
            set;
        }

        public bool CanOpenEmployees
        {
            get;
            set;
        }

        public bool CanOpenSalesOrders
        {
            get;
            set;
        }
        public bool CanOpenUsers
        {
            get;
            set;
        }

        public bool CanOpenCategories
        {
            get;
            set;
        }

        public bool CanOpenProducts
        {
            get;
            set;
        }

        public bool CanOpenChangePassword
        {
            get;
            set;
        }
        public bool CanOpenChangePasswordStandard
        {
            get;
            set;
        }
        #endregion Properties

        #region Command

        /// <summary>
        /// Gets the customers command.
        /// </summary>
        public ICommand CustomersCommand
        {
            get
            {
                if (customersCommand == null)
                {
                    // The window is fetched through its property inside the lambda, so each
                    // execution gets a fresh window if the previous one was closed.
                    customersCommand = new RelayCommand(p => this.OpenWindow(this.FrmCustomerList), p => this.CanOpenCustomers);
                }

                return customersCommand;
            }
        }

        /// <summary>
        /// Gets the employees command.
        /// </summary>
        public ICommand EmployeesCommand
        {
            get
            {
                if (employeesCommand == null)
                {
                    employeesCommand = new RelayCommand(p => this.OpenWindow(this.FrmEmployeeList), p => this.CanOpenEmployees);
                }

                return employeesCommand;
            }
        }
        /// <summary>
        /// Gets the categories command.
        /// </summary>
        public ICommand CategoriesCommand
        {
            get
            {
                if (categoriesCommand == null)
                {
                    categoriesCommand = new RelayCommand(p => this.OpenWindow(this.FrmCategoriesList), p => this.CanOpenCategories);
                }

                return categoriesCommand;
            }
        }
        /// <summary>
        /// Gets the products command.
        /// </summary>
        public ICommand ProductsCommand
        {
            get
            {
                if (productsCommand == null)
                {
                    productsCommand = new RelayCommand(p => this.OpenWindow(this.FrmProductsList), p => this.CanOpenProducts);
                }

                return productsCommand;
            }
        }

        /// <summary>
        /// Gets the users command.
        /// </summary>
        public ICommand UsersCommand
        {
            get
            {
                if (usersCommand == null)
                {
                    usersCommand = new RelayCommand(p => this.OpenWindow(this.FrmUsersList), p => this.CanOpenUsers);
                }

                return usersCommand;
            }
        }
        
        public ICommand ChangePasswordCommand
        {
            get
            {
                if (changePasswordCommand == null)
                {
                    // Needs both the CanOpenChangePassword flag and Membership authentication,
                    // whereas the list-window commands check only their own flag.
                    changePasswordCommand = new RelayCommand(p => this.OpenWindow(this.FrmChangePassword), p => this.CanOpenChangePassword && this.ChangePasswordSupported);
                }

                return changePasswordCommand;
            }
        }

        public ICommand ChangePasswordStandardCommand
        {
            get
            {
                if (changePwdStandardCommand == null)
                {
                    // Opens the security library's change-password dialog instead of the
                    // ChangePassword window, under the same two conditions.
                    changePwdStandardCommand = new RelayCommand(p => this.ChangePasswordStandard(), p => this.CanOpenChangePasswordStandard && this.ChangePasswordSupported);
                }

                return changePwdStandardCommand;
            }
        }
        /// <summary>
        /// Gets the exit command.
        /// </summary>
        public ICommand ExitCommand
        {
            get
            {
                if (exitCommand == null)
                {
                    // No CanExecute predicate, so Exit is always enabled.
                    exitCommand = new RelayCommand(p => this.Exit());
                }

                return exitCommand;
            }
        }

        public ICommand SalesOrdersCommand
        {
            get
            {
                if (salesOrderCommand == null)
                {
                    salesOrderCommand = new RelayCommand(p => this.OpenWindow(this.FrmSalesOrderList), p => this.CanOpenSalesOrders);
                }
                return salesOrderCommand;
            }
        }

        /// <summary>
        /// Gets the ExecPermissionWithScript command.
        /// </summary>
        public ICommand ExecPermissionWithScriptCommand
        {
            get
            {
                if (execPermissionWithScript == null)
                {
                    // The security demo commands have no CanExecute predicate and are always
                    // enabled; any access check happens inside the method that is called.
                    execPermissionWithScript = new RelayCommand(p => this.ExecutePermissionWithScript());
                }

                return execPermissionWithScript;
            }
        }

        /// <summary>
        /// Gets the RetrievePermissionWithScript command.
        /// </summary>
        public ICommand RetrievePermissionWithScriptCommand
        {
            get
            {
                if (retrievePermissionWithScript == null)
                {
                    retrievePermissionWithScript = new RelayCommand(p => this.RetrievePermissionWithScript());
                }

                return retrievePermissionWithScript;
            }
        }

        /// <summary>
        /// Gets the ModifyPermissionDynamic command.
        /// </summary>
        public ICommand ModifyPermissionDynamicCommand
        {
            get
            {
                if (modifyPermissionDynamic == null)
                {
                    modifyPermissionDynamic = new RelayCommand(p => this.ModifyPermissionDynamic());
                }

                return modifyPermissionDynamic;
            }
        }

        /// <summary>
        /// Gets the TestPrincipalPermission command.
        /// </summary>
        public ICommand TestPrincipalPermissionCommand
        {
            get
            {
                if (testPricipalPermission == null)
                {
                    testPricipalPermission = new RelayCommand(p => this.TestPrincipalPermission());
                }

                return testPricipalPermission;
            }
        }

        /// <summary>
        /// Gets the write an event in log command.
        /// </summary>
        public ICommand WriteAnEventToLogCommand
        {
            get
            {
                if (writeanEvent == null)
                {
                    writeanEvent = new RelayCommand(p => this.WriteAnEventToLog());
                }

                return writeanEvent;
            }
        }
        #endregion Command

        #region Command-Associated Methods

        /// <summary>
        /// Open a new window.
        /// </summary>
        /// <param name="FrmList">The window to open</param>
        private void OpenWindow(System.Windows.Window FrmList)
        {
            try
            {
                // The window argument is built by the caller's property read before this method
                // runs, so an exception thrown while constructing it is not caught here. Show
                // returns at once for a modeless window, so the wait cursor covers only the call
                // to Show.
                using (new WaitCursor() )
                {
                    FrmList.Show();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }
        void WriteAnEventToLog()
        {
            using (new WaitCursor())
            {
                // Checks the logging switch first; when logging is off, the user is told and
                // nothing is written.
                if (VGSecurityManager.LogEnabled)
                {
                    System.Collections.Specialized.StringDictionary additionalParameters = new System.Collections.Specialized.StringDictionary();
                    // The key myproperty matches the [p:myproperty] placeholder in the message
                    // template below.
                    additionalParameters.Add("myproperty", "myvalue");
                    // Builds an entry with id 1, a title, a template containing [username],
                    // [userid] and [p:myproperty] placeholders, severity Error, and the extra
                    // parameters.
                    VGSecurityManager.WriteLog(new VGLogEntry(1, "My title", "[username] (id=[userid]) has generated the event with the property 'myproperty' equal to [p:myproperty]", TraceEventType.Error, additionalParameters));
                }
                else
                {
                    MessageBox.Show("the log is not enabled for the current repository");
                }
            }
        }

        void ModifyPermissionDynamic()
        {
            using (new WaitCursor())
            {
                // RetrievePermissionWithScript uses the same fixed permission id, so both commands
                // work on one permission of the current principal.
                Guid permissionId = new Guid("813385ba-3ece-4ce3-b348-070c02e9e9e8");
                // HasPermission is checked first, so GetPermission and the attribute change run
                // only for a permission that has been granted.
                if (!VGSecurityManager.Principal.HasPermission(permissionId))
                {
                    MessageBox.Show("The permission '\\Sample\\Test Retrieve permission' is not granted to the current user");
                }
                else
                {
                    VGIPermission permission = VGSecurityManager.Principal.GetPermission(permissionId);
                    VGIPermissionAttribute countryPermissionAttribute = permission.Attributes.GetAttributeByName("Country");
                    // Overwrites the Country attribute on the permission object obtained from the
                    // principal; nothing in this method saves the change to the repository.
                    countryPermissionAttribute.Value = "France";
                    MessageBox.Show("The current user can now see information about the country 'France'");
                }
            }
        }

        void RetrievePermissionWithScript()
        {
            using (new WaitCursor())
            {
                Guid permissionId = new Guid("813385ba-3ece-4ce3-b348-070c02e9e9e8");
                if (!VGSecurityManager.Principal.HasPermission(permissionId))
                {
                    MessageBox.Show("The current user dont' have permission");
                }
                else
                {
                    VGIPermission permission = VGSecurityManager.Principal.GetPermission(permissionId);
                    // Convert.ToString turns a null attribute value into an empty string, so a
                    // missing Country gives an empty name instead of throwing.
                    string country = Convert.ToString(permission["Country"]);
                    // String equality is ordinal and case-sensitive, so a value of "all" goes to
                    // the specific-country branch.
                    if (country == "All")
                    {
                        MessageBox.Show("The current user can only see information about all country");
                    }
                    else
                    {
                        MessageBox.Show(string.Format("The current user can only see information about the country '{0}'", country));
                    }
                }
            }
        }

        void ExecutePermissionWithScript()
        { }

        void TestPrincipalPermission()
        {
            using (new WaitCursor())
            {
                try
                {
                    // Runs first: if the current principal is not authenticated, the demand throws
                    // and the method is left before the other two are tried.
                    MethodWithRestrictedAccessToAnonymous();
                }
                catch (System.Security.SecurityException exception)
                {
                    MessageBox.Show(string.Format("A security exception has been thrown during the call of the 'MethodWithRestrictedAccessToAnonymous' method. Only authenticated user can access to this method\r\nThe following error occurs:\r\n{0}",
                        exception.ToString()));
                    // The return ends the test here, so the second try block runs only when the
                    // first call succeeded.
                    return;
                }

                try
                {
                    // The two methods make the same check, one declaratively and one imperatively;
                    // if the first one's demand throws, the second is not called.
                    MethodWithRestrictedAccess();
                    AnotherMethodWithRestrictedAccess();
                }
                catch (System.Security.SecurityException exception)
                {
                    MessageBox.Show(string.Format("A security exception has been thrown during the call of the 'MethodWithRestrictedAccessToAnonymous' method. Only authenticated user can access to this method\r\nThe following error occurs:\r\n{0}",
                        exception.ToString()));
                    return;
                }
            }
        }

        /// <summary>
        /// Two demand attributes on one method, one for a generic permission given by path and one
        /// for a role given by name. A failed demand reaches TestPrincipalPermission as a
        /// SecurityException.
        /// </summary>
        [VGPrincipalPermission(SecurityAction.Demand, Name = @"\Samples\Allow to call restricted method", Type = VGPermissionType.Generic),
        VGPrincipalPermission(SecurityAction.Demand, Name = "#Administrator", Type = VGPermissionType.Role)]
        private void MethodWithRestrictedAccess()
        {
            using (new WaitCursor())
            {
            MessageBox.Show(@"You can see this message only if you are an administrator or if you have the '\Samples\Allow to call restricted method' permission ");
        }
        }

        private void AnotherMethodWithRestrictedAccess()
        {
            using (new WaitCursor())
            {
                VGPrincipalPermission p1 = new VGPrincipalPermission(@"\Samples\Allow to call restricted method", VGPermissionType.Generic);
                VGPrincipalPermission p2 = new VGPrincipalPermission("#Administrator", VGPermissionType.Role);
                // Union combines the two permissions so that Demand passes when either one is
                // held; if neither is held, Demand throws SecurityException and the message box is
                // never reached.
                p1.Union(p2).Demand();
                MessageBox.Show(@"You can see this message only if you are an administrator or if you have the '\Samples\Allow to call restricted method' permission ");
            }
        }

        /// <summary>
        /// Standard .NET principal demand: it passes only when the current thread's principal has
        /// an authenticated identity, and otherwise throws SecurityException before the body runs.
        /// </summary>
        [PrincipalPermission(SecurityAction.Demand, Authenticated = true)]
        private void MethodWithRestrictedAccessToAnonymous()
        {
            using (new WaitCursor())
            {
                MessageBox.Show("You can see this message only if you are not logged in an anonymous session");
            }
        }
        /// <summary>
        /// Shuts down the application.
        /// </summary>
        private void Exit()
        {
            Application.Current.Shutdown();
        }

        /// <summary>
        /// Displays the Change Password Form.
        /// </summary>
        private void ChangePasswordStandard()
        {
            try
            {
                VGChangePasswordForm form = new VGChangePasswordForm();
                // Set before ShowDialog, which blocks until the dialog closes; Topmost keeps the
                // dialog above other windows.
                form.ShowInTaskbar = true;
                form.Topmost = true;
                form.ShowDialog();



            }
            catch (Exception e)
            {
                // Errors from creating or showing the dialog are reported here and not rethrown.
                MessageBox.Show(e.Message);
            }
        }
        #endregion
        #region WorkSpace
        public UserControl WorkSpace
        {
            get
            {
                return workspace;
            }
            set
            {
                workspace = value;
                // Raising the notice lets anything bound to WorkSpace pick up the new control.
                OnPropertyChanged("WorkSpace");
                               
            }
        }
        #endregion
    }
}
