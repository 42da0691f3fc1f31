/*
 * Backs the change-password dialog with three bound password fields, a save command and a cancel
 * command. Save checks the confirmation and asks UserManagement to change the current app user's
 * password. Cancel clears the fields and closes the dialog. Both commands close the dialog window
 * held by MainWindowViewModel.
 */
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using System;
using System.Windows;
using System.Windows.Input;

namespace CSharpWPFSample.ViewModels
{
    public class ChangePasswordViewModel : ViewModelBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ChangePasswordViewModel" /> class.
        /// </summary>
        public ChangePasswordViewModel()
        {

        }
        #endregion // Constructor
        #region Bindable Properties
        string oldpassword;
        public string OldPassword
        {
            get
            {
                return oldpassword;
            }
            set
            {
                oldpassword = value;
                OnPropertyChanged("OldPassword");
            }
        }

        string newpassword;
        public string NewPassword
        {
            get
            {
                return newpassword;
            }
            set
            {
                newpassword = value;
                OnPropertyChanged("NewPassword");
            }
        }

        string confirmpassword;
        public string ConfirmPassword
        {
            get
            {
                return confirmpassword;
            }
            set
            {
                confirmpassword = value;
                OnPropertyChanged("ConfirmPassword");
            }
        }
        #endregion // Bindable Properties

        #region Commands
        ICommand saveCommand;
        ICommand cancelCommand;
        /// <summary>
        /// Gets the save command.
        /// </summary>
        /// <value>The save command.</value>
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    // No canExecute is given, so save is always enabled and every check happens
                    // inside ChangePassowrd.
                    saveCommand = new RelayCommand(p => ChangePassowrd());
                }
                return saveCommand;
            }
        }
        /// <summary>
        /// Gets the cancel command.
        /// </summary>
        /// <value>The cancel command.</value>
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(p => CancelChangePassword());
                }
                return cancelCommand;
            }
        }

        #endregion // Commands
        #region Methods
        /// <summary>
        /// Closes the window for cancelling the Change Password operation.
        /// </summary>
        private void CancelChangePassword()
        {
            using (new WaitCursor())
            {
                // The fields are cleared before closing so the typed passwords do not stay in this
                // view model after cancelling.
                ConfirmPassword = string.Empty;
                NewPassword = string.Empty;
                OldPassword = string.Empty;
                MainWindowViewModel.Instance.FrmChangePassword.Close();
            }
        }

        /// <summary>
        /// Changes the password.
        /// </summary>
        private void ChangePassowrd()
        {
            // String inequality here is ordinal and case-sensitive; two null fields count as a
            // match and go on to the service call.
            if (ConfirmPassword != NewPassword)
            {
                MessageBox.Show("Confirm Password does not match with New Password");
            }
            else
            {
                using (new WaitCursor())
                {
                    try
                    {
                        // The user name comes from the App instance. Success closes the dialog,
                        // while a false result keeps it open so the user can try again.
                        if (UserManagement.ChangePassword(((App)Application.Current).UserName, OldPassword, NewPassword))
                        {
                            MessageBox.Show("Password changed successfully", "Change Password", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                            MainWindowViewModel.Instance.FrmChangePassword.Close();
                        }
                        else
                        {
                            MessageBox.Show("Failed to change password", "Change Password", MessageBoxButton.OK, MessageBoxImage.Hand);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions from the change are shown as their message only, and the
                        // dialog stays open.
                        MessageBox.Show(ex.Message);
                    }
                }
            }
        }
        #endregion
    }
}
