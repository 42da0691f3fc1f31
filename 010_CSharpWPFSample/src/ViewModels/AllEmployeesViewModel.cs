/*
 * Drives the employee list window. Employees are loaded as read-only EmployeeViewModel items,
 * either all of them or only those for the permitted countries. Its commands open modal
 * EmployeeView dialogs or delete the selected employee. LoadEmployees refills one shared
 * ObservableCollection, and every read of EmployeesList calls it again. Both add and edit reload
 * the list and clear the selection through empViewModel_EmployeeAdded when the child view model
 * raises its event.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.Views;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Permission;
using Sample.Common.DataManager;

namespace CSharpWPFSample.ViewModels
{
    public class AllEmployeesViewModel : ViewModelBase
    {
        private static AllEmployeesViewModel instance;
        
        private EmployeeViewModel selectedEmployeeviewModel;

        /// <summary>
        /// Country filter for LoadFilteredEmployees; LoadEmployees replaces it when the principal
        /// holds the country permission.
        /// </summary>
        public string[] RecordsToFilterForCountries { get; set; }

        /// <summary>
        /// Last employee dialog opened by add, edit or detail.
        /// </summary>
        public EmployeeView FrmEmployeeView
        {
            get;
            private set;
        }

        public AllEmployeesViewModel()
        {
            try
            {
                using (new WaitCursor())
                {
                    // Called directly instead of through the EmployeesList setter, so no change
                    // notification is raised here. The flags are still false at this point, so
                    // this load takes the permission path.
                    LoadEmployees();
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Created lazily on first read; later reads return the same object.
        /// </summary>
        public static AllEmployeesViewModel Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new AllEmployeesViewModel();
                }
                return instance;
            }
        }

        private ObservableCollection<EmployeeViewModel> lstEmployeeViewModels = null;
        public ObservableCollection<EmployeeViewModel> EmployeesList
        {
            get 
            {
                // Each read reloads and refills the same collection, so binding to this property
                // causes a data load per read.
                lstEmployeeViewModels = LoadEmployees();

                return lstEmployeeViewModels; 
            }
            // Used by the event handler and by delete to raise the EmployeesList change
            // notification after a reload.
            private set
            {
                lstEmployeeViewModels = value;

                OnPropertyChanged("EmployeesList");
            }
        }

        public EmployeeViewModel SelectedEmployeeViewModel
        {
            get { return selectedEmployeeviewModel; }
            set
            {
                selectedEmployeeviewModel = value;

                OnPropertyChanged("SelectedEmployeeViewModel");
            }
        }

        /// <summary>
        /// All four flags default to false, which keeps add, edit, delete and detail disabled until
        /// outside code sets them.
        /// </summary>
        public bool CanAddEmployee { get; set; }
        public bool CanDeleteEmployee { get; set; }
        public bool CanEditEmployeeDetail { get; set; }
        public bool CanViewEmployeeDetail { get; set; }

        public bool AllowedToReadAllEmployees { get; set; }

        #region Command Attributes and Properties

        private ICommand editCommand = null;
        public ICommand EditCommand
        {
            get
            {
                // Each command is created on first access and reused; its predicate pairs the
                // selection check with the matching permission flag.
                if(editCommand == null)
                    editCommand = new RelayCommand(
                        p => EditEmployee(),
                        p => IsAnyEmployeeSelected() && CanEditEmployeeDetail);
                return editCommand;
            }
        }

        private ICommand deleteCommand = null;
        public ICommand DeleteCommand
        {
            get
            {
                if(deleteCommand == null)
                    deleteCommand = new RelayCommand(
                        p => DeleteEmployee(),
                        p => IsAnyEmployeeSelected() && CanDeleteEmployee);
                return deleteCommand;
            }
        }

        private ICommand addCommand = null;
        public ICommand AddCommand
        {
            get
            {
                if(addCommand == null)
                    addCommand = new RelayCommand(
                        p => AddEmployee(),
                        p => CanAddEmployee);
                return addCommand;
            }
        }

        private ICommand detailCommand = null;
        public ICommand DetailCommand
        {
            get
            {
                if(detailCommand == null)
                    detailCommand = new RelayCommand(
                        p => DetailEmployee(),
                        p => IsAnyEmployeeSelected() && CanViewEmployeeDetail);
                return detailCommand;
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
            MainWindowViewModel.Instance.FrmEmployeeList.Close();
        }

        /// <summary>
        /// Clears the shared collection and repopulates it: with every employee when
        /// AllowedToReadAllEmployees is true, otherwise with employees filtered by country. When no
        /// filter values are available, the collection comes back empty.
        /// </summary>
        private ObservableCollection<EmployeeViewModel> LoadEmployees()
        {
            if (lstEmployeeViewModels == null)
            {
                lstEmployeeViewModels = new ObservableCollection<EmployeeViewModel>();
            }

            lstEmployeeViewModels.Clear();

            List<Employee> lstEmployees = new List<Employee>();
            if (AllowedToReadAllEmployees)
                lstEmployees = EmployeeManagement.LoadAllEmployees();
            else 
            {
                using (new WaitCursor())
                {
                    Guid countryReadPermissionGuid = new Guid("813385ba-3ece-4ce3-b348-070c02e9e9e8");
                    // Without the permission, the existing RecordsToFilterForCountries is used if
                    // it has entries; otherwise nothing is loaded.
                    if (!VGSecurityManager.Principal.HasPermission(countryReadPermissionGuid))
                    {
                        if ((RecordsToFilterForCountries != null) && (RecordsToFilterForCountries.Length > 0))
                            lstEmployees = EmployeeManagement.LoadFilteredEmployees(RecordsToFilterForCountries);
                    }
                    else
                    {
                        VGIPermission permission = VGSecurityManager.Principal.GetPermission(countryReadPermissionGuid);

                        VGIPermissionAttribute attributeCountry = permission.Attributes.GetAttributeByName("Country");

                        // With the permission, the filter becomes the single Country attribute
                        // value, discarding any earlier values: Italy gives [Italy].
                        RecordsToFilterForCountries = new string[] { Convert.ToString(attributeCountry.Value) };

                        if ((RecordsToFilterForCountries != null) && (RecordsToFilterForCountries.Length > 0))
                            lstEmployees = EmployeeManagement.LoadFilteredEmployees(RecordsToFilterForCountries);
                    }
                }
            }

            // Every employee is wrapped in Readonly mode; edits go through a separate view model
            // built by EditEmployee.
            foreach (Employee emp in lstEmployees)
            {
                EmployeeViewModel empViewModel = new EmployeeViewModel(emp, 
                                                                      CSharpWPFSample.Common.Mode.Readonly);
                lstEmployeeViewModels.Add(empViewModel);
            }
            return lstEmployeeViewModels;
        }  

        /// <summary>
        /// Opens an add dialog. EmployeeAdded is subscribed first, so the list reloads when the
        /// child reports the new employee. The wait cursor ends before the modal dialog shows.
        /// </summary>
        private void AddEmployee()
        {
            using (new WaitCursor())
            {
                EmployeeViewModel empViewModel = new EmployeeViewModel(null, CSharpWPFSample.Common.Mode.Add);
                empViewModel.EmployeeAdded += new EventHandler<EntityEventArgs<Employee>>(empViewModel_EmployeeAdded);

                FrmEmployeeView = new EmployeeView(empViewModel);
            }
            FrmEmployeeView.ShowDialog();
        }


        /// <summary>
        /// Reloads through the setter and clears the selection, so the selection-based predicates
        /// return false until a new row is chosen.
        /// </summary>
        private void empViewModel_EmployeeAdded(object sender, EntityEventArgs<Employee> e)
        {
            EmployeesList = this.LoadEmployees();

            this.SelectedEmployeeViewModel = null;
        }

        /// <summary>
        /// Reads the selection without a null check; the command that calls it is enabled only when
        /// IsAnyEmployeeSelected is true.
        /// </summary>
        private void DetailEmployee()
        {
            using (new WaitCursor())
            {
                EmployeeViewModel empViewModel = new EmployeeViewModel(SelectedEmployeeViewModel.SelectedEmployee,
                                                                                                  CSharpWPFSample.Common.Mode.Readonly);
                FrmEmployeeView = new EmployeeView(empViewModel);
            }

            FrmEmployeeView.ShowDialog();
        }

        private void DeleteEmployee()
        {
            // The confirmation appears before the wait cursor starts; the cursor covers only the
            // removal and the reload.
            MessageBoxResult result = MessageBox.Show("Are you sure want to delete?", "Delete Employee",
                                                                                    MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                using (new WaitCursor())
                {
                    if (this.SelectedEmployeeViewModel != null)
                    {
                        EmployeeManagement.RemoveEmployee(this.SelectedEmployeeViewModel.SelectedEmployee);
                        EmployeesList = LoadEmployees();
                    }
                }
            }
        }

        private void EditEmployee()
        {
            using (new WaitCursor())
            {
                EmployeeViewModel empViewModel = new EmployeeViewModel(SelectedEmployeeViewModel.SelectedEmployee,
                                                                    CSharpWPFSample.Common.Mode.Edit);
                // EmployeeUpdated goes to the same handler as additions, because both cases end in
                // the same reload and selection reset.
                empViewModel.EmployeeUpdated += new EventHandler<EntityEventArgs<Employee>>(empViewModel_EmployeeAdded);
                FrmEmployeeView = new EmployeeView(empViewModel);
            }

            FrmEmployeeView.ShowDialog();
        }

        /// <summary>
        /// False when the view model is null or holds no employee; true only when both are set.
        /// </summary>
        private bool IsAnyEmployeeSelected()
        {
            bool bIsAnyEmployeeSelected = false;

            if (this.SelectedEmployeeViewModel != null)
            {
                if (this.SelectedEmployeeViewModel.SelectedEmployee != null)
                    bIsAnyEmployeeSelected = true;
                else
                    bIsAnyEmployeeSelected = false;
            }
            return bIsAnyEmployeeSelected;
        }
    }
}
