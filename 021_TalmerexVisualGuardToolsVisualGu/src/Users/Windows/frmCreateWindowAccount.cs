/*
 * Gathers a new Active Directory account and its roles, and closes with OK only when a domain is
 * chosen, a name is given and both passwords match. After building the rows, the constructor hands
 * the roles control the runtime and the principal's repository id, then lists the runtime's Active
 * Directory domains and selects the first. The caller reads the values and objVGUserRoles after
 * the dialog closes.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Domain;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.Windows
{
    /// <summary>
    /// Creates a new account in an Active Directory domain of the repository: the domain, the
    /// account's name, password, e-mail and names; the roles checked below are granted to the
    /// user created for it.
    /// </summary>
    internal class frmCreateWindowAccount : Form
    {
        private VGSecurityRuntime runtime;
        private ComboBox cmbDomain;
        private TextBox txtUserName;
        private TextBox txtPassword;
        private TextBox txtConfirmPassword;
        private TextBox txtEmail;
        private TextBox txtFirstName;
        private TextBox txtLastName;
        private UserRolesSelectionUserControl userRolesSelectionUserControl;
        private Button btnOk;
        private Button btnCancel;
        private int nextTop = 12;

        public frmCreateWindowAccount(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
            InitializeComponent();

            // Must follow InitializeComponent, which creates the roles control. UserID is the
            // runtime principal's repository id.
            userRolesSelectionUserControl.Runtime = runtime;
            userRolesSelectionUserControl.UserID = runtime.Principal.RepositoryId;

            foreach (VGDomain domain in runtime.Domains.GetAllActiveDirectoryDomains())
            {
                cmbDomain.Items.Add(domain);
            }
            // With no Active Directory domain nothing is selected, so SelectedDomain is null and
            // OK refuses to close.
            if (cmbDomain.Items.Count > 0)
            {
                cmbDomain.SelectedIndex = 0;
            }
        }

        public VGDomain SelectedDomain
        {
            get { return cmbDomain.SelectedItem as VGDomain; }
        }

        public string UserName
        {
            get { return txtUserName.Text.Trim(); }
        }

        /// <summary>
        /// Unlike the other fields, the password is returned as typed, spaces included.
        /// </summary>
        public string Password
        {
            get { return txtPassword.Text; }
        }

        public string Email
        {
            get { return txtEmail.Text.Trim(); }
        }

        public string FirstName
        {
            get { return txtFirstName.Text.Trim(); }
        }

        public string LastName
        {
            get { return txtLastName.Text.Trim(); }
        }

        /// <summary>
        /// Passes straight through to the roles control, so the caller can set the roles before
        /// showing the dialog and read them afterwards.
        /// </summary>
        public VGUserRoles objVGUserRoles
        {
            get { return this.userRolesSelectionUserControl.objVGUserRoles; }
            set { this.userRolesSelectionUserControl.objVGUserRoles = value; }
        }

        /// <summary>
        /// Checks the domain, then the name, then the passwords, and reports only the first
        /// failure. DialogResult None cancels the close that the OK button would cause.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            string message = null;
            if (SelectedDomain == null)
            {
                message = "A domain is required.";
            }
            else if (UserName.Length == 0)
            {
                message = "A user name is required.";
            }
            else if (txtPassword.Text != txtConfirmPassword.Text)
            {
                message = "The password and its confirmation differ.";
            }
            if (message != null)
            {
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Places any control at nextTop, 130 from the left and 290 wide, and returns it typed. The
        /// seven rows take 12 to 192, the roles control starts at 222 and adds 230, and the buttons
        /// land at 452.
        /// </summary>
        private T AddField<T>(string caption, T control) where T : Control
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(12, nextTop + 3);
            control.Location = new System.Drawing.Point(130, nextTop);
            control.Width = 290;
            this.Controls.Add(label);
            this.Controls.Add(control);
            nextTop += 30;
            return control;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.cmbDomain = AddField("Domain:", new ComboBox());
            this.cmbDomain.DropDownStyle = ComboBoxStyle.DropDownList;
            this.txtUserName = AddField("User name:", new TextBox());
            this.txtPassword = AddField("Password:", new TextBox());
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtConfirmPassword = AddField("Confirm password:", new TextBox());
            this.txtConfirmPassword.UseSystemPasswordChar = true;
            this.txtEmail = AddField("E-mail:", new TextBox());
            this.txtFirstName = AddField("First name:", new TextBox());
            this.txtLastName = AddField("Last name:", new TextBox());

            this.userRolesSelectionUserControl = new UserRolesSelectionUserControl();
            this.userRolesSelectionUserControl.Location = new System.Drawing.Point(12, nextTop);
            this.userRolesSelectionUserControl.Size = new System.Drawing.Size(408, 220);
            this.Controls.Add(this.userRolesSelectionUserControl);
            nextTop += 230;

            this.btnOk = new Button();
            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(264, nextTop);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel = new Button();
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, nextTop);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, nextTop + 35);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = SR.AddWindowsAccountStatusBarText;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
