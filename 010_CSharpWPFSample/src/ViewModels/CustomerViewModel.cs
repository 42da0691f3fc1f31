using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using Sample.Common.DataManager;
using System;
using System.Windows;
using System.Windows.Input;

namespace CSharpWPFSample.ViewModels
{
    /// <summary>
    /// Edits one customer in Add, Edit or Readonly mode. Edits are written straight into the
    /// Customer object, and in Edit mode a Caretaker snapshot allows them to be undone on cancel.
    /// </summary>
    public class CustomerViewModel : ViewModelBase, System.ComponentModel.IDataErrorInfo
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomerViewModel" /> class.
        /// </summary>
        /// <param name="customer">The customer.</param>
        /// <param name="operationMode">The operation mode.</param>
        public CustomerViewModel(Customer customer,Mode operationMode)
        {
            try
            {
                OperationMode = operationMode;

                SelectedCustomer = customer;

                IsReadOnlyMode = false;

                if (OperationMode == Mode.Readonly)
                { IsReadOnlyMode = true; }
                else if (operationMode == Mode.Edit)
                {
                    // The snapshot is taken before any binding can change the customer;
                    // CancelCustomer and SaveCustomer rely on it being non-null in Edit mode.
                    BeforeUpdateCustomer = new Caretaker<Customer>(SelectedCustomer);
                    BeforeUpdateCustomer.BeginEdit();
                }


            }
            catch (Exception ex)
            {
                //Change - Catch the Exception and display the Message Box.

                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Hand);
            }

        }
        #endregion // Constructor

        /// <summary>Gets a value indicating whether this instance is read only mode.</summary>
        /// <value>
        ///   <c>true</c> if this instance is read only mode; otherwise, <c>false</c>.</value>
        public bool IsReadOnlyMode { get; set; }

        #region Events
        /// <summary>
        /// Occurs when [customer added].
        /// </summary>
        public event EventHandler<EntityEventArgs<Customer>> CustomerAdded;

        /// <summary>
        /// Occurs when [customer updated].
        /// </summary>
        public event EventHandler<EntityEventArgs<Customer>> CustomerUpdated;
        #endregion // Events

        #region Fields
        /// <summary>
        /// The operation mode
        /// </summary>
        Mode OperationMode;

        /// <summary>
        /// The selected customer
        /// </summary>
        Customer selectedCustomer;

        /// <summary>
        /// The before update customer
        /// </summary>
        Caretaker<Customer> BeforeUpdateCustomer = null;
        #endregion // Fields

        #region Bindable Properties

        /// <summary>
        /// Gets the selected customer.
        /// </summary>
        /// <value>The selected customer.</value>
        public Customer SelectedCustomer
        {
            get
            {
                // In Add mode a customer is created on first read when none was passed in. In
                // other modes a null customer makes every bound property below throw.
                if (OperationMode == Mode.Add && selectedCustomer == null)
                { selectedCustomer = new Customer(); }

                return selectedCustomer;
            }
            private set
            {
                selectedCustomer = value;
            }
        }

        /// <summary>
        /// Gets the customer id.
        /// </summary>
        /// <value>The customer id.</value>
        public string CustomerId
        {
            get
            {
                return SelectedCustomer.CustomerID;
            }
            set
            {
                SelectedCustomer.CustomerID = value;

                OnPropertyChanged("CustomerId");
            }
        }

        /// <summary>
        /// Gets the name of the customer.
        /// </summary>
        /// <value>The name of the customer.</value>
        public string CustomerName
        {
            get
            {
                return SelectedCustomer.ContactName;
            }
            set
            {
                SelectedCustomer.ContactName = value;

                OnPropertyChanged("CustomerName");
            }
        }

        /// <summary>
        /// Gets the name of the company.
        /// </summary>
        /// <value>The name of the company.</value>
        public string CompanyName
        {
            get
            {
                return SelectedCustomer.CompanyName;
            }
            set
            {
                SelectedCustomer.CompanyName = value;

                OnPropertyChanged("CompanyName");
            }
        }

        /// <summary>
        /// Gets the title.
        /// </summary>
        /// <value>The title.</value>
        public string Title
        {
            get
            {
                return SelectedCustomer.ContactTitle;
            }
            set
            {
                SelectedCustomer.ContactTitle = value;

                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>The address.</value>
        public string Address
        {
            get
            {
                return SelectedCustomer.Address;
            }
            set
            {
                SelectedCustomer.Address = value;

                OnPropertyChanged("Address");
            }
        }

        /// <summary>
        /// Gets the region.
        /// </summary>
        /// <value>The region.</value>
        public string Region
        {
            get
            {
                return SelectedCustomer.CustomerRegion;
            }
            set
            {
                SelectedCustomer.CustomerRegion = value;

                OnPropertyChanged("Region");
            }
        }

        /// <summary>
        /// Gets the country.
        /// </summary>
        /// <value>The country.</value>
        public string Country
        {
            get
            {
                return SelectedCustomer.Country;
            }
            set
            {
                SelectedCustomer.Country = value;

                OnPropertyChanged("Country");
            }
        }

        /// <summary>
        /// Gets the fax.
        /// </summary>
        /// <value>The fax.</value>
        public string Fax
        {
            get
            {
                return SelectedCustomer.Fax;
            }
            set
            {
                SelectedCustomer.Fax = value;

                OnPropertyChanged("Fax");
            }
        }

        /// <summary>
        /// Gets the city.
        /// </summary>
        /// <value>The city.</value>
        public string City
        {
            get
            {
                return SelectedCustomer.City;
            }
            set
            {
                SelectedCustomer.City = value;

                OnPropertyChanged("City");
            }
        }

        /// <summary>
        /// Gets the postal code.
        /// </summary>
        /// <value>The postal code.</value>
        public string PostalCode
        {
            get
            {
                return SelectedCustomer.PostalCode;
            }
            set
            {
                SelectedCustomer.PostalCode = value;

                OnPropertyChanged("PostalCode");
            }
        }

        /// <summary>
        /// Gets the phone.
        /// </summary>
        /// <value>The phone.</value>
        public string Phone
        {
            get
            {
                return SelectedCustomer.Phone;
            }
            set
            {
                SelectedCustomer.Phone = value;

                OnPropertyChanged("Phone");
            }
        }

        /// <summary>
        /// Gets the container.
        /// </summary>
        /// <value>The container.</value>
        public AllCustomersViewModel Container
        {
            get
            {
                return AllCustomersViewModel.Instance;
            }
        }
        #endregion // Bindable Properties

        #region Commands
        ICommand saveCustomerCommand;
        ICommand cancelCustomerCommand;
        /// <summary>
        /// Gets the save customer command.
        /// </summary>
        /// <value>The save customer command.</value>
        public ICommand SaveCustomerCommand
        {
            get
            {
                if (saveCustomerCommand == null)
                {
                    // Readonly mode disables saving. Add and Edit both allow it, and validation
                    // errors do not block the command.
                    saveCustomerCommand = new RelayCommand(p => SaveCustomer(), p => !IsReadOnlyMode);
                }
                return saveCustomerCommand;
            }
        }
        /// <summary>
        /// Gets the cancel customer command.
        /// </summary>
        /// <value>The cancel customer command.</value>
        public ICommand CancelCustomerCommand
        {
            get
            {
                if (cancelCustomerCommand == null)
                {
                    cancelCustomerCommand = new RelayCommand(p => CancelCustomer());
                }
                return cancelCustomerCommand;
            }
        }
        #endregion // Commands

        #region Methods
        /// <summary>
        /// Saves the customer.
        /// </summary>
        void SaveCustomer()
        {
            using (new WaitCursor())
            {
                if (OperationMode == Mode.Edit)
                {
                    CustomerManagement.UpdateCustomer(SelectedCustomer);

                    // Listeners are told about the change before EndEdit commits the snapshot.
                    if (CustomerUpdated != null)
                    { CustomerUpdated(this, new EntityEventArgs<Customer>(SelectedCustomer)); }

                    BeforeUpdateCustomer.EndEdit();
                }
                else if (OperationMode == Mode.Add)
                {
                    CustomerManagement.AddCustomer(SelectedCustomer);
                    if (CustomerAdded != null)
                    { CustomerAdded(this, new EntityEventArgs<Customer>(SelectedCustomer)); }
                }
                // Assumes AllCustomersViewModel.Instance.frmCustomer is the window currently
                // showing this view model.
                Container.frmCustomer.Close();
            }
        }
        /// <summary>
        /// Cancels the customer.
        /// </summary>
        void CancelCustomer()
        {
            using (new WaitCursor())
            {
                if (OperationMode == Mode.Edit)
                {
                    // CancelEdit restores the saved values, and Target is assigned back so the
                    // view model points at the restored object.
                    BeforeUpdateCustomer.CancelEdit();
                    SelectedCustomer = BeforeUpdateCustomer.Target;
                }
                Container.frmCustomer.Close();
            }
        }
        #endregion  // Methods

        #region IDataErrorInfo Members

        /// <summary>
        /// Gets an error message indicating what is wrong with this object.
        /// </summary>
        /// <returns>An error message indicating what is wrong with this object. The default is an empty string ("").</returns>
        public string Error { get { return null; } }

        /// <summary>
        /// Gets the error message for the property with the given name.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>The error message for the property. The default is an empty string ("").</returns>
        public string this[string columnName]
        {
            get
            {
                string result = string.Empty;

                // Only the customer name is validated; every other column reports no error.
                if (columnName == "CustomerName") { result = ValidateCustomerName(); }

                return result;
            }
        }

        private string ValidateCustomerName()
        {
            if (string.IsNullOrEmpty(CustomerName)) { return "Customer Name is required"; }
            else return string.Empty;
        }

        #endregion // IDataErrorInfo Members
    }
}
