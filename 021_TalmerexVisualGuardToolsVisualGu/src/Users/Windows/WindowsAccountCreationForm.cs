/*
 * Shows a dialog for adding one or more Windows or Active Directory accounts, with their roles, to
 * a repository as new users. When the form loads with no selection yet, it opens the account
 * finder at once, and cancelling or choosing nothing closes the form. SelectWindowsAccount copies
 * the finder's picks into sids and keeps only directory accounts not yet in the repository's
 * membership, one per directory path. It then writes their names into the read-only text box
 * through ConvertSidToAccounName. OK checks the list again and asks the repository whether that
 * many users may be added. Callers then read GetUsers and objVGUserRoles.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.DirectoryServices.ActiveDirectory;

// Active Directory
using System.DirectoryServices;
using System.Security.Principal;
using Talmerex.VisualGuard.Common.UI;
using System.Security.AccessControl;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Common.UI.ADFinder;
using Talmerex.VisualGuard.Security.Domain.ActiveDirectory;
using System.Linq;
using Talmerex.VisualGuard.Security.Domain;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.Windows
{
    /// <summary>
    /// Dialog that allows the user to create a new Windows account.
    /// </summary>
    internal class WindowsAccountCreationForm : Form
    {
        /// <summary>
        /// Accounts chosen for creation; null until the finder first returns OK, and trimmed in
        /// place by SelectWindowsAccount and okButton_Click.
        /// </summary>
        private List <ADEntityUI> sids;
        private Repositories.RepositoryNode repository;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label windowsAccountLabel;
        private System.Windows.Forms.TextBox usernameTextBox;
        private System.Windows.Forms.Label usernameLabel;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private UserRolesSelectionUserControl userRolesSelectionUserControl;
        /// <summary>
        /// Finder dialog built once in the constructor and reopened by every selection, so each
        /// pick goes through the same instance.
        /// </summary>
        private frmAddWindowUser _adFinder;

        /// <summary>
        /// Constructs a new instance of <see cref="WindowsAccountCreationForm"/>.
        /// </summary>
        /// <param name="repository">The repository in which the users will be defined.</param>
        public WindowsAccountCreationForm(Repositories.RepositoryNode repository)
        {
            this.repository = repository;
              
            // Must run before the next two lines, because userRolesSelectionUserControl is created
            // inside InitializeComponent.
            InitializeComponent();
            userRolesSelectionUserControl.Runtime = repository.Runtime;
            userRolesSelectionUserControl.UserID = repository.Runtime.Principal.RepositoryId;

            _adFinder = new Common.UI.ADFinder.frmAddWindowUser(this.repository.Runtime, this.repository.objVGRepository, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
                // Drops the repository reference so the form no longer holds it after disposal.
                repository = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the form components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WindowsAccountCreationForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.windowsAccountLabel = new System.Windows.Forms.Label();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.usernameLabel = new System.Windows.Forms.Label();
            this.selectButton = new System.Windows.Forms.Button();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.userRolesSelectionUserControl = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.UserRolesSelectionUserControl();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // windowsAccountLabel
            // 
            resources.ApplyResources(this.windowsAccountLabel, "windowsAccountLabel");
            this.windowsAccountLabel.Name = "windowsAccountLabel";
            this.helpProvider.SetShowHelp(this.windowsAccountLabel, ((bool)(resources.GetObject("windowsAccountLabel.ShowHelp"))));
            // 
            // usernameTextBox
            // 
            resources.ApplyResources(this.usernameTextBox, "usernameTextBox");
            this.helpProvider.SetHelpString(this.usernameTextBox, resources.GetString("usernameTextBox.HelpString"));
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.ReadOnly = true;
            this.helpProvider.SetShowHelp(this.usernameTextBox, ((bool)(resources.GetObject("usernameTextBox.ShowHelp"))));
            // 
            // usernameLabel
            // 
            resources.ApplyResources(this.usernameLabel, "usernameLabel");
            this.usernameLabel.Name = "usernameLabel";
            this.helpProvider.SetShowHelp(this.usernameLabel, ((bool)(resources.GetObject("usernameLabel.ShowHelp"))));
            // 
            // selectButton
            // 
            resources.ApplyResources(this.selectButton, "selectButton");
            this.helpProvider.SetHelpString(this.selectButton, resources.GetString("selectButton.HelpString"));
            this.selectButton.Name = "selectButton";
            this.helpProvider.SetShowHelp(this.selectButton, ((bool)(resources.GetObject("selectButton.ShowHelp"))));
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.userRolesSelectionUserControl);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider.SetShowHelp(this.groupBox1, ((bool)(resources.GetObject("groupBox1.ShowHelp"))));
            this.groupBox1.TabStop = false;
            // 
            // userRolesSelectionUserControl
            // 
            resources.ApplyResources(this.userRolesSelectionUserControl, "userRolesSelectionUserControl");
            this.userRolesSelectionUserControl.Name = "userRolesSelectionUserControl";
            this.helpProvider.SetShowHelp(this.userRolesSelectionUserControl, ((bool)(resources.GetObject("userRolesSelectionUserControl.ShowHelp"))));
            // 
            // WindowsAccountCreationForm
            // 
            AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.usernameTextBox);
            this.Controls.Add(this.windowsAccountLabel);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WindowsAccountCreationForm";
            this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
            this.ShowIcon = false;
            this.ShowInTaskbar = false;

            this.FormClosing += new FormClosingEventHandler(WindowsAccountCreationForm_FormClosing);
            this.Load += new EventHandler(WindowsAccountCreationForm_Load);

            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void WindowsAccountCreationForm_Load(object sender, EventArgs e)
        {
            // Add multi selection windows account
            if (sids == null)
            {
                // With no preselected accounts, the finder opens before the form is shown; Cancel,
                // an empty list or an Abort result (finder error or empty pick) all close the form
                // with Cancel.
                DialogResult result = SelectWindowsAccount();

                if ((result == DialogResult.Cancel) || (sids == null) || (sids.Count == 0))
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
                else if (result != DialogResult.OK)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            // Runs even on the path that has just called Close, so the saved bounds are applied
            // after selection either way.
            VGApplicationStorageExtended.RestorePositionAndSize(this);
        }

        private void WindowsAccountCreationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the form's bounds on every close, whether it ends with OK or Cancel, for the
            // next Load to restore.
            VGApplicationStorageExtended.SavePositionAndSize(this);
        }

        /// <summary>
        /// Called when the response to the OK button changes.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // okButton carries DialogResult.OK from the designer, so each early exit resets
            // DialogResult to None to keep the dialog open.
            if ((sids == null) || (sids.Count == 0))
            {
                MessageBox.Show(this, SR.WindowsAccountIsRequired, this.Text);
                DialogResult = DialogResult.None;
                return;
            }

            List<ADEntityUI> listToRemove = new List<ADEntityUI>();
            StringBuilder usersAlreadyExist = new StringBuilder();

            foreach (ADEntityUI userSid in sids.ToArray())
            {
                // Entries start marked for removal and stay kept only when they are directory
                // accounts that the membership lookup cannot find. Non-directory entities and
                // entries whose lookup throws are dropped.
                bool isToRemove = true;

                if (userSid.Entity is VGIActiveDirectoryAccount)
                {
                    try
                    {
                        VGIActiveDirectoryAccount myAccount = (VGIActiveDirectoryAccount)userSid.Entity;
                       
                        VGMembershipUser user = repository.Runtime.Membership.GetUser(myAccount);
                        if (user == null)
                        {
                            isToRemove = false;
                        }
                        else if (usersAlreadyExist.Length < 1000)// user already exists on server... 
                        {
                            usersAlreadyExist.Append(user.UserName);
                            usersAlreadyExist.Append("; ");
                        }
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                    }
                }
                if (isToRemove)
                    listToRemove.Add(userSid);
            }
            if (0 < usersAlreadyExist.Length)
            {
                if (usersAlreadyExist.Length < 1000)
                {
                    // Below the cap the trailing "; " is trimmed, so "a; b; " becomes "a; b". At
                    // or above the cap "..." is appended to show the list was cut.
                    usersAlreadyExist.Remove(usersAlreadyExist.Length - 2, 2);
                }
                else
                {
                    usersAlreadyExist.Append("...");
                }
                MessageBox.Show(this, SR.WindowsAccountsAlreadyExists(usersAlreadyExist), this.Text);
                DialogResult = DialogResult.None;
                // If any account already exists, the dialog stays open and nothing is removed from
                // sids, so the user can reselect.
                return;
            }
            if (0 < listToRemove.Count)
            {
                foreach (ADEntityUI item in listToRemove)
                    sids.Remove(item);
            }

            // Only the accounts that survive the filtering are counted. A false answer keeps the
            // dialog open; the repository method gets this form as its first argument.
            if (!repository.CanAddNewUser(this, sids.Count))
            {
                DialogResult = DialogResult.None;
                return;
            }
        }

        /// <summary>
        /// Called when the response to the select button changes.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        private void selectButton_Click(object sender, EventArgs e)
        {
            // Cancelling the finder here leaves sids and the text box unchanged; the result is
            // ignored.
            SelectWindowsAccount();
        }

        /// <summary>
        /// Retrieves the users to add.
        /// </summary>
        /// <remarks>The returned value contains the Windows account security identifiers<see cref="SecurityIdentifier"/>.</remarks>
        public List<ADEntityUI> GetUsers()
        {
            // Returns the form's own list rather than a copy, and null if nothing was ever
            // selected.
            return this.sids;
        }    

        internal static string ConvertSidToAccounName(List<ADEntityUI> sids)
        {
             List<NTAccount> accounts = new List<NTAccount>();
            StringBuilder sb = new StringBuilder();
            try
            {
                foreach (ADEntityUI data in sids)
                {
                    try
                    {
                        if (data.Entity is VGIActiveDirectoryAccount && ((VGIActiveDirectoryAccount)data.Entity).DomainType == VGDomainType.LocalComputer)
                        {
                            sb.Append(data.Entity.Name);
                        }
                        else if (!data.Entity.Name.Contains("\\"))
                        {
                            SecurityIdentifier sid = new SecurityIdentifier(data.bytesObjectSID, 0);
                            NTAccount account = (NTAccount)sid.Translate(typeof(NTAccount));

                            sb.Append(account.Value);
                        }
                        else
                        {
                            string name = data.Entity.Name;
                            int index = name.IndexOf("=");
                            name = name.Remove(0, index + 1);
                            sb.Append(name);
                        }
                        // The ';' is appended only after a name has been added, so an entry that
                        // throws adds neither a name nor a separator.
                        sb.Append(';');
                    }
                    catch (Exception ex)
                    {
                        VGTrace.TraceException(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
            }
            if (sb.Length == 0)
                return(string.Empty);
            else
                return sb.ToString(0, sb.Length - 1);

            
        }


        /// <summary>
        /// Method used to select a Windows user.
        /// </summary>
        private DialogResult SelectWindowsAccount()
        {
            try
            {

                if (_adFinder.ShowDialog(this) == DialogResult.OK)
                {
                    // The text box is cleared only when the finder returns OK. A cancelled finder
                    // falls through and the method returns Cancel.
                    usernameTextBox.Text = string.Empty;
                    if (_adFinder.DictionaryADUsers.Count < 1)
                        return DialogResult.Abort;

                    // The selection replaces any earlier one rather than adding to it.
                    sids = new List<ADEntityUI>(_adFinder.DictionaryADUsers.Values);

                    try
                    {
                        StringBuilder listSidExisting = new StringBuilder();
                        List<string> pathAdData = new List<string>();

                        // Iterates over a snapshot because entries are removed from sids inside
                        // the loop. Building the SecurityIdentifier first means a malformed SID
                        // aborts the whole selection through the inner catch.
                        foreach (ADEntityUI existingUserSID in sids.ToArray())
                        {
                            SecurityIdentifier sid = new SecurityIdentifier(existingUserSID.bytesObjectSID, 0);

                            // An entry stays in sids only by reaching the continue. Duplicate
                            // paths, non-directory entities and accounts already in membership all
                            // fall through to the Remove below.
                            if (!pathAdData.Contains(existingUserSID.Entity.Path) && existingUserSID.Entity is VGIActiveDirectoryAccount)
                            {
                                pathAdData.Add(existingUserSID.Entity.Path); // to avoid double (can happen with SPN on multiple domains ad data)
                                VGMembershipUser user = repository.Runtime.Membership.GetUser(sid.Value);
                                if (user == null)
                                    continue;// the user doesn't exist in the repository
                                    
                                // Uses the same 1000-character cap and trimming as okButton_Click.
                                if (listSidExisting.Length < 1000)
                                {
                                    listSidExisting.Append(user.UserName);
                                    listSidExisting.Append("; ");
                                }
                            }                       
                            sids.Remove(existingUserSID);
                        }

                        if (listSidExisting.Length > 0)
                        {
                            if (listSidExisting.Length < 1000)
                            {
                                listSidExisting.Remove(listSidExisting.Length - 2, 2);
                            }
                            else
                            {
                                listSidExisting.Append("...");
                            }
                        }
                        
                        // When nothing remains, the wording depends on how many accounts were
                        // picked. With one pick the message names it, and otherwise a general
                        // message is shown. The single-account message is built from
                        // listSidExisting, which is empty if that account was dropped for not
                        // being a directory account.
                        if (sids.Count == 0)
                        {
                            if (_adFinder.DictionaryADUsers.Count == 1)
                            {
                                MessageBox.Show(this,
                                    SR.WindowsAccountAlreadyExists(listSidExisting),
                                    this.Text);
                            }
                            else
                            {
                                MessageBox.Show(this,
                                    SR.AllWindowsAccountsAlreadyExists,
                                    this.Text);
                            }
                        }
                        else if(sids.Count != _adFinder.DictionaryADUsers.Count) //case partial add
                        {
                            MessageBox.Show(this,
                                SR.WindowsAccountsAlreadyExists(listSidExisting),
                                this.Text);
                        }
                         
                        usernameTextBox.Text = ConvertSidToAccounName(sids);
                    }
                    catch (Exception sidEx)
                    {
                        VGTrace.TraceException(sidEx);                        
                        UnhandledExceptionForm form = new UnhandledExceptionForm(sidEx, true);
                        form.MessageText = SR.InvalidSecurityEntity(sidEx.Message);
                        form.Text = this.Text;
                        form.AllowsToQuit = false;
                        form.ShowDialog(this);
                        // Returns Abort so the Load handler closes the form; sids may already hold
                        // a partial list at this point.
                        return DialogResult.Abort;
                    }
                    return DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                UnhandledExceptionForm form = new UnhandledExceptionForm(ex, true);
                form.MessageText = SR.InvalidSecurityEntity(ex.Message);
                form.Text = this.Text;
                form.AllowsToQuit = false;
                form.ShowDialog(this);
                return DialogResult.Abort;
            }

            return DialogResult.Cancel;
        }

        /// <summary>
        /// User role object.
        /// </summary>
        public VGUserRoles objVGUserRoles
        {
            // Passes straight through to the role selection control, so reads and writes always
            // reflect that control's current object.
            set
            {
                this.userRolesSelectionUserControl.objVGUserRoles = value;
            }
            get
            {
                return this.userRolesSelectionUserControl.objVGUserRoles;
            }
        }        
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Empties the three pending role lists so a caller reading objVGUserRoles after Cancel
            // sees no role changes. This assumes objVGUserRoles is set, and the form then closes
            // through the button's Cancel DialogResult.
            this.objVGUserRoles.lstApplicationRolesToGrantRevoke.Clear();
            this.objVGUserRoles.lstSelectedRolesForUser.Clear();
            this.objVGUserRoles.lstSharedRolesToGrantRevoke.Clear();
        }        
    }
}
