/*
 * Backs the form used to add, edit or view one employee. The constructor fixes the mode, and both
 * commands branch on it. Every field property reads and writes straight through to the wrapped
 * Employee and raises a change notice under its own name. In Edit mode the constructor wraps that
 * same employee in a caretaker and calls BeginEdit; Save later calls EndEdit, and Cancel calls
 * CancelEdit and takes back the caretaker's Target. Saving goes through EmployeeManagement and
 * raises EmployeeAdded or EmployeeUpdated with the saved instance. Both commands then close the
 * form held by the shared AllEmployeesViewModel.
 */
using System;
using Sample.Common.DataManager;
using System.ComponentModel;
using System.Windows.Input;
using CSharpWPFSample.Common;
using System.Windows;
using CSharpWPFSample.RepositoryManagement;

namespace CSharpWPFSample.ViewModels
{
    public class EmployeeViewModel : ViewModelBase
    {
        /// <summary>
        /// Private members to store the operation attributes
        /// </summary>
        private Mode OperationMode;
        /// <summary>
        /// Both command fields start null and are filled on the first read of their property, so
        /// each view model hands out one command object per command.
        /// </summary>
        private ICommand saveCommand;
        private ICommand cancelCommand;
        /// <summary>
        /// Backing field for SelectedEmployee. In Add mode it holds a new blank Employee; in the
        /// other modes it holds the caller's instance itself, so edits made through the properties
        /// change that object directly.
        /// </summary>
        private Employee selectedEmployee;

        #region Events

        // Event triggered after an Employee has been added
             public event EventHandler<EntityEventArgs<Employee>> EmployeeAdded;

        // Event triggered after an Employee has been updated
             public event EventHandler<EntityEventArgs<Employee>> EmployeeUpdated;

        #endregion Events

        //store the Beforeupdated employee in a caretaker
        private Caretaker<Employee> BeforeUpdateEmployee = null;
        /// <summary>
        /// Mode.Add ignores the employee argument, while Mode.Edit and every other mode use it as
        /// given. Any exception is shown in an error box and not rethrown, so the object is still
        /// constructed.
        /// </summary>
        public EmployeeViewModel(Employee employee, Mode mode)
        {
            try
            {
                OperationMode = mode;
                // Reset first so that only the final else branch, meaning any mode other than Add
                // or Edit, turns read-only on, which in turn disables SaveCommand.
                IsReadOnlyMode = false;
                // We are adding a new Employee
                if (OperationMode == Mode.Add)
                {
                    selectedEmployee = new Employee();
                }
                //We are editing the selected Employee
                else if (OperationMode == Mode.Edit)
                {
                    selectedEmployee = employee;
                    // The caretaker and BeginEdit are set up only in Edit mode and
                    // BeforeUpdateEmployee stays null otherwise, which is why SaveEmployee and
                    // CancelEmployee touch it only inside their Edit branches.
                    BeforeUpdateEmployee = new Caretaker<Employee>(employee);
                    BeforeUpdateEmployee.BeginEdit();
                    
                }
                // We are in readonly mode
                else
                {
                    selectedEmployee = employee;
                    IsReadOnlyMode = true;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);

            }
        }

        /// <summary>
        /// Property that returns the AllEmployee ViewModel that stores the Employee.
        /// </summary>
        private AllEmployeesViewModel Container
        {
            get
            {
                // Shared singleton that owns the employee form window; both commands close
                // FrmEmployeeView through it.
                return AllEmployeesViewModel.Instance;
            }
        }

        /// <summary>
        /// True only when the view model was built in a mode other than Add or Edit; the private
        /// setter is assigned only in the constructor, so the value is fixed after that.
        /// </summary>
        public bool IsReadOnlyMode
        {
            get;
            private set;
        }

        public Employee SelectedEmployee
        {
            get
            {
                return this.selectedEmployee;
            }
            // Private setter used by CancelEmployee to put the caretaker's Target back in place;
            // it raises no change notification of its own.
            private set
            {
                this.selectedEmployee = value;
            }
        }

        public string FirstName
        {
            get
            {
                return this.SelectedEmployee.FirstName;
            }
            set
            {
                SelectedEmployee.FirstName = value;
                // Each setter writes to the entity first and then raises the notice, so a binding
                // that re-reads the property sees the new value.
                OnPropertyChanged("FirstName");
            }
        }

        public string LastName
        {
            get
            {
                return this.SelectedEmployee.LastName;
            }
            set
            {
                SelectedEmployee.LastName = value;
                OnPropertyChanged("LastName");
            }
        }
        public string Title
        {
            get
            {
                return this.SelectedEmployee.Title;
            }
            set
            {
                SelectedEmployee.Title = value;
                OnPropertyChanged("Title");
            }
        }
        public string Address
        {
            get
            {
                return this.SelectedEmployee.Address;
            }
            set
            {
                SelectedEmployee.Address = value;
                OnPropertyChanged("Address");
            }
        }
        public string Notes
        {
            get
            {
                return this.SelectedEmployee.Notes;
            }
            set
            {
                SelectedEmployee.Notes = value;
                OnPropertyChanged("Notes");
            }
        }
        public string City
        {
            get
            {
                return this.SelectedEmployee.City;
            }
            set
            {
                SelectedEmployee.City = value;
                OnPropertyChanged("City");
            }
        }
        public string Country
        {
            get
            {
                return this.SelectedEmployee.Country;
            }
            set
            {
                SelectedEmployee.Country = value;
                OnPropertyChanged("Country");
            }
        }
        public string Region
        {
            get
            {
                return this.SelectedEmployee.EmployeeRegion;
            }
            set
            {
                // The view model name Region maps to the entity's EmployeeRegion, and the notice
                // uses Region, the name bindings see.
                SelectedEmployee.EmployeeRegion = value;
                OnPropertyChanged("Region");
            }
        }
        public string PostalCode
        {
            get
            {
                return this.SelectedEmployee.PostalCode;
            }
            set
            {
                SelectedEmployee.PostalCode = value;
                OnPropertyChanged("PostalCode");
            }
        }
        public string PhotoPath
        {
            get
            {
                return this.SelectedEmployee.PhotoPath;
            }
            set
            {
                SelectedEmployee.PhotoPath = value;
                OnPropertyChanged("PhotoPath");

            }
        }
        
        public string TitleOfCourtesy
        {
            get
            {
                return this.SelectedEmployee.TitleOfCourtesy;
            }
            set
            {
                SelectedEmployee.TitleOfCourtesy = value;
                OnPropertyChanged("TitleOfCourtesy");
            }
        }
        public string Extension
        {
            get
            {
                return this.SelectedEmployee.Extension;
            }
            set
            {
                SelectedEmployee.Extension = value;
                OnPropertyChanged("Extension");
            }
        }
        /// <summary>
        /// Nullable, so null stands for a date that has not been set.
        /// </summary>
        public Nullable<DateTime> BirthDate
        {
            get
            {
                return this.SelectedEmployee.BirthDate;
            }
            set
            {
                SelectedEmployee.BirthDate = value;
                OnPropertyChanged("BirthDate");
            }
        }
        public Nullable<DateTime> HireDate
        {
            get
            {
                return this.SelectedEmployee.HireDate;
            }
            set
            {
                SelectedEmployee.HireDate = value;
                OnPropertyChanged("HireDate");
            }
        }
        public string HomePhone
        {
            get
            {
                return this.SelectedEmployee.HomePhone;
            }
            set
            {
                SelectedEmployee.HomePhone = value;
                OnPropertyChanged("HomePhone");
            }
        }
       
        public int EmployeeID
        {
            get
            {
                return this.SelectedEmployee.EmployeeID;
            }
            set
            {
                SelectedEmployee.EmployeeID = value;
                OnPropertyChanged("EmployeeID");

            }
        }
        public Nullable<int> ReportsTo
        {
            get
            {
                return this.SelectedEmployee.ReportsTo;
            }
            set
            {
                SelectedEmployee.ReportsTo = value;
                OnPropertyChanged("ReportsTo");
            }
        }
        public Nullable<decimal> Salary
        {
            get
            {
                return this.SelectedEmployee.Salary;
            }
            set
            {
                SelectedEmployee.Salary = value;
                OnPropertyChanged("Salary");
            }
        }
        #region Command

        /// <summary>
        /// Returns the Save command
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    // CanExecute is !IsReadOnlyMode, so in read-only mode saving is disabled while
                    // Cancel stays available.
                    saveCommand = new RelayCommand(p => this.SaveEmployee(), p => !IsReadOnlyMode);
                }
                return this.saveCommand;
            }
        }

        /// <summary>
        /// Save the Employee.
        /// </summary>
        private void SaveEmployee()
        {
            // The WaitCursor object lives for the whole using block, which covers the persistence
            // call, any event handlers and the window close.
            using (new WaitCursor())
            {
                //Add The employee
                if (OperationMode == Mode.Add)
                {
                    // The repository call comes before the event, so handlers run only after
                    // AddEmployee has returned without throwing.
                    EmployeeManagement.AddEmployee(this.SelectedEmployee);
                    // The null check skips raising the event when no handler is subscribed.
                    if (EmployeeAdded != null)
                        EmployeeAdded(this, new EntityEventArgs<Employee>(this.SelectedEmployee));
                }
                //Edit the Employee
                else if (OperationMode == Mode.Edit)
                {
                    EmployeeManagement.UpdateEmployee(this.SelectedEmployee);
                    if (EmployeeUpdated != null)
                        EmployeeUpdated(this, new EntityEventArgs<Employee>(this.SelectedEmployee));

                    // Closes the caretaker edit begun in the constructor; it comes last in the
                    // Edit branch, after the update call and the event.
                    BeforeUpdateEmployee.EndEdit();
                }
                //Close the Create/Edit Employee screen
                Container.FrmEmployeeView.Close();
            }
        }
        /// <summary>
        /// Returns the cancel command
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    // No CanExecute predicate, so Cancel is always enabled, read-only mode
                    // included.
                    cancelCommand = new RelayCommand(p => this.CancelEmployee());
                }
                return this.cancelCommand;
            }
        }
        /// <summary>
        /// Cancel the Employee.
        /// </summary>
        private void CancelEmployee()
        {
            using (new WaitCursor())
            {
                // Add and read-only modes only close the form, so a new Employee created in Add
                // mode is never passed to EmployeeManagement.
                if (OperationMode == Mode.Edit)
                {
                    // CancelEdit is called before Target is read, so the employee taken back is
                    // whatever the caretaker holds once the edit begun in the constructor has been
                    // cancelled.
                    BeforeUpdateEmployee.CancelEdit();
                    this.SelectedEmployee = BeforeUpdateEmployee.Target;
                }
                //Close the Create/Edit Employee screen
                Container.FrmEmployeeView.Close();
            }
        }
        #endregion Command

    }
}
