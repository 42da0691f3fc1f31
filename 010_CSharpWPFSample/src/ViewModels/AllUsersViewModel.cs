/*
 * Keeps an observable list of user wrappers loaded through UserManagement and offers add, edit,
 * delete, detail and close commands over it. Each command's canExecute asks
 * VGSecurityManager.Principal for a permission path. Edit, delete and detail also need a selected
 * user, and the action methods carry the same paths as VGPrincipalPermission demands. Add and edit
 * open dialogs whose UserAdded and UserUpdated events reload the list, while delete reloads it
 * directly. LoadUsers clears and refills one ObservableCollection in place, so bound views see
 * each reload as collection notifications.
 */
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.Views;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.ObjectModel;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Input;

namespace CSharpWPFSample.ViewModels
{
    public class AllUsersViewModel : ViewModelBase
    {
        #region Singleton
        private static AllUsersViewModel instance;

        public static AllUsersViewModel Instance
        {
            get
            {
                // Created on first access; the constructor is also public, and every construction
                // loads the user list.
                if (instance == null)
                {
                    instance = new AllUsersViewModel();
                }
                return instance;
            }
        }

        public AllUsersViewModel()
        {
            try
            {
                using (new WaitCursor())
                {
                    // If loading throws, the message is shown and no change notification is
                    // raised, though LoadUsers may already have created and partly filled the
                    // backing collection.
                    UsersList = LoadUsers();
                }
            }
            catch (Exception ex)
            {
                //Change - Catch the Exception and display the Message Box.

                MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion

        #region Bindable Properties
        ObservableCollection<UserViewModel> lstUsersViewModel;
        public ObservableCollection<UserViewModel> UsersList
        {
            get
            {
                return lstUsersViewModel;
            }
            set
            {
                // Reassigning the same collection still raises PropertyChanged, and every reload
                // does this.
                lstUsersViewModel = value;
                OnPropertyChanged("UsersList");
            }
        }

        UserViewModel selectedUserViewModel;
        /// <summary>
        /// A wrapper whose SelectedUser is the membership user that edit, delete and detail act on.
        /// </summary>
        public UserViewModel SelectedUserViewModel
        {
            get
            {
                return selectedUserViewModel;
            }
            set
            {
                selectedUserViewModel = value;
                OnPropertyChanged("SelectedUserViewModel");
            }
        }
        #endregion

        #region Commands
        ICommand editCommand = null;
        ICommand deleteCommand = null;
        ICommand addCommand = null;
        ICommand detailCommand = null;
        
        /// <summary>
        /// Gets the Add command.
        /// </summary>
        /// <value>The Add command.</value>
        public ICommand AddCommand
        {
            get
            {
                if (addCommand == null)
                {
                    // Adding needs only the permission, not a selection.
                    addCommand = new RelayCommand(p => AddNewUser(), p => CanAddUser());
                }
                return addCommand;
            }

        }

        public ICommand EditCommand
        {
            get
            {
                if (editCommand == null)
                {
                    // Both checks run each time canExecute is evaluated, so the principal is asked
                    // for the permission on every evaluation.
                    editCommand = new RelayCommand(p => EditUser(), p => IsAnyUserSelected() && CanEditUserDetail());
                }
                return editCommand;
            }
        }

        public ICommand DeleteCommand
        {
            get
            {
                if (deleteCommand == null)
                {
                    deleteCommand = new RelayCommand(p => DeletUser(), p => IsAnyUserSelected() && CanDeleteUser());
                }
                return deleteCommand;
            }
        }

        public ICommand DetailCommand
        {
            get
            {
                if (detailCommand == null)
                {
                    detailCommand = new RelayCommand(p => DetailUser(), p => IsAnyUserSelected() && CanViewUserDetail());
                }
                return detailCommand;
            }
        }

        ICommand closecommand = null;
        /// <summary>
        /// Gets the close command.
        /// </summary>
        /// <value>The close command.</value>
        public ICommand CloseCommand
        {
            get
            {
                if (closecommand == null)
                {
                    closecommand = new RelayCommand(p => Close());
                }
                return closecommand;
            }
        }

        void Close()
        {
            // Closes the list window held by MainWindowViewModel.
            MainWindowViewModel.Instance.FrmUsersList.Close();
        }
        #endregion

        #region Permissions
        public bool CanAddUser()
        {
            // Permission paths are plain strings and match those named in the
            // VGPrincipalPermission attributes on the action methods.
            return VGSecurityManager.Principal.HasPermission("/Users/CanAddUser");
        }
        public bool CanEditUserDetail()
        {
            return VGSecurityManager.Principal.HasPermission("/Users/CanEditUserDetail");
        }

        public bool CanDeleteUser()
        {
            return VGSecurityManager.Principal.HasPermission("/Users/CanDeleteUser");
        }

        public bool CanViewUserDetail()
        {
            return VGSecurityManager.Principal.HasPermission("/Users/CanViewUserDetail");
        }
        #endregion // Permissions

        #region Windows
        public NewUserView FrmCreateNewUser { get; private set; }

        public UserView FrmEditUser { get; private set; }
        #endregion // Windows

        #region Methods
    
        bool IsAnyUserSelected()
        {
            // True only when both the wrapper and its SelectedUser are non-null.
            bool returnValue = false;
            if (SelectedUserViewModel != null)
            {
                if (SelectedUserViewModel.SelectedUser != null)
                    returnValue = true;
                else
                    returnValue = false;
            }
            return returnValue;
        }

        /// <summary>
        /// Uses the same UserView window as EditUser, but in Readonly mode and with no update
        /// handler, so nothing is reloaded afterwards.
        /// </summary>
        [VGPrincipalPermission(SecurityAction.Demand, Name = "/Users/CanViewUserDetail", Type = VGPermissionType.Role)]
        void DetailUser()
        {
            using (new WaitCursor())
            {
                UserViewModel userViewModel = new UserViewModel(SelectedUserViewModel.SelectedUser,Mode.Readonly);

                FrmEditUser = new UserView(userViewModel);
            }
            FrmEditUser.ShowDialog();
        }

        [VGPrincipalPermission(SecurityAction.Demand, Name = "/Users/CanDeleteUser", Type = VGPermissionType.Role)]
        void DeletUser()
        {
            // Removal goes through UserManagement and the list is then rebuilt from it; declining
            // the prompt changes nothing.
            MessageBoxResult result = MessageBox.Show("Are you sure want to delete?", "Delete User", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                if (SelectedUserViewModel != null)
                {
                    using (new WaitCursor())
                    {
                        UserManagement.RemoveUser(SelectedUserViewModel.SelectedUser);
                        UsersList = LoadUsers();
                    }
                }

            }
        }

        [VGPrincipalPermission(SecurityAction.Demand, Name = "/Users/CanAddUser", Type = VGPermissionType.Role)]
        void AddNewUser()
        {
            using (new WaitCursor())
            {
                NewUserViewModel viewModel = new NewUserViewModel();
                // The handler reloads the list when the dialog reports a new user; each dialog
                // gets a new view model and its own subscription.
                viewModel.UserAdded += newUserViewModel_UserAdded;
                FrmCreateNewUser = new NewUserView(viewModel);
            }
            FrmCreateNewUser.ShowDialog();
        }

        [VGPrincipalPermission(SecurityAction.Demand, Name = "/Users/CanEditUserDetail", Type = VGPermissionType.Role)]
        void EditUser()
        {
            using (new WaitCursor())
            {
                // An edit-mode wrapper around the same membership user, whose UserUpdated event
                // reloads the list after a save.
                UserViewModel userViewModel = new UserViewModel(SelectedUserViewModel.SelectedUser,Mode.Edit);
                userViewModel.UserUpdated += userViewModel_UserUpdated;

                FrmEditUser = new UserView(userViewModel);
            }
            // ShowDialog sits outside the wait cursor, so the normal cursor is back while the
            // dialog is open.
            FrmEditUser.ShowDialog();
        }

        void userViewModel_UserUpdated(object sender, EntityEventArgs<VGMembershipUser> e)
        {
            UsersList = LoadUsers();
        }

        void newUserViewModel_UserAdded(object sender, EntityEventArgs<VGMembershipUser> e)
        {
            UsersList = LoadUsers();
        }

        ObservableCollection<UserViewModel> LoadUsers()
        {
            // The collection is created once and then reused, so after the first load UsersList
            // always exposes the same reference.
            if (lstUsersViewModel == null)
                lstUsersViewModel = new ObservableCollection<UserViewModel>();

            // Because the list is cleared first, it stays empty or partly filled if
            // UserManagement.LoadUsers throws.
            lstUsersViewModel.Clear();

            foreach (var item in UserManagement.LoadUsers())
            {
                // Every entry is wrapped read-only; edit mode comes only from the separate wrapper
                // built in EditUser.
                UserViewModel userViewModel = new UserViewModel(item,Mode.Readonly);
                lstUsersViewModel.Add(userViewModel);
            }
            return lstUsersViewModel;
        }
        #endregion // Methods
    }
}
