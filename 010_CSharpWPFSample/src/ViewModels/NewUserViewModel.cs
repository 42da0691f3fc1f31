/*
 * Backs the create-user form with plain string and flag properties, IDataErrorInfo validation and
 * two commands. The indexer sends UserName, ConfirmPassword and Email to their check methods.
 * Bindings use that same indexer, and so does ValidateProperties, which walks the names listed in
 * the constructor before CreateUser does anything. CreateUser creates the membership account,
 * saves the roles ticked in AllRoles, raises UserAdded and closes the form held by the shared
 * AllUsersViewModel. A failed status or an exception leaves the form open with an error message.
 */
using CSharpWPFSample.Common;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using CSharpWPFSample.RepositoryManagement.CustomEntities;
using CSharpWPFSample.RepositoryManagement;
using System.Text.RegularExpressions;

namespace CSharpWPFSample.ViewModels
{
    public class NewUserViewModel : ViewModelBase, IDataErrorInfo
    {
        #region Private Members

        /// <summary>
        /// These names must match the indexer's case labels, because an unmatched name returns an
        /// empty error and so always passes.
        /// </summary>
        private List<string> PropertiesToValidate = new List<string>();
        private ICommand saveCommand;
        private ICommand cancelCommand;

        private string username;
        private string password;
        private string confirmpassword;
        private string email;
        private string passwordQuestion;
        private string passwordAnswer;
        private string comment;
        /// <summary>
        /// New users are approved unless the form clears this flag; CreateUser passes the field's
        /// value to the membership call.
        /// </summary>
        private bool isApproved = true;
        /// <summary>
        /// Null until AllRoles is first read; from then on it holds the list whose IsSelected flags
        /// the form toggles.
        /// </summary>
        private List<VGExtendedRole> allRoles;

        // Event triggered after a user has been added
             public event EventHandler<EntityEventArgs<VGMembershipUser>> UserAdded;


        #endregion
        /// <summary>
        /// Fills the validation list in the order ValidateProperties checks it: user name, then
        /// password confirmation, then email.
        /// </summary>
        public NewUserViewModel()
        {
            PropertiesToValidate.Add("UserName");
            PropertiesToValidate.Add("ConfirmPassword");
            PropertiesToValidate.Add("Email");
        }

        /// <summary>
        /// Property that returns the viewmodel used to store the users.
        /// </summary>
        public AllUsersViewModel Container
        {
            get
            {
                // Shared singleton that owns the create-user window, which both commands close.
                return AllUsersViewModel.Instance;
            }
        }
        #region Properties
        public string UserName
        {
            get
            {
                return username; 
            }
            set
            {
                username = value;
                OnPropertyChanged("UserName");
            }
        }
        public string Password
        {
            get
            {
                return password; 
            }
            set
            {
                password = value;
                OnPropertyChanged("Password");
            }
        }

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

        public string Email
        {
            get
            {
                return email; 
            }
            set
            {
                email = value;
                OnPropertyChanged("Email");
            }
        }

        public string PasswordQuestion
        {
            get
            {
                return passwordQuestion; 
            }
            set
            {
                passwordQuestion = value;
                OnPropertyChanged("PasswordQuestion");
            }
        }

        public string PasswordAnswer
        {
            get
            {
                return passwordAnswer; 
            }
            set
            {
                passwordAnswer = value;
                OnPropertyChanged("PasswordAnswer");
            }
        }

        public string Comment
        {
            get
            {
                return comment; 
            }
            set
            {
                comment = value;
                OnPropertyChanged("Comment");
            }
        }

        public bool IsApproved
        {
            get
            {
                return isApproved; 
            }
            set
            {
                isApproved = value;
                OnPropertyChanged("IsApproved");
            }
        }

        /// <summary>
        /// Returns all the roles of the current repository.
        /// </summary>
        public List<VGExtendedRole> AllRoles
        {
            get
            {
                // The first read loads the roles and caches them. Later reads return the same
                // list, so selections made on its items persist for the life of this view model.
                if (allRoles == null)
                {
                    allRoles = new List<VGExtendedRole>();
                    allRoles = LoadAllRoles();
                }
                return allRoles;
            }
        }

        /// <summary>
        /// Returns the selected roles for the user
        /// </summary>
        public IEnumerable<VGExtendedRole> SelectedRoles
        {
            get
            {
                // Deferred query over the cached list that is re-run on each enumeration;
                // CreateUser takes a snapshot with ToList at save time.
                return AllRoles.Where(r => r.IsSelected == true);
            }
        }

        #endregion Properties

        #region ICommand
        /// <summary>
        /// Returns the create user command.
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    // No CanExecute predicate, so the command stays enabled and invalid input is
                    // caught instead by ValidateProperties inside CreateUser.
                    saveCommand = new RelayCommand(p => this.CreateUser());
                }
                return this.saveCommand;
            }
        }
        /// <summary>
        /// Returns the cancel command.
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(p => this.CancelUserCreation());
                }
                return this.cancelCommand; 
            }
        }
        #endregion ICommand

        #region Private Methods
        /// <summary>
        /// Load all roles.
        /// </summary>
        /// <returns>List of the roles</returns>
        private List<VGExtendedRole> LoadAllRoles()
        {
            using (new WaitCursor())
            {
                // The wait cursor covers the repository call, and the list returned becomes the
                // cache held by AllRoles.
                return RoleManagement.LoadVGExtendedAllRoles();
            }
        }

        #endregion
        /// <summary>
        /// Validation Functions 
        /// </summary>
        /// <returns> Validate all fields </returns>
        /// 
        private bool ValidateProperties()
        {
            bool lIsValid = true;
            foreach (var lProp in PropertiesToValidate)
            {
                // Runs the same check the bindings use, and the loop stops at the first non-empty
                // message. Example: with UserName "bob", Password "x" and ConfirmPassword "y",
                // UserName gives an empty message and ConfirmPassword a mismatch, so the result is
                // false and Email is never checked.
                var lError = this[lProp];
                if (!string.IsNullOrEmpty(lError))
                {
                   
                    lIsValid = false;
                    break;
                }
            }
            return lIsValid;
        }


        /// <summary>
        /// Create the new User
        /// </summary>
        private void CreateUser()
        {
            // Starts as Success and is overwritten through the ref argument by
            // VGMembership.CreateUser.
            VGMembershipCreateStatus status = VGMembershipCreateStatus.Success;
            try
            {
                // When validation fails, this method shows no message and leaves the form open.
                if (ValidateProperties())
                {
                    using (new WaitCursor())
                    {
                        // Null Comment, Password and Email become empty strings through their
                        // setters, which also raises change notices; PasswordQuestion and
                        // PasswordAnswer are passed as they are, null included.
                        if (string.IsNullOrEmpty(Comment))
                        {
                            Comment = "";
                        }
                        if (string.IsNullOrEmpty(Password))
                        {
                            Password = "";
                        }
                        if (string.IsNullOrEmpty(Email))
                        {
                            Email = "";
                        }
                        VGMembershipUser user = VGMembership.CreateUser(UserName, Password, Email, PasswordQuestion, PasswordAnswer, isApproved, Comment, ref status);
                        // Roles are saved, the user is told, the event is raised and the window is
                        // closed only on Success; any other status is shown by name and the form
                        // stays open.
                        if (status == VGMembershipCreateStatus.Success)
                        {
                            // ToList fixes the ticked roles at this moment before they are saved
                            // for the new user.
                            RoleManagement.SaveRolesForUser(SelectedRoles.ToList(), user);
                            MessageBox.Show("User '" + UserName.ToString() + "' is created successfully", "Create User", MessageBoxButton.OK, MessageBoxImage.Information);
                            if (UserAdded != null)
                                UserAdded(this, new EntityEventArgs<VGMembershipUser>(user));
                            Container.FrmCreateNewUser.Close();
                        }
                        else
                        {
                            MessageBox.Show("User creation failed as the status is : " + status.ToString(), "Create User", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
           }
            catch (Exception e)
            {
                // An exception from account creation, role saving or closing ends here with its
                // message, and the form stays open.
                MessageBox.Show("User creation failed, Error : " + e.Message, "Create User", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Cancel user creation.
        /// </summary>
        private void CancelUserCreation()
        {
            using (new WaitCursor())
            {
                Container.FrmCreateNewUser.Close();
            }
        }
        #region IDataErrorInfo members
        /// <summary>
        /// Error
        /// </summary>
        public string Error
        {
            // Null means there is no object-level error; only per-property errors from the indexer
            // are reported.
            get { return null; }
        }
        /// <summary>
        /// item
        /// </summary>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public string this[string columnName]
        {
            get
            {
                // Names without a case, such as Password or Comment, fall through with
                // string.Empty, which means valid.
                string error = string.Empty;
                switch (columnName)
                {

                    case "UserName":
                        error = VerifyUserName();
                        break;

                    case "ConfirmPassword":
                        error = VerifyConfirmPassword();
                        break;

                    case "Email":
                        error = VerifyEmailAddress();
                        break;

                }
                return error;
            }
        }
        //Verify Email Address
        private string VerifyEmailAddress()
        {
            // When unique emails are required, only presence is checked, with whitespace trimmed,
            // and the pattern is not applied. Otherwise an empty email is allowed and a non-empty
            // one must match the pattern.
            string errorMessage = string.Empty;

            // Verify email address is a required field
            if (VGMembership.RequiresUniqueEmail)
            {
                if (string.IsNullOrEmpty(Email) || Email.Trim().Length == 0)
                {
                    errorMessage = "Email Address is required";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(Email))
                {
                    if (!Regex.IsMatch(Email, @"\S+@\S+\.\S+"))
                    {
                        errorMessage = "Email Address is invalid";
                    }
                }

            }
            return errorMessage;
        }
        //Verify Confirm Password
        private string VerifyConfirmPassword()
        {
            // Plain string equality, so two nulls or two empty strings count as a match, while
            // "abc" against null is a mismatch.
            if (Password == ConfirmPassword)
                return string.Empty;
            else
                return "Confirm Password does not match with Password";
        }
        //Verify UserName
        private string VerifyUserName()
        {
            // IsNullOrEmpty lets a name made only of spaces pass, whereas the Email check trims
            // before testing.
            if (string.IsNullOrEmpty(UserName))
            {
                return "Username is required";
            }

            return string.Empty;
        }
        #endregion
    }
}
