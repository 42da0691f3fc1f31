#pragma warning disable 1591

namespace Talmerex.VisualGuard.NorthwindSample.My {
    
    
    /// <summary>
    /// Cette classe contient des fonctionnalités spécifiques au projet qui sont automatiquement 
    /// disponibles dans toute l'application.
    /// </summary>
    [global::Microsoft.VisualBasic.CompilerServices.StandardModule()]
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
    internal sealed class MyProject {
        
        private static readonly ThreadSafeObjectProvider<global::Talmerex.VisualGuard.NorthwindSample.My.MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<global::Talmerex.VisualGuard.NorthwindSample.My.MyComputer>();
        
        private static readonly ThreadSafeObjectProvider<global::Talmerex.VisualGuard.NorthwindSample.My.MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<global::Talmerex.VisualGuard.NorthwindSample.My.MyApplication>();
        
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        
        private static ThreadSafeObjectProvider<MyForms> m_MyFormsObjectProvider = new ThreadSafeObjectProvider<MyForms>();
        
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
        internal static global::Talmerex.VisualGuard.NorthwindSample.My.MyComputer Computer {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
        internal static global::Talmerex.VisualGuard.NorthwindSample.My.MyApplication Application {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
        internal static global::Talmerex.VisualGuard.NorthwindSample.My.MyProject.MyForms Forms {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_MyFormsObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
        internal static global::Talmerex.VisualGuard.NorthwindSample.My.MyProject.MyWebServices WebServices {
            [global::System.Diagnostics.DebuggerHidden()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
        internal sealed class MyForms {
            
            [global::System.ThreadStatic()]
            private static global::System.Collections.Hashtable m_FormBeingCreated;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public AddNewUser m_AddNewUser;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public CategoriesList m_CategoriesList;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ChangePassword m_ChangePassword;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public Customer m_Customer;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public CustomersList m_CustomersList;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public EditUser m_EditUser;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public Employee m_Employee;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public EmployeesList m_EmployeesList;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public LoginForm m_LoginForm;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MDIForm m_MDIForm;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ProductsList m_ProductsList;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public SalesOrder m_SalesOrder;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public SalesOrdersList m_SalesOrdersList;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public SelectRoleForm m_SelectRoleForm;
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public UserList m_UserList;
            
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Forms.Form, new()
            {
                bool SetProjectError(global::System.Exception exception)
                {
                    global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(exception);
                    return true;
                }

                if ((object)Instance == null || (bool)Instance.IsDisposed)
                {
                    if (m_FormBeingCreated != null)
                    {
                        if (m_FormBeingCreated.ContainsKey(typeof(T)))
                        {
                            throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_RecursiveFormCreate"));
                        }
                    }
                    else
                    {
                        m_FormBeingCreated = new global::System.Collections.Hashtable();
                    }
                    m_FormBeingCreated.Add(typeof(T), null);
                    try
                    {
                        return new T();
                    }
                    catch (global::System.Reflection.TargetInvocationException ex) when (
                        SetProjectError(ex) && (ex.InnerException != null))
                    {
                        throw new global::System.InvalidOperationException(global::Microsoft.VisualBasic.CompilerServices.Utils.GetResourceString("WinForms_SeeInnerException", ex.InnerException.Message), ex.InnerException);
                    }
                    finally
                    {
                        m_FormBeingCreated.Remove(typeof(T));
                    }
                }
                else
                {
                    return Instance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) where T : global::System.Windows.Forms.Form
            {
                instance.Dispose();
                instance = null;
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyForms() {
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal new global::System.Type GetType() {
                return typeof(global::Talmerex.VisualGuard.NorthwindSample.My.MyProject.MyForms);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString() {
                return base.ToString();
            }
            
            public Talmerex.VisualGuard.NorthwindSample.AddNewUser AddNewUser {
                get {
                    this.m_AddNewUser = Create__Instance__(this.m_AddNewUser);
                    return this.m_AddNewUser;
                }
                set {
                    if ((object)value != (object)this.m_AddNewUser) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_AddNewUser);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.CategoriesList CategoriesList {
                get {
                    this.m_CategoriesList = Create__Instance__(this.m_CategoriesList);
                    return this.m_CategoriesList;
                }
                set {
                    if ((object)value != (object)this.m_CategoriesList) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_CategoriesList);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.ChangePassword ChangePassword {
                get {
                    this.m_ChangePassword = Create__Instance__(this.m_ChangePassword);
                    return this.m_ChangePassword;
                }
                set {
                    if ((object)value != (object)this.m_ChangePassword) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_ChangePassword);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.Customer Customer {
                get {
                    this.m_Customer = Create__Instance__(this.m_Customer);
                    return this.m_Customer;
                }
                set {
                    if ((object)value != (object)this.m_Customer) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_Customer);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.CustomersList CustomersList {
                get {
                    this.m_CustomersList = Create__Instance__(this.m_CustomersList);
                    return this.m_CustomersList;
                }
                set {
                    if ((object)value != (object)this.m_CustomersList) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_CustomersList);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.EditUser EditUser {
                get {
                    this.m_EditUser = Create__Instance__(this.m_EditUser);
                    return this.m_EditUser;
                }
                set {
                    if ((object)value != (object)this.m_EditUser) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_EditUser);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.Employee Employee {
                get {
                    this.m_Employee = Create__Instance__(this.m_Employee);
                    return this.m_Employee;
                }
                set {
                    if ((object)value != (object)this.m_Employee) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_Employee);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.EmployeesList EmployeesList {
                get {
                    this.m_EmployeesList = Create__Instance__(this.m_EmployeesList);
                    return this.m_EmployeesList;
                }
                set {
                    if ((object)value != (object)this.m_EmployeesList) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_EmployeesList);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.LoginForm LoginForm {
                get {
                    this.m_LoginForm = Create__Instance__(this.m_LoginForm);
                    return this.m_LoginForm;
                }
                set {
                    if ((object)value != (object)this.m_LoginForm) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_LoginForm);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.MDIForm MDIForm {
                get {
                    this.m_MDIForm = Create__Instance__(this.m_MDIForm);
                    return this.m_MDIForm;
                }
                set {
                    if ((object)value != (object)this.m_MDIForm) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_MDIForm);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.ProductsList ProductsList {
                get {
                    this.m_ProductsList = Create__Instance__(this.m_ProductsList);
                    return this.m_ProductsList;
                }
                set {
                    if ((object)value != (object)this.m_ProductsList) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_ProductsList);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.SalesOrder SalesOrder {
                get {
                    this.m_SalesOrder = Create__Instance__(this.m_SalesOrder);
                    return this.m_SalesOrder;
                }
                set {
                    if ((object)value != (object)this.m_SalesOrder) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_SalesOrder);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.SalesOrdersList SalesOrdersList {
                get {
                    this.m_SalesOrdersList = Create__Instance__(this.m_SalesOrdersList);
                    return this.m_SalesOrdersList;
                }
                set {
                    if ((object)value != (object)this.m_SalesOrdersList) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_SalesOrdersList);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.SelectRoleForm SelectRoleForm {
                get {
                    this.m_SelectRoleForm = Create__Instance__(this.m_SelectRoleForm);
                    return this.m_SelectRoleForm;
                }
                set {
                    if ((object)value != (object)this.m_SelectRoleForm) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_SelectRoleForm);
                    }
                }
            }
            
            public Talmerex.VisualGuard.NorthwindSample.UserList UserList {
                get {
                    this.m_UserList = Create__Instance__(this.m_UserList);
                    return this.m_UserList;
                }
                set {
                    if ((object)value != (object)this.m_UserList) {
                        if ((object)value != null) {
                            throw new global::System.ArgumentException("Property can only be set to Nothing");
                        }
                        this.Dispose__Instance__(ref this.m_UserList);
                    }
                }
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices {
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override bool Equals(object o) {
                return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            internal new global::System.Type GetType() {
                return typeof(global::Talmerex.VisualGuard.NorthwindSample.My.MyProject.MyWebServices);
            }
            
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerHidden()]
            public override string ToString() {
                return base.ToString();
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private static T Create__Instance__<T>(T instance) where T : new() {
                if ((object)instance == null) {
                    return new T();
                }
                else {
                    return instance;
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public MyWebServices() {
            }
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        internal sealed class ThreadSafeObjectProvider<T>
            where T : new()
        {
            [global::System.ThreadStatic()]
            private static T m_ThreadStaticValue;
            
            internal T GetInstance
            {
                [global::System.Diagnostics.DebuggerHidden()]
                get
                {
                    if ((object)m_ThreadStaticValue == null)
                    {
                        m_ThreadStaticValue = new T();
                    }
                    return m_ThreadStaticValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerHidden()]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
            {
            }
        }
    }
}

#pragma warning restore 1591
