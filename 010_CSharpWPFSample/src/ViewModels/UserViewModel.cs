/*
 * Edits one membership user and its role assignments behind the user edit dialog. The constructor
 * sets the mode. In Edit mode, users of the library's own authentication mode are editable and
 * wrapped in a Caretaker whose edit is begun. Other Edit-mode users, and users in any mode other
 * than Add or Edit, become read-only, while Add leaves SelectedUser unset. SaveUser validates
 * through the IDataErrorInfo indexer, writes the user and its checked roles in Edit mode and
 * raises UserUpdated; CancelUser cancels the Caretaker edit, and both close the edit window held
 * by AllUsersViewModel.Instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.RepositoryManagement.CustomEntities;
using CSharpWPFSample.Views;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace CSharpWPFSample.ViewModels
{
    public class UserViewModel : ViewModelBase, IDataErrorInfo
    {
        /// <summary>
        /// Raised after every Edit-mode save that passes validation, including one whose update
        /// threw and was reported.
        /// </summary>
        public event EventHandler<EntityEventArgs<VGMembershipUser>> UserUpdated;

        /// <summary>
        /// Set only for editable users in Edit mode; SaveUser ends its edit and CancelUser cancels
        /// it.
        /// </summary>
        private Caretaker<VGMembershipUser> BeforeUpdateUser = null;

        /// <summary>
        /// Property names that ValidateProperties runs through the indexer; only Email is added.
        /// </summary>
        List<String> PropertiesToValidate = new List<String>();

        public UserViewModel(VGMembershipUser user, Mode mode)
        {
            try
            {
                this.PropertiesToValidate.Add("Email");

                this.OperationMode = mode;
                if (this.OperationMode == Mode.Add)
                {

                }
                else if (this.OperationMode == Mode.Edit)
                {
                    // Users of any other authentication mode are shown read-only and get no
                    // Caretaker.
                    if (user.AuthenticationMode != VGAuthenticationMode.VisualGuard)
                    {
                        this.selectedUser = user;
                        this.IsReadOnlyMode = true;
                    }
                    else
                    {
                        this.selectedUser = user;
                        this.BeforeUpdateUser = new Caretaker<VGMembershipUser>(user);
                        this.BeforeUpdateUser.BeginEdit();
                    }
                }
                else
                {
                    this.selectedUser = user;
                    this.IsReadOnlyMode = true;
                }
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        public AllUsersViewModel Container { get { return AllUsersViewModel.Instance; } }

        /// <summary>
        /// Stays false unless the constructor sets it, and it gates SaveCommand.
        /// </summary>
        public Boolean IsReadOnlyMode { get; private set; }

        private VGMembershipUser selectedUser;
        public VGMembershipUser SelectedUser
        {
            get { return this.selectedUser; }
            set
            {
                this.selectedUser = value;
                this.OnPropertyChanged("SelectedUser");
            }
        }

        public String UserName
        {
            get { return this.SelectedUser.UserName; }
        }

        public String Email
        {
            get { return this.SelectedUser.Email; }
            set
            {
                this.SelectedUser.Email = value;
                this.OnPropertyChanged("Email");
            }
        }

        public String Comment
        {
            get { return this.SelectedUser.Comment; }
            set
            {
                this.SelectedUser.Comment = value;
                this.OnPropertyChanged("Comment");
            }
        }

        public Boolean IsApproved
        {
            get { return this.SelectedUser.IsApproved; }
            set
            {
                this.SelectedUser.IsApproved = value;
                this.OnPropertyChanged("Approved");
            }
        }

        public Boolean IsLockedout
        {
            get { return this.SelectedUser.IsLockedOut; }
            set
            {
                this.SelectedUser.IsLockedOut = value;
                this.OnPropertyChanged("Lockedout");
            }
        }

        private List<VGExtendedRole> allRoles;
        /// <summary>
        /// Loaded once on first read, and later reads return the same list, so IsSelected changes
        /// on its items persist across reads.
        /// </summary>
        public List<VGExtendedRole> AllRoles
        {
            get
            {
                if (allRoles == null)
                {
                    allRoles = new List<VGExtendedRole>();
                    allRoles = this.LoadAllRoles();
                }
                return allRoles;
            }
        }

        /// <summary>
        /// A deferred query that is re-evaluated on each enumeration; SaveUser takes a snapshot of
        /// it with ToList.
        /// </summary>
        public IEnumerable<VGExtendedRole> SelectedRoles
        {
            get
            {
                return from r in this.AllRoles where r.IsSelected == true select r;
            }
        }

        #region Commands

        private ICommand saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                if (saveCommand == null)
                {
                    // The can-execute condition is true only when IsReadOnlyMode is false.
                    saveCommand = new RelayCommand(p => this.SaveUser(), p => this.IsReadOnlyMode == false);
                }
                return saveCommand;
            }
        }

        private ICommand cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                if (cancelCommand == null)
                {
                    cancelCommand = new RelayCommand(p => this.CancelUser());
                }
                return cancelCommand;
            }
        }

        #endregion

        private Mode OperationMode;

        /// <summary>
        /// Returns false at the first property whose indexer message is non-empty; since only Email
        /// is listed, this is the Email check.
        /// </summary>
        private Boolean ValidateProperties()
        {
            Boolean blnValidate = true;
            foreach (String str in this.PropertiesToValidate)
            {
                String msg = this[str];
                if (!String.IsNullOrEmpty(msg))
                {
                    blnValidate = false;
                    break;
                }
            }
            return blnValidate;
        }

        #region Verb
        /// <summary>
        /// When validation fails, nothing happens and the dialog stays open. In Edit mode, the user
        /// is updated before the roles are saved, and an exception from either is shown while the
        /// remaining steps still run. Other modes go straight to closing.
        /// </summary>
        private void SaveUser()
        {
            using (new WaitCursor())
            {
                if (this.ValidateProperties())
                {
                    if (this.OperationMode == Mode.Edit)
                    {
                        try
                        {
                            UserManagement.UpdateUser(this.SelectedUser);
                            RoleManagement.SaveRolesForUser(this.SelectedRoles.ToList(), this.SelectedUser);
                            MessageBox.Show("User updated successfully", "Edit User", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Error);
                        }

                        if (this.UserUpdated != null)
                            this.UserUpdated(this, new EntityEventArgs<VGMembershipUser>(this.SelectedUser));

                        // BeforeUpdateUser is set in this branch, because SaveCommand cannot run
                        // for read-only users, and they are the only Edit-mode users without a
                        // Caretaker.
                        this.BeforeUpdateUser.EndEdit();
                    }

                    var grandparent = Container;
                    grandparent.FrmEditUser.Close();
                }
            }
        }

        /// <summary>
        /// Starts from all roles and sets IsSelected on each one that matches an assigned role by
        /// RepositoryId and ApplicationId; an assigned role with no match is ignored, and more than
        /// one match makes SingleOrDefault throw.
        /// </summary>
        private List<VGExtendedRole> LoadAllRoles()
        {
            List<VGExtendedRole> lstroles = RoleManagement.LoadVGExtendedAllRoles();
            List<VGExtendedRole> lstassignedroles = RoleManagement.LoadVGExtendedRolesForUser(this.SelectedUser);
            foreach (VGExtendedRole role in lstassignedroles)
            {
                VGExtendedRole r = (from r1 in lstroles where r1.Role.RepositoryId == role.Role.RepositoryId && r1.Role.ApplicationId == role.Role.ApplicationId select r1).SingleOrDefault();
                if (r != null)
                    r.IsSelected = true;
            }
            return lstroles;
        }

        /// <summary>
        /// Only an Edit-mode user with a Caretaker has its edit cancelled; SelectedUser is then
        /// replaced by the Caretaker's Target, which raises a change notification.
        /// </summary>
        private void CancelUser()
        {
            using (new WaitCursor())
            {
                if (this.OperationMode == Mode.Edit)
                {
                    if (this.BeforeUpdateUser != null)
                    {
                        this.BeforeUpdateUser.CancelEdit();

                        this.SelectedUser = this.BeforeUpdateUser.Target;
                    }
                }

                var grandparent = Container;
                grandparent.FrmEditUser.Close();
            }
        }
        #endregion

        #region IDataErrorInfo
        /// <summary>
        /// Always empty, because errors are reported per property through the indexer.
        /// </summary>
        public string Error
        {
            get { return String.Empty; }
        }

        /// <summary>
        /// The IDataErrorInfo lookup used by bindings and by ValidateProperties; only Email can
        /// yield a message, and an empty string means valid.
        /// </summary>
        public string this[String columnName]
        {
            get
            {
                String str = String.Empty;
                if (columnName == "Email")
                {
                    if (VGMembership.RequiresUniqueEmail)
                    {
                        if (String.IsNullOrWhiteSpace(this.Email))
                        {
                            str = "Email Address is required";
                        }
                    }
                    else
                    {
                        if (!String.IsNullOrEmpty(this.Email))
                        {
                            if (!Regex.IsMatch(this.Email, @"\S+@\S+\.\S+"))
                            {
                                str = "Email Address is invalid";
                            }
                        }
                    }
                }
                return str;
            }
        }
        #endregion
    }
}
