/*
 * Proposes the next version number from the application's current version and checks the typed
 * number on OK. The accepted number is exposed through NewVersion, next to the checkbox state.
 * Application must be set before the dialog is shown, because its setter fills the label, the
 * proposed number and the title. CurrentVersion is read from the node again each time it is used.
 */
using System;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Asks for the version number of a new version of an application, which must be higher
    /// than the application's current version, and whether the new version's configuration file
    /// is generated once it is created.
    /// </summary>
    internal class CreateNewVersionWizard : Form
    {
        private ApplicationNode application;
        private Label lblCurrentVersion;
        private Label lblNewVersion;
        private TextBox txtNewVersion;
        private CheckBox chkGenerateConfigFile;
        private Button btnOk;
        private Button btnCancel;

        public CreateNewVersionWizard()
        {
            InitializeComponent();
        }

        /// <summary>The application node a new version is made of.</summary>
        public ApplicationNode Application
        {
            get { return application; }
            set
            {
                application = value;
                Version current = CurrentVersion;
                lblCurrentVersion.Text = "Current version: " + (current == null ? string.Empty : current.ToString());
                txtNewVersion.Text = current == null ? "1.0.0.0" : NextVersion(current).ToString();
                // Name is read without a null check, so the setter needs a non-null node.
                this.Text = SR.CreateNewVersionMenuText + " - " + application.Name;
            }
        }

        /// <summary>The version number entered, once the dialog closed with OK.</summary>
        public Version NewVersion { get; private set; }

        public bool GenerateConfigFile
        {
            get { return chkGenerateConfigFile.Checked; }
        }

        private Version CurrentVersion
        {
            get { return application == null ? null : application.objVGApplication.Version; }
        }

        /// <summary>The current version with its last given part raised by one: 1.2 gives 1.3, 1.2.3.4 gives 1.2.3.5.</summary>
        private static Version NextVersion(Version version)
        {
            // Version reports parts that were not given as -1, so these checks find the last given
            // part. For 3.4.7, Build is 7 and Revision is -1, which gives 3.4.8.
            if (version.Revision >= 0)
            {
                return new Version(version.Major, version.Minor, version.Build, version.Revision + 1);
            }
            if (version.Build >= 0)
            {
                return new Version(version.Major, version.Minor, version.Build + 1);
            }
            return new Version(version.Major, version.Minor + 1);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Version version;
            string message = null;
            // Version.TryParse needs two to four numeric parts, so "2" alone is rejected.
            if (!Version.TryParse(txtNewVersion.Text.Trim(), out version))
            {
                message = "The version number is not valid (for example 1.0.0.0).";
            }
            else if (CurrentVersion != null && version <= CurrentVersion)
            {
                message = "The new version must be higher than the current version " + CurrentVersion + ".";
            }
            if (message != null)
            {
                MessageBox.Show(this, message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // None keeps the dialog open despite btnOk's OK result, and NewVersion stays
                // unset.
                this.DialogResult = DialogResult.None;
                return;
            }
            NewVersion = version;
        }

        private void InitializeComponent()
        {
            this.lblCurrentVersion = new Label();
            this.lblNewVersion = new Label();
            this.txtNewVersion = new TextBox();
            this.chkGenerateConfigFile = new CheckBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblCurrentVersion.AutoSize = true;
            this.lblCurrentVersion.Location = new System.Drawing.Point(12, 12);

            this.lblNewVersion.Text = "New version:";
            this.lblNewVersion.AutoSize = true;
            this.lblNewVersion.Location = new System.Drawing.Point(12, 43);
            this.txtNewVersion.Location = new System.Drawing.Point(110, 40);
            this.txtNewVersion.Width = 150;

            this.chkGenerateConfigFile.Text = "Generate the configuration file of the new version";
            this.chkGenerateConfigFile.AutoSize = true;
            this.chkGenerateConfigFile.Location = new System.Drawing.Point(12, 72);

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(234, 105);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(315, 105);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(402, 140);
            this.Controls.AddRange(new Control[] { lblCurrentVersion, lblNewVersion, txtNewVersion, chkGenerateConfigFile, btnOk, btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
