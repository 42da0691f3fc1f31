/*
 * Main MDI window of a sample application secured with the VisualGuard library. The constructor
 * hooks Load and KeyDown, builds the menu, puts the current principal into the title, and then
 * passes the form to VGSecurityManager.SetSecurity. Each menu-item property setter attaches that
 * item's Click handler, so the assignments in InitializeComponent are what connect the menu to the
 * handlers below. Some handlers open list forms as MDI children or as modal dialogs. Others show
 * how to query a permission and its arguments, change a permission argument, write a log entry,
 * and demand permissions declaratively and imperatively.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Collections.Specialized;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Security.Logging;
using System.Globalization;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Sample.Common.WebService;

namespace Talmerex.VisualGuard.NorthwindSample {
    public class MDIForm : Form, VGISecurable
    {
        private string initialTitle;
        private System.ComponentModel.IContainer components;
        private MenuItem _MenuItem1;
        private MenuItem _MenuItem2;
        private MenuItem _MenuItem7;
        private MenuItem _cmdExit;
        private MenuItem _myCustomers;
        private MenuItem _myEmployees;
        private MenuItem _myOrders;
        private MenuItem _myProducts;
        private MenuItem _MenuItem3;
        private MainMenu _mainMenu;
        private MenuItem _changePasswordMenuItem;
        private MenuItem _SalesOrdersMenuItem;
        private MenuItem _myCategories;
        private MenuItem _usersMenuItem;
        private MenuItem _permissionInfoMenuItem;
        private MenuItem _argumentPermissionModificationMenuItem;
        private MenuItem _changePasswordStandardMenuItem;
        private MenuItem _writeLogEventMenuItem;
        private MenuItem _principalPermissionMenuItem;
        private MenuItem _scriptSampleMenuItem;

        public MDIForm()
        {
            // Handlers are attached before InitializeComponent runs. The title is read only
            // afterwards, because ApplyResources(this, "$this") is what sets Text from the
            // resources.
            Load += new EventHandler(MDIForm_Load);
            this.KeyDown += new KeyEventHandler(MDIForm_KeyDown);
            InitializeComponent();
            // sauvegarde du titre initial de l'application
            this.initialTitle = this.Text;
            // dans le titre mettre le nom du login de l'utilisateur connecté ou
            // not authentified si aucun utilisateur n'est authentifié
            VGIPrincipal user = VGSecurityManager.Principal;
            // The resource title is used as a composite format string, and its {0} placeholder
            // receives either a fixed label or the principal. If the title has no placeholder,
            // string.Format returns it unchanged.
            if (user == null)
            {
                Text = string.Format(this.initialTitle, "not authenticated");
            }
            else
            {
                // The principal object is formatted with the current culture, so its string form
                // is what appears in the title.
                Text = string.Format(CultureInfo.CurrentCulture, this.initialTitle, user);
            }
            // This call comes last, once the menu items exist and the title has been set.
            Talmerex.VisualGuard.Security.VGSecurityManager.SetSecurity(this);
        }

        //Form overrides dispose to clean up the component list.
        protected override void Dispose( bool disposing ) 
        {
            // Components are disposed only on an explicit Dispose, not from the finalizer path.
            // The container owns mainMenu, because the menu is created with
            // MainMenu(this.components).
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
		
    /// <summary>
    /// This is a plain holder for the first top-level menu. The Synchronized setter locks on the
    /// form instance while it assigns.
    /// </summary>
    internal virtual MenuItem MenuItem1
	{
		get
		{
			return _MenuItem1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]set
		{
			_MenuItem1 = value;
		}
	}
	
    internal virtual MenuItem MenuItem2
	{
		get
		{
			return _MenuItem2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]set
		{
			_MenuItem2 = value;
		}
	}
	
    internal virtual MenuItem MenuItem7
	{
		get
		{
			return _MenuItem7;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]set
		{
			_MenuItem7 = value;
		}
	}

    internal virtual MenuItem cmdExit
    {
        get
        {
            return _cmdExit;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // A new delegate is built on each set, but delegates for the same method on the same
            // target compare equal. Removing it from the old item therefore detaches the earlier
            // subscription. Without that step, reassigning an item would leave the old item still
            // calling cmdExit_Click.
            EventHandler value_Click = new EventHandler(this.cmdExit_Click);
            if (_cmdExit != null)
            {
                _cmdExit.Click -= value_Click;
            }
            _cmdExit = value;
            if (_cmdExit != null)
            {
                _cmdExit.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem myCustomers
    {
        get
        {
            return _myCustomers;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Same detach-then-attach pattern as cmdExit: each assigned item carries exactly one
            // subscription to myCustomers_Click.
            EventHandler value_Click = new EventHandler(this.myCustomers_Click);
            if (_myCustomers != null)
            {
                _myCustomers.Click -= value_Click;
            }
            _myCustomers = value;
            if (_myCustomers != null)
            {
                _myCustomers.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem myEmployees
    {
        get
        {
            return _myEmployees;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.myEmployees_Click);
            if (_myEmployees != null)
            {
                _myEmployees.Click -= value_Click;
            }
            _myEmployees = value;
            if (_myEmployees != null)
            {
                _myEmployees.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem myOrders
    {
        get
        {
            return _myOrders;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            _myOrders = value;
        }
    }

    internal virtual MenuItem myProducts
    {
        get
        {
            return _myProducts;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.myProducts_Click);
            if (_myProducts != null)
            {
                _myProducts.Click -= value_Click;
            }
            _myProducts = value;
            if (_myProducts != null)
            {
                _myProducts.Click += value_Click;
            }
        }
    }
	
    internal virtual MenuItem MenuItem3
	{
		get
		{
			return _MenuItem3;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]set
		{
			_MenuItem3 = value;
		}
	}
	
    internal virtual MainMenu mainMenu
	{
		get
		{
			return _mainMenu;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]set
		{
			_mainMenu = value;
		}
	}
	
    internal virtual MenuItem changePasswordMenuItem
    {
        get
        {
            return _changePasswordMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.changePasswordMenuItem_Click);
            if (_changePasswordMenuItem != null)
            {
                _changePasswordMenuItem.Click -= value_Click;
            }
            _changePasswordMenuItem = value;
            if (_changePasswordMenuItem != null)
            {
                _changePasswordMenuItem.Click += value_Click;
            }
        }
    }
	
    internal virtual MenuItem SalesOrdersMenuItem
    {
        get
        {
            return _SalesOrdersMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.SalesOrdersMenuItem_Click);
            if (_SalesOrdersMenuItem != null)
            {
                _SalesOrdersMenuItem.Click -= value_Click;
            }
            _SalesOrdersMenuItem = value;
            if (_SalesOrdersMenuItem != null)
            {
                _SalesOrdersMenuItem.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem myCategories
    {
        get
        {
            return _myCategories;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.myCategories_Click);
            if (_myCategories != null)
            {
                _myCategories.Click -= value_Click;
            }
            _myCategories = value;
            if (_myCategories != null)
            {
                _myCategories.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem usersMenuItem
    {
        get
        {
            return _usersMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.usersMenuItem_Click);
            if (_usersMenuItem != null)
            {
                _usersMenuItem.Click -= value_Click;
            }
            _usersMenuItem = value;
            if (_usersMenuItem != null)
            {
                _usersMenuItem.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem permissionInfoMenuItem
    {
        get
        {
            return _permissionInfoMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.permissionInfoMenuItem_Click);
            if (_permissionInfoMenuItem != null)
            {
                _permissionInfoMenuItem.Click -= value_Click;
            }
            _permissionInfoMenuItem = value;
            if (_permissionInfoMenuItem != null)
            {
                _permissionInfoMenuItem.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem argumentPermissionModificationMenuItem
    {
        get
        {
            return _argumentPermissionModificationMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // This item is wired to modifyPermissionAgumentMenuItem_Click, whose name differs from
            // the property's name.
            EventHandler value_Click = new EventHandler(this.modifyPermissionAgumentMenuItem_Click);
            if (_argumentPermissionModificationMenuItem != null)
            {
                _argumentPermissionModificationMenuItem.Click -= value_Click;
            }
            _argumentPermissionModificationMenuItem = value;
            if (_argumentPermissionModificationMenuItem != null)
            {
                _argumentPermissionModificationMenuItem.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem changePasswordStandardMenuItem
    {
        get
        {
            return _changePasswordStandardMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.changePasswordStandardMenuItem_Click);
            if (_changePasswordStandardMenuItem != null)
            {
                _changePasswordStandardMenuItem.Click -= value_Click;
            }
            _changePasswordStandardMenuItem = value;
            if (_changePasswordStandardMenuItem != null)
            {
                _changePasswordStandardMenuItem.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem writeLogEventMenuItem
    {
        get
        {
            return _writeLogEventMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.writeLogEventMenuItem_Click);
            if (_writeLogEventMenuItem != null)
            {
                _writeLogEventMenuItem.Click -= value_Click;
            }
            _writeLogEventMenuItem = value;
            if (_writeLogEventMenuItem != null)
            {
                _writeLogEventMenuItem.Click += value_Click;
            }
        }
    }

    internal virtual MenuItem principalPermissionMenuItem
    {
        get
        {
            return _principalPermissionMenuItem;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            EventHandler value_Click = new EventHandler(this.principalPermissionMenuItem_Click);
            if (_principalPermissionMenuItem != null)
            {
                _principalPermissionMenuItem.Click -= value_Click;
            }
            _principalPermissionMenuItem = value;
            if (_principalPermissionMenuItem != null)
            {
                _principalPermissionMenuItem.Click += value_Click;
            }
        }
    }
	
    /// <summary>
    /// Like MenuItem1, this setter only stores the item and attaches no handler.
    /// </summary>
    internal virtual MenuItem scriptSampleMenuItem
	{
		get
		{
			return _scriptSampleMenuItem;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]set
		{
			_scriptSampleMenuItem = value;
		}
	}
		
		/// <summary>
		/// Items are assigned through the properties rather than the fields, so the setters attach
		/// the Click handlers. Index fixes each item's position inside its parent menu.
		/// ApplyResources loads each item's text and other settings by its key. IsMdiContainer is
		/// set to true so that forms given MdiParent = this display inside this window.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MDIForm));
            this.mainMenu = new MainMenu(this.components);
            this.MenuItem1 = new MenuItem();
            this.myCustomers = new MenuItem();
            this.myEmployees = new MenuItem();
            this.myOrders = new MenuItem();
            this.SalesOrdersMenuItem = new MenuItem();
            this.MenuItem3 = new MenuItem();
            this.myCategories = new MenuItem();
            this.myProducts = new MenuItem();
            this.usersMenuItem = new MenuItem();
            this.MenuItem7 = new MenuItem();
            this.changePasswordMenuItem = new MenuItem();
            this.changePasswordStandardMenuItem = new MenuItem();
            this.cmdExit = new MenuItem();
            this.MenuItem2 = new MenuItem();
            this.scriptSampleMenuItem = new MenuItem();
            this.permissionInfoMenuItem = new MenuItem();
            this.argumentPermissionModificationMenuItem = new MenuItem();
            this.writeLogEventMenuItem = new MenuItem();
            this.principalPermissionMenuItem = new MenuItem();
            this.SuspendLayout();

            this.mainMenu.MenuItems.AddRange(new MenuItem[] { this.MenuItem1, this.MenuItem2 });
            // 
            // MenuItem1
            // 
            this.MenuItem1.Index = 0;
            this.MenuItem1.MenuItems.AddRange(new MenuItem[] { this.myCustomers, this.myEmployees, this.myOrders, this.SalesOrdersMenuItem, this.MenuItem3, this.myCategories, this.myProducts, this.usersMenuItem, this.MenuItem7, this.changePasswordMenuItem, this.changePasswordStandardMenuItem, this.cmdExit });
            resources.ApplyResources(this.MenuItem1, "MenuItem1");
            // 
            // myCustomers
            // 
            this.myCustomers.Index = 0;
            resources.ApplyResources(this.myCustomers, "myCustomers");
            // 
            // myEmployees
            // 
            this.myEmployees.Index = 1;
            resources.ApplyResources(this.myEmployees, "myEmployees");
            // 
            // myOrders
            // 
            this.myOrders.Index = 2;
            resources.ApplyResources(this.myOrders, "myOrders");
            // 
            // SalesOrdersMenuItem
            // 
            this.SalesOrdersMenuItem.Index = 3;
            resources.ApplyResources(this.SalesOrdersMenuItem, "SalesOrdersMenuItem");
            // 
            // MenuItem3
            // 
            this.MenuItem3.Index = 4;
            resources.ApplyResources(this.MenuItem3, "MenuItem3");
            // 
            // myCategories
            // 
            this.myCategories.Index = 5;
            resources.ApplyResources(this.myCategories, "myCategories");
            // 
            // myProducts
            // 
            this.myProducts.Index = 6;
            resources.ApplyResources(this.myProducts, "myProducts");
            // 
            // usersMenuItem
            // 
            this.usersMenuItem.Index = 7;
            resources.ApplyResources(this.usersMenuItem, "usersMenuItem");
            // 
            // MenuItem7
            // 
            this.MenuItem7.Index = 8;
            resources.ApplyResources(this.MenuItem7, "MenuItem7");
            // 
            // changePasswordMenuItem
            // 
            this.changePasswordMenuItem.Index = 9;
            resources.ApplyResources(this.changePasswordMenuItem, "changePasswordMenuItem");
            // 
            // changePasswordStandardMenuItem
            // 
            this.changePasswordStandardMenuItem.Index = 10;
            resources.ApplyResources(this.changePasswordStandardMenuItem, "changePasswordStandardMenuItem");
            // 
            // cmdExit
            // 
            this.cmdExit.Index = 11;
            resources.ApplyResources(this.cmdExit, "cmdExit");
            // 
            // MenuItem2
            // 
            this.MenuItem2.Index = 1;
            this.MenuItem2.MenuItems.AddRange(new MenuItem[] {
            this.scriptSampleMenuItem,
            this.permissionInfoMenuItem,
            this.argumentPermissionModificationMenuItem,
            this.writeLogEventMenuItem,
            this.principalPermissionMenuItem});
            resources.ApplyResources(this.MenuItem2, "MenuItem2");
            // 
            // scriptSampleMenuItem
            // 
            this.scriptSampleMenuItem.Index = 0;
            resources.ApplyResources(this.scriptSampleMenuItem, "scriptSampleMenuItem");
            // 
            // permissionInfoMenuItem
            // 
            this.permissionInfoMenuItem.Index = 1;
            resources.ApplyResources(this.permissionInfoMenuItem, "permissionInfoMenuItem");
            // 
            // argumentPermissionModificationMenuItem
            // 
            this.argumentPermissionModificationMenuItem.Index = 2;
            resources.ApplyResources(this.argumentPermissionModificationMenuItem, "argumentPermissionModificationMenuItem");
            // 
            // writeLogEventMenuItem
            // 
            this.writeLogEventMenuItem.Index = 3;
            resources.ApplyResources(this.writeLogEventMenuItem, "writeLogEventMenuItem");
            // 
            // principalPermissionMenuItem
            // 
            this.principalPermissionMenuItem.Index = 4;
            resources.ApplyResources(this.principalPermissionMenuItem, "principalPermissionMenuItem");
            // 
            // MDIForm
            // 
            resources.ApplyResources(this, "$this");
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu;
            this.Name = "MDIForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Each click creates a new CustomersList, so repeated clicks open several instances. Show
        /// is modeless and the child stays inside the MDI window.
        /// </summary>
        private void myCustomers_Click(System.Object sender, System.EventArgs e)
        {
            CustomersList form = new CustomersList();
            form.MdiParent = this;
            form.Show();
        }

        private void myEmployees_Click(System.Object sender, System.EventArgs e)
        {
            EmployeesList form = new EmployeesList();
            form.MdiParent = this;
            form.Show();
        }
        /// <summary>
        /// Unlike the customer and employee lists, products open modally with this form as owner.
        /// The call blocks until the dialog closes, and the form is not an MDI child.
        /// </summary>
        private void myProducts_Click(System.Object sender, System.EventArgs e)
        {
            ProductsList productListForm = new ProductsList();
            productListForm.ShowDialog(this);
        }

        /// <summary>
        /// Both password items start disabled and are re-enabled only when the Database flag is
        /// present in the authentication mask. For example, a mask of Database|Windows ANDed with
        /// Database gives Database, so the items are enabled. A mask of Windows alone gives 0, so
        /// they stay disabled.
        /// </summary>
        private void MDIForm_Load(System.Object sender, System.EventArgs e)
        {
            this.changePasswordMenuItem.Enabled = false;
            this.changePasswordStandardMenuItem.Enabled = false;
            if ((AppStartup.VGAuthentication & VGAuthenticationType.Database) == VGAuthenticationType.Database)
            {
                this.changePasswordMenuItem.Enabled = true;
                this.changePasswordStandardMenuItem.Enabled = true;
            }
        }
        
        /// <summary>
        /// The combined style flags give a Yes/No box. The application exits only on Yes; No just
        /// closes the box.
        /// </summary>
        private void cmdExit_Click(System.Object sender, System.EventArgs e)
        {
            if(Interaction.MsgBox("Quit application [" + Application.ProductName + "], are you sure?", Microsoft.VisualBasic.MsgBoxStyle.Critical | Microsoft.VisualBasic.MsgBoxStyle.YesNo | Microsoft.VisualBasic.MsgBoxStyle.Question, null) == Microsoft.VisualBasic.MsgBoxResult.Yes)
            {
                Application.Exit();
            }
        }

        private void MDIForm_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
        {
        
        }

        /// <summary>
        /// A form shown with ShowDialog is not disposed when it closes, so it is disposed
        /// explicitly once the dialog returns.
        /// </summary>
        private void changePasswordMenuItem_Click(object sender, System.EventArgs e)
        {
            ChangePassword f = new ChangePassword();
            f.ShowDialog(this);
            f.Dispose();
        }

        /// <summary>
        /// Sales orders open as a modeless MDI child, like the customer list.
        /// </summary>
        private void SalesOrdersMenuItem_Click(object sender, System.EventArgs e)
        {
            SalesOrdersList form = new SalesOrdersList();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// This is modal but has no owner, unlike the products dialog.
        /// </summary>
        private void myCategories_Click(object sender, System.EventArgs e)
        {
            CategoriesList form = new CategoriesList();
            form.ShowDialog();
        }
        /// <summary>
        /// Users open as a modeless MDI child; each click adds a new instance.
        /// </summary>
        private void usersMenuItem_Click(object sender, System.EventArgs e)
        {
            UserList form = new UserList();
            form.MdiParent = this;
            form.Show();
        }

        /// <summary>
        /// The absence of this permission is read as "no country restriction". Only when it is
        /// granted is its "Country" argument shown.
        /// </summary>
        private void permissionInfoMenuItem_Click(object sender, System.EventArgs e)
        {
            // The same identifier is repeated in modifyPermissionAgumentMenuItem_Click, so both
            // handlers must keep the same value to act on one permission.
            Guid permissionId = new Guid("975d80d8-b23f-4226-8cc8-ce2965e59e8c");
            if (!VGSecurityManager.Principal.HasPermission(permissionId))
            {
                MessageBox.Show("The current user can see all countries");
                return;
            }

            // The argument is read through the permission's indexer. Convert.ToString turns a null
            // value into an empty string, so a missing value shows as empty quotes instead of
            // throwing.
            String value = Convert.ToString(VGSecurityManager.Principal.GetPermission(permissionId)["Country"]);
            MessageBox.Show(string.Format("The current user can only see information about the country '{0}'", value));
        }

        private void modifyPermissionAgumentMenuItem_Click(object sender, System.EventArgs e)
        {
            // This must match the identifier in permissionInfoMenuItem_Click.
            Guid permissionId = new Guid("975d80d8-b23f-4226-8cc8-ce2965e59e8c");
            // Without the permission there is no attribute to change, so the handler stops after
            // the message.
            if (!VGSecurityManager.Principal.HasPermission(permissionId))
            {
                MessageBox.Show("The permission '\\Common\\Display only information on a country' is not granted to the current user");
                return;
            }
            // This changes the value of the "Country" attribute on the permission object returned
            // for the current principal. The confirmation message relies on
            // permissionInfoMenuItem_Click reading that same attribute through the principal.
            VGSecurityManager.Principal.GetPermission(permissionId).Attributes.GetAttributeByName("Country").Value = "France";
            MessageBox.Show("The current user can now see information about the country 'France'");
        }

        private void changePasswordStandardMenuItem_Click(object sender, EventArgs e)
        {
            // This is the library's built-in change-password form, as opposed to the
            // ChangePassword form used by the other item. It is disposed after the modal call for
            // the same reason.
            VGChangePasswordForm changePasswordForm = new VGChangePasswordForm();
            changePasswordForm.ShowDialog(this);
            changePasswordForm.Dispose();
        }

        private void writeLogEventMenuItem_Click(object sender, EventArgs e)
        {
            // The entry is written only when logging is enabled for the repository. Otherwise the
            // user is told why nothing was written.
            if (VGSecurityManager.LogEnabled)
            {
                StringDictionary dico = new StringDictionary();
                // The key "myproperty" matches the [p:myproperty] token in the message text.
                // Renaming one without the other breaks the link between them.
                dico.Add("myproperty", "my value");
                // The entry is written with severity Error. The [username] and [userid] tokens are
                // left in the text for the log entry to fill.
                VGSecurityManager.WriteLog(new VGLogEntry(1, "My title", "[username] (id=[userid]) has generated the event with the property 'myproperty' equal to [p:myproperty]", System.Diagnostics.TraceEventType.Error, dico));
                return;
            }
            MessageBox.Show("the log is not enabled for the current repository");
        }

        /// <summary>
        /// Both demands are checked before the body runs, as the displayed text states: the caller
        /// must be an administrator or hold the right. A failed check surfaces as a
        /// SecurityException in the caller, which principalPermissionMenuItem_Click catches.
        /// </summary>
        [VGPrincipalPermission(SecurityAction.Demand, Name = @"\Samples\Allow to call restricted method", Type = VGPermissionType.Right)]
        [VGPrincipalPermission(SecurityAction.Demand, Name = "#Administrator", Type = VGPermissionType.Identity)]
        private void MethodWithRestrictedAccess()
        {
            MessageBox.Show("You can see this message only if you are an administrator or if you have the '\\Samples\\Allow to call restricted method' permission ");
        }

        private void AnotherMethodWithRestrictedAccess()
        {
            // This builds the same condition as the attributes on MethodWithRestrictedAccess, but
            // in code: a right permission and an administrator identity permission.
            VGPrincipalPermission rightPermission = new VGPrincipalPermission(@"\Samples\Allow to call restricted method", VGPermissionType.Right);
            VGPrincipalPermission administatorPermission = new VGPrincipalPermission("#Administrator", VGPermissionType.Identity);
            // The union is satisfied when either permission is held, so the demand passes for an
            // administrator or for a holder of the right.
            IPermission overallPermission = rightPermission.Union(administatorPermission);
            // Demand throws SecurityException when neither part is satisfied, so the message below
            // is reached only on success.
            overallPermission.Demand();
            MessageBox.Show("You can see this message only if you are an administrator or if you have the '\\Samples\\Allow to call restricted method' permission ");
        }

        /// <summary>
        /// A PrincipalPermission with Authenticated = true checks that the current thread
        /// principal's identity is authenticated. An anonymous session therefore gets a
        /// SecurityException.
        /// </summary>
        [PrincipalPermission(SecurityAction.Demand, Authenticated = true)]
        private void MethodWithRestrictedAccessToAnonymous()
        {
            MessageBox.Show("You can see this message only if you are not logged in an anonymous session");
        }

        private void principalPermissionMenuItem_Click(object sender, EventArgs e)
        {
            // The first check is the broader one. If it fails, the handler returns and the
            // stricter checks never run.
            try
            {
                // This method is restricted to authenticated user
                this.MethodWithRestrictedAccessToAnonymous();
            }
            catch (SecurityException ex)
            {
                MessageBox.Show(string.Format("A security exception has been thrown during the call of the 'MethodWithRestrictedAccessToAnonymous' method. Only authenticated user can access to this method" + Environment.NewLine + "The following error occurs:" + Environment.NewLine + "{0}", ex.ToString()));
                return;
            }

            try
            {
                // If MethodWithRestrictedAccess throws, AnotherMethodWithRestrictedAccess is never
                // called. If it passes, the second call repeats the same condition imperatively
                // and shows its own message.
                this.MethodWithRestrictedAccess();
                this.AnotherMethodWithRestrictedAccess();
            }
            catch (SecurityException ex)
            {
                // The message names only MethodWithRestrictedAccess, even when the exception comes
                // from AnotherMethodWithRestrictedAccess. The exception text shows which call
                // failed.
                MessageBox.Show(string.Format("A security exception has been thrown during the call of the 'MethodWithRestrictedAccess' method. Only administrator can access to this method" + Environment.NewLine + "The following error occurs:" + Environment.NewLine + "{0}", ex.ToString()));
            }
        }
    }
}
