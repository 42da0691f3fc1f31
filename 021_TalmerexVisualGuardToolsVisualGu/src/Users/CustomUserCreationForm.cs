/*
 * Builds a dialog around an identity module's user-creation editor. The module supplies the editor
 * control, which fills the upper panel, while the lower control offers roles, bound to the
 * repository's runtime and its principal's RepositoryId. On OK the editor first validates its
 * input and then produces the identity information. If validation fails or nothing is produced,
 * the dialog stays open. After OK the caller reads CustomIdentityClaims and objVGUserRoles.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Identity;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    /// <summary>
    /// Creates an account of an identity module: the module's own editor, hosted above, fills in
    /// the account; the roles checked below are granted to the new user.
    /// </summary>
    internal class CustomUserCreationForm : Form
    {
        private readonly VGIIdentityModuleUserCreatorEditorUIWinForm editor;
        private RepositoryNode repository;
        private Panel editorPanel;
        private UserRolesSelectionUserControl userRolesSelectionUserControl;
        private Button okButton;
        private Button cancelButton;

        public CustomUserCreationForm(VGIIdentityModuleUserCreatorEditorUIWinForm editor, VGIdentityModule identityModule, RepositoryNode repository, Icon icon)
        {
            this.editor = editor;
            this.repository = repository;
            // The fields are stored before InitializeComponent. The editor control and role
            // selection are wired after it, because they need the panel and control it creates.
            InitializeComponent();

            this.Text = string.Format("Add {0} User", identityModule.ModuleName);
            // Without an icon the form keeps ShowIcon false as set in InitializeComponent.
            if (icon != null)
            {
                this.Icon = icon;
                this.ShowIcon = true;
            }
            Control editorControl = editor.GetEditorControl();
            // A module editor that returns no control leaves the panel empty; validation on OK
            // still goes through the editor.
            if (editorControl != null)
            {
                editorControl.Dock = DockStyle.Fill;
                editorPanel.Controls.Add(editorControl);
            }

            userRolesSelectionUserControl.Runtime = repository.Runtime;
            userRolesSelectionUserControl.UserID = repository.Runtime.Principal.RepositoryId;
        }

        /// <summary>What the module's editor tells of the account filled in; read after the dialog is accepted.</summary>
        public VGIdentityInformation CustomIdentityClaims { get; private set; }

        public VGUserRoles objVGUserRoles
        {
            get { return this.userRolesSelectionUserControl.objVGUserRoles; }
            set { this.userRolesSelectionUserControl.objVGUserRoles = value; }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The dialog stays open until the module's editor accepts what was filled in.
            string errorMessage;
            // Resetting DialogResult to None cancels the close that the OK button's own
            // DialogResult would otherwise cause.
            if (!editor.ValidateInput(out errorMessage))
            {
                MessageBox.Show(this, errorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }
            CustomIdentityClaims = editor.GetIdentityInformation();
            // A null result keeps the dialog open without any message.
            if (CustomIdentityClaims == null)
            {
                this.DialogResult = DialogResult.None;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Only the reference is dropped; the repository itself is not disposed here.
                this.repository = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.editorPanel = new Panel();
            this.userRolesSelectionUserControl = new UserRolesSelectionUserControl();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.SuspendLayout();

            this.editorPanel.Location = new Point(12, 12);
            this.editorPanel.Size = new Size(408, 220);
            this.editorPanel.AutoScroll = true;

            this.userRolesSelectionUserControl.Location = new Point(12, 240);
            this.userRolesSelectionUserControl.Size = new Size(408, 260);

            this.okButton.Text = "OK";
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new Point(264, 510);
            this.okButton.Click += new EventHandler(this.okButton_Click);

            this.cancelButton.Text = "Cancel";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(345, 510);

            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(432, 545);
            this.Controls.AddRange(new Control[] { editorPanel, userRolesSelectionUserControl, okButton, cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
