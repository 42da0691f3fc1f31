/*
 * Drives the customer list window. It loads customers as read-only CustomerViewModel items, either
 * all of them or only those matching country filters taken from VisualGuard permissions. It
 * exposes add, edit, delete, detail and close commands, whose enablement combines the current
 * selection with the Can* flags. Add, edit and detail each open a modal CustomerView; add and edit
 * subscribe to the child view model's events so the list is reloaded and the selection cleared
 * when it reports a change. All loading goes through LoadAllCustomersViewModel, which refills one
 * shared ObservableCollection instead of creating new ones.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.Views;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Permission;
using Sample.Common.DataManager;

namespace CSharpWPFSample.ViewModels
{
    public class AllCustomersViewModel : ViewModelBase
    {
        /// <summary>
        /// Backing field for the lazily created shared instance returned by Instance.
        /// </summary>
        private static AllCustomersViewModel instance;

        private ObservableCollection<CustomerViewModel> customerList;
        private CustomerViewModel selectedCustomerViewModel;

        /// <summary>
        /// Holds the most recently opened customer dialog; each add, edit or detail call replaces
        /// it.
        /// </summary>
        private CustomerView _frmCustomer;

        /// <summary>
        /// Country values passed to LoadFilteredCustomers; set from outside, or overwritten by
        /// LoadAllCustomersViewModel with the country from the permission attribute.
        /// </summary>
        public string[] RecordsToFilterForCountries { get; set; }

        bool _isColumnFax_Visible = false;
        bool _isColumnPhone_Visible = false;

        public AllCustomersViewModel()
        {
            try
            {
                using (new WaitCursor())
                {
                    // At this point AllowedToReadAllCustomers still has its default false, so this
                    // first load goes through the permission-based filtering path.
                    CustomerList = this.LoadAllCustomersViewModel();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Plain flags with no change notification; they take effect only when GenerateGridView is
        /// next called.
        /// </summary>
        public bool IsColumnFax_Visible
        {
            get { return _isColumnFax_Visible; }
            set { _isColumnFax_Visible = value; }
        }
        public bool IsColumnPhone_Visible
        {
            get { return _isColumnPhone_Visible; }
            set { _isColumnPhone_Visible = value; }
        }

        /// <summary>
        /// Builds the list view's columns from a header-to-binding-path map: each key becomes the
        /// column header and its value the DisplayMemberBinding path, e.g. header "Postal Code" is
        /// bound to PostalCode. Phone and Fax are added only when their flags are true, so with
        /// both false the grid has nine columns.
        /// </summary>
        internal GridView GenerateGridView()
        {
            GridView gv = new GridView();
            Dictionary<string, string> Columns = new Dictionary<string, string>();
            Columns.Add("Id", "CustomerId");
            Columns.Add("Country", "Country");
            Columns.Add("Company", "CompanyName");
            Columns.Add("Name", "CustomerName");
            Columns.Add("Title", "Title");
            Columns.Add("Address", "Address");
            Columns.Add("City", "City");
            Columns.Add("Region", "Region");
            Columns.Add("Postal Code", "PostalCode");
            if (IsColumnPhone_Visible)
                Columns.Add("Phone", "Phone");
            if (IsColumnFax_Visible)
                Columns.Add("Fax", "Fax");

            foreach (var col in Columns.Keys)
            {
                GridViewColumn Gvc = new GridViewColumn();
                Gvc.Header = col;
                Gvc.DisplayMemberBinding = new Binding(Columns[col]);
                gv.Columns.Add(Gvc);
            }
            return gv;
        }

        /// <summary>
        /// Created on first read and reused afterwards; creating it runs the constructor and
        /// therefore a full load.
        /// </summary>
        public static AllCustomersViewModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AllCustomersViewModel();
                }
                return instance;
            }
        }

        public ObservableCollection<CustomerViewModel> CustomerList
        {
            get 
            {
                // Every read reloads from CustomerManagement and refills the shared collection, so
                // a binding that reads this property causes a load each time; the object returned
                // is the same collection on every read.
                customerList = LoadAllCustomersViewModel();

                return customerList; 
            }
            // Private, so only the reload paths in this class replace the list; assigning raises
            // the CustomerList change notification.
            private set
            {
                customerList = value;
                OnPropertyChanged("CustomerList");
            }
        }

        public CustomerViewModel SelectedCustomerViewModel
        {
            get { return selectedCustomerViewModel; }
            set 
            {
                selectedCustomerViewModel = value;
                OnPropertyChanged("SelectedCustomerViewModel");
            }
        }

        public CustomerView frmCustomer
        {
            get { return _frmCustomer; }
            private set
            {
                _frmCustomer = value;
            }
        }

        /// <summary>
        /// Permission flags read by the commands' canExecute predicates; they start false, so add,
        /// delete, edit and detail stay disabled until outside code sets them.
        /// </summary>
        public bool CanAddCustomer { get; set; }
        public bool CanDeleteCustomer { get; set; }
        public bool CanEditCustomerDetail { get; set; }
        public bool CanViewCustomerDetail { get; set; }

        /// <summary>
        /// When true, loading skips the permission check and reads every customer.
        /// </summary>
        public bool AllowedToReadAllCustomers { get; set; }

        #region Command Attributes and Properties

        private ICommand editCustomerCommand = null;
        public ICommand EditCustomerCommand
        {
            get
            {
                if (editCustomerCommand == null)
                {
                    // Edit is enabled only when a customer is selected and CanEditCustomerDetail
                    // is set; delete and detail below follow the same pattern with their own
                    // flags.
                    editCustomerCommand = new RelayCommand(
                        p => EditCustomer(),
                        p => IsAnyCustomerSelected() && CanEditCustomerDetail);
                }
                return editCustomerCommand;
            }
        }

        private ICommand deleteCustomerCommand = null;
        public ICommand DeleteCustomerCommand
        {
            get
            {
                if (deleteCustomerCommand == null)
                {
                    deleteCustomerCommand = new RelayCommand(
                        p => DeleteCustomer(),
                        p => IsAnyCustomerSelected() && CanDeleteCustomer);
                }
                return deleteCustomerCommand;
            }
        }

        private ICommand addCustomerCommand = null;
        public ICommand AddCustomerCommand
        {
            get
            {
                if (addCustomerCommand == null)
                {
                    addCustomerCommand = new RelayCommand(
                       p => AddNewCustomer(),
                       p => CanAddCustomer);
                }
                return addCustomerCommand;
            }
        }

        private ICommand detailCustomerCommand = null;
        public ICommand DetailCustomerCommand
        {
            get
            {
                if (detailCustomerCommand == null)
                {
                    detailCustomerCommand = new RelayCommand(
                    p => DetailCustomer(),
                    p => IsAnyCustomerSelected() && CanViewCustomerDetail);
                }
                return detailCustomerCommand;
            }
        }

        private ICommand closecommand = null;
        public ICommand CloseCommand
        {
            get
            {
                if (closecommand == null)
                {
                    closecommand = new RelayCommand(
                        p => Close(),
                        null);
                }
                return closecommand;
            }
        }
        #endregion
        private void Close()
        {
            MainWindowViewModel.Instance.FrmCustomerList.Close();
        }
        /// <summary>
        /// Opens the selected customer in a read-only dialog. The view and its view model are built
        /// under the wait cursor, which is disposed before ShowDialog, so the cursor is restored
        /// while the modal dialog blocks.
        /// </summary>
        private void DetailCustomer()
        {
            using (new WaitCursor())
            {
                CustomerViewModel customerViewModel = new CustomerViewModel(SelectedCustomerViewModel.SelectedCustomer, CSharpWPFSample.Common.Mode.Readonly);
                frmCustomer = new CustomerView(customerViewModel);
            }
            frmCustomer.ShowDialog();
        }

        /// <summary>
        /// True only when both the selected view model and its SelectedCustomer are non-null.
        /// </summary>
        private bool IsAnyCustomerSelected()
        {
            bool bIsAnyCustomerSelected = false;

            if (this.SelectedCustomerViewModel != null)
            {
                if (this.SelectedCustomerViewModel.SelectedCustomer != null)
                {
                    return true;
                }
                else return bIsAnyCustomerSelected;
            }
            else return bIsAnyCustomerSelected;
        }
        
        /// <summary>
        /// Single collection reused by every load; LoadAllCustomersViewModel clears and refills it
        /// in place.
        /// </summary>
        private ObservableCollection<CustomerViewModel> lstCustViewModels = null;
        private void AddNewCustomer()
        {
            using (new WaitCursor())
            {
                // Passes no customer and Mode.Add. CustomerAdded is subscribed before the dialog
                // opens, so the handler can reload the list when the child raises the event.
                CustomerViewModel custViewModel = new CustomerViewModel(null, CSharpWPFSample.Common.Mode.Add);
                custViewModel.CustomerAdded += new EventHandler<EntityEventArgs<Customer>>(customerViewModel_CustomerAdded);

                frmCustomer = new CustomerView(custViewModel);
            }
            
            frmCustomer.ShowDialog();

        }

        private void DeleteCustomer()
        {
            using (new WaitCursor())
            {
                // The confirmation box is shown inside the wait-cursor block, and only a Yes
                // answer removes the customer.
                MessageBoxResult result = MessageBox.Show("Are you sure want to delete?", "Delete Customer",
                                                                                        MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    if (this.SelectedCustomerViewModel != null)
                    {
                        CustomerManagement.RemoveCustomer(this.SelectedCustomerViewModel.SelectedCustomer);
                        // Reloading through the setter raises the change notification, so the
                        // removed row disappears from the bound list.
                        CustomerList = LoadAllCustomersViewModel();
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when no customer view model is selected; otherwise it opens an edit dialog
        /// whose CustomerUpdated event triggers a reload.
        /// </summary>
        private void EditCustomer()
        {
            if (this.SelectedCustomerViewModel != null)
            {
                using (new WaitCursor())
                {
                    CustomerViewModel custViewModel = new CustomerViewModel(SelectedCustomerViewModel.SelectedCustomer,
                                                                            CSharpWPFSample.Common.Mode.Edit);
                    custViewModel.CustomerUpdated += new EventHandler<EntityEventArgs<Customer>>(customerViewModel_CustomerUpdated);
                    frmCustomer = new CustomerView(custViewModel);
                }

                frmCustomer.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the shared collection first, then fills it from one of three sources. It loads
        /// all customers when AllowedToReadAllCustomers is true; otherwise it runs a
        /// country-filtered query chosen by whether the principal holds the permission with the
        /// GUID below. With no filter values the local list stays empty, so the result is an empty
        /// collection.
        /// </summary>
        private ObservableCollection<CustomerViewModel> LoadAllCustomersViewModel()
        {
            if (lstCustViewModels == null)
                lstCustViewModels = new ObservableCollection<CustomerViewModel>();
            
            lstCustViewModels.Clear();

            List<Customer> lstCustomers = new List<Customer>();
            
            if(AllowedToReadAllCustomers)
            {
                lstCustomers = CustomerManagement.LoadAllCustomers();
            }
            else
            {
                using (new WaitCursor())
                {
                    Guid countryReadPermissionGuid = new Guid("813385ba-3ece-4ce3-b348-070c02e9e9e8");
                    // Without the permission, the filter falls back to whatever
                    // RecordsToFilterForCountries already holds; when that is null or empty, no
                    // customers are loaded.
                    if (!VGSecurityManager.Principal.HasPermission(countryReadPermissionGuid))
                    {
                        if ((RecordsToFilterForCountries != null) && (RecordsToFilterForCountries.Length > 0))
                            lstCustomers = CustomerManagement.LoadFilteredCustomers(RecordsToFilterForCountries);
                    }
                    else
                    {
                        VGIPermission permission = VGSecurityManager.Principal.GetPermission(countryReadPermissionGuid);

                        // With the permission, its Country attribute supplies the filter,
                        // replacing any earlier values: an attribute value of Spain yields the
                        // single-element array [Spain].
                        VGIPermissionAttribute attributeCountry = permission.Attributes.GetAttributeByName("Country");

                        RecordsToFilterForCountries = new string[] { Convert.ToString(attributeCountry.Value) };

                        if ((RecordsToFilterForCountries != null) && (RecordsToFilterForCountries.Length > 0))
                            lstCustomers = CustomerManagement.LoadFilteredCustomers(RecordsToFilterForCountries);
                    }
                }
            }
            // Every loaded customer is wrapped in Readonly mode; editing uses a separate view
            // model that EditCustomer creates.
            foreach (Customer cust in lstCustomers)
            {
                CustomerViewModel custViewModel = new CustomerViewModel(cust, CSharpWPFSample.Common.Mode.Readonly);
                lstCustViewModels.Add(custViewModel);
            }

            return lstCustViewModels;
        }

        /// <summary>
        /// Reloads after the child dialog reports an add and clears the selection, so the edit,
        /// delete and detail predicates return false until a row is chosen again.
        /// </summary>
        void customerViewModel_CustomerAdded(object sender, EntityEventArgs<Customer> e)
        {
            CustomerList = this.LoadAllCustomersViewModel();
            this.SelectedCustomerViewModel = null;
        }

        /// <summary>
        /// Same reload and selection reset after the child dialog reports an edit.
        /// </summary>
        void customerViewModel_CustomerUpdated(object sender, EntityEventArgs<Customer> e)
        {
            CustomerList = this.LoadAllCustomersViewModel();
            this.SelectedCustomerViewModel = null;
        }
    }
}
