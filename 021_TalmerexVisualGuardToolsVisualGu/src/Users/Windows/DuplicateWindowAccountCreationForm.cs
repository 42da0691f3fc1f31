/*
 * Lets the user pick Windows accounts through an account-finder dialog and checks them against the
 * repository's membership before the caller creates duplicated accounts. The constructor builds
 * the finder and decides whether group copying may be offered. The select button runs
 * SelectWindowsAccount, which fills lstADEntities and the read-only user name box. Pressing OK
 * runs btnOk_Click, which checks the list again for existing users and against the repository's
 * user limit, and keeps the dialog open when a check fails. After an OK result the caller reads
 * lstADEntities and the two option properties.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Common.UI.ADFinder;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.Windows
{
    public partial class DuplicateWindowAccountCreationForm : Form
    {
        /// <summary>
        /// Static, so it is shared by every instance of the form; each constructor call replaces it
        /// with a finder bound to the newest repository.
        /// </summary>
        private static frmAddWindowUser _adFinder;

        private RepositoryNode repository;
        /// <summary>
        /// Holds the selected accounts that are not yet members. It is null until a selection
        /// succeeds and is reset to null at the start of each accepted selection.
        /// </summary>
        internal List<ADEntityUI> lstADEntities;

        /// <summary>
        /// Both option properties read straight from the shared user control, so they reflect its
        /// check boxes whenever the caller queries them after the dialog closes.
        /// </summary>
        public bool IsAssignUserToIdenticalGroups
        {
            get
            {
                return this.ucDuplicateUserCommonControls1.IsAssignUserToIdenticalGroups;
            }
        }

        public bool IsGrantIdenticalRolesToUser
        {
            get
            {
                return this.ucDuplicateUserCommonControls1.IsGrantIdenticalRolesToUser;
            }
        }

        public DuplicateWindowAccountCreationForm(RepositoryNode repositoryNode, bool canreadAllGroups)
        {
            this.InitializeComponent();

            this.repository = repositoryNode;

            // When the caller cannot read all groups, the identical-groups option stays visible
            // but is disabled.
            this.ucDuplicateUserCommonControls1.chkIsAssignUserToIdenticalGroups_Enabled = canreadAllGroups;

            _adFinder = new frmAddWindowUser(this.repository.Runtime, this.repository.objVGRepository, false);
        }

        /// <summary>
        /// The OK button carries DialogResult.OK, so the form closes after this handler unless a
        /// failing check sets DialogResult back to None to keep it open.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Start by the validation of the arguments
            if (this.lstADEntities == null || this.lstADEntities.Count == 0)
            {
                MessageBox.Show(this, SR.WindowsAccountIsRequired, this.Text);
                this.DialogResult = DialogResult.None;
                return;
            }

            // Verification of the existing users (might occur if the dialog have been canceled) 
            List<ADEntityUI> adEntitiesToRemove = new List<ADEntityUI>();
            StringBuilder str = new StringBuilder();
            // Each binary SID is converted to its string form, starting at offset 0, and looked up
            // by id again. This catches a user that now exists even though it was new when
            // selected.
            foreach (ADEntityUI entity in this.lstADEntities)
            {
                SecurityIdentifier securityIdentifier = new SecurityIdentifier(entity.bytesObjectSID, 0);
                VGMembershipUser user = this.repository.Runtime.Membership.GetUserById(securityIdentifier.Value);
                if (user != null)
                {
                    // Names stop being added once the text reaches 1000 characters, which keeps
                    // the message box bounded. For example, users A and B give "A; B; ", which is
                    // later trimmed to "A; B".
                    if (str.Length < 1000)
                    {
                        str.Append(user.UserName);
                        str.Append("; ");
                    }
                    adEntitiesToRemove.Add(entity);
                }
            }
            // Below the limit, the trailing "; " is removed; at or above it, "..." is appended to
            // show that the list was cut short.
            if (str.Length > 0)
            {
                if (str.Length < 1000)
                {
                    str.Remove(str.Length - 2, 2);
                }
                else
                {
                    str.Append("...");
                }
                MessageBox.Show(this, SR.WindowsAccountsAlreadyExists(str), this.Text);
                this.DialogResult = DialogResult.None;
                return;
            }
            if (adEntitiesToRemove.Count > 0)
            {
                foreach (ADEntityUI user in adEntitiesToRemove)
                {
                    this.lstADEntities.Remove(user);
                }
            }

            // Receives the number of accounts about to be created. When it refuses, the dialog
            // only stays open here, and any explanation to the user comes from CanAddNewUser
            // itself.
            if (!this.repository.CanAddNewUser(this, this.lstADEntities.Count))
            {
                this.DialogResult = DialogResult.None;
                return;
            }
        }

        #region Active Directory management

        /// <summary>
        /// Launch the graphic interface to select a windows account.
        /// </summary>
        private void btnSelectWindowAccount_Click(object sender, EventArgs e)
        {
            this.SelectWindowsAccount();
        }

        /// <summary>
        /// Get information about the selected windows account.
        /// </summary>
        /// <returns>OK if a windows account was selected, another result if not.</returns>
        private DialogResult SelectWindowsAccount()
        {
            // The outer try covers showing the finder and reading its results. The inner try
            // covers SID conversion and membership lookups for each account.
            try
            {
                if (_adFinder.ShowDialog(this) == DialogResult.OK)
                {
                    // The earlier selection is cleared only when the finder returns OK, so a
                    // cancelled finder leaves it intact.
                    this.usernameTextBox.Text = string.Empty;
                    this.lstADEntities = null;

                    // A result holding more than one account returns Abort, and the earlier
                    // selection has already been cleared.
                    if (_adFinder.DictionaryADUsers.Count < 0)
                    {
                        return DialogResult.Abort;
                    }
                    else if (_adFinder.DictionaryADUsers.Count > 1)
                    {
                        return DialogResult.Abort;
                    }

                    this.lstADEntities = new List<ADEntityUI>();

                    try
                    {
                        StringBuilder str = new StringBuilder();
                        foreach (string sidString in _adFinder.DictionaryADUsers.Keys)
                        {
                            ADEntityUI adUserEntity = _adFinder.DictionaryADUsers[sidString];
                            SecurityIdentifier sid = new SecurityIdentifier(adUserEntity.bytesObjectSID, 0);
                            // The Contains guard stops the same entity from being added twice.
                            // Accounts that already exist are only named in the message, and the
                            // others become the selection.
                            if (!this.lstADEntities.Contains(adUserEntity))
                            {
                                VGMembershipUser user = this.repository.Runtime.Membership.GetUserById(sid.Value);
                                if (user != null)
                                {
                                    if (str.Length < 1000)
                                    {
                                        str.Append(user.UserName);
                                        str.Append("; ");
                                    }
                                }
                                else
                                {
                                    this.lstADEntities.Add(adUserEntity);
                                }
                            }
                        }
                        if (str.Length > 0)
                        {
                            if (str.Length < 1000)
                            {
                                str.Remove(str.Length - 2, 2);
                            }
                            else
                            {
                                str.Append("...");
                            }
                        }

                        // If no selected account is new, the selection is rejected. A single
                        // account gets a message that names it, otherwise a general message is
                        // shown, and None is both stored and returned.
                        if (this.lstADEntities.Count == 0)
                        {
                            if (_adFinder.DictionaryADUsers.Count == 1)
                            {
                                MessageBox.Show(this, SR.WindowsAccountAlreadyExists(str), this.Text);
                            }
                            else
                            {
                                MessageBox.Show(this, SR.AllWindowsAccountsAlreadyExists, this.Text);
                            }
                            return this.DialogResult = DialogResult.None;
                        }
                        else if (this.lstADEntities.Count != _adFinder.DictionaryADUsers.Count)
                        {
                            // Some accounts already existed: they are left out of the selection,
                            // the new ones are kept, and the user is warned.
                            MessageBox.Show(this, SR.WindowsAccountsAlreadyExists(str), this.Text);
                        }

                        // The text box shows every account the finder returned, including ones
                        // left out because they already exist.
                        this.usernameTextBox.Text = WindowsAccountCreationForm.ConvertSidToAccounName(new List<ADEntityUI>(_adFinder.DictionaryADUsers.Values));
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                        new UnhandledExceptionForm(ex, true) { MessageText = SR.InvalidSecurityEntity(ex.Message), Text = this.Text, AllowsToQuit = false }.ShowDialog(this);
                        return DialogResult.Abort;
                    }

                    return DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                new UnhandledExceptionForm(ex, true) { MessageText = SR.InvalidSecurityEntity(ex.Message), Text = this.Text, AllowsToQuit = false }.ShowDialog(this);
                return DialogResult.Abort;
            }

            // Reached when the finder closes with any result other than OK.
            return DialogResult.Cancel;
        }

        #endregion
    }
}
