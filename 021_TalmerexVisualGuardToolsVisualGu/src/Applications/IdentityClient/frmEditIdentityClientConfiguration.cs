/*
 * Fills the text boxes from an existing client or proposes a name for a new one. On OK the client
 * is saved through the runtime's identity app client store. A new client gets the application's
 * repository id and the platform type. An existing client keeps its own values and only has its
 * name and description replaced.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    /// <summary>
    /// Creates (client null) or edits the identity client of an application for one platform:
    /// its name and description. The client is stored when the dialog closes with OK.
    /// </summary>
    internal class frmEditIdentityClientConfiguration : Form
    {
        private VGSecurityRuntime _runtime;
        private VGApplication _application;
        private VGIdentityClientPlatformType _platformType;
        private VGIdentityAppClient _client;
        private Label lblName;
        private TextBox txtName;
        private Label lblDescription;
        private TextBox txtDescription;
        private Button btnOk;
        private Button btnCancel;

        public frmEditIdentityClientConfiguration(VGSecurityRuntime runtime, VGApplication application, VGIdentityClientPlatformType platformType, VGIdentityAppClient client)
        {
            _runtime = runtime;
            _application = application;
            _platformType = platformType;
            _client = client;
            InitializeComponent();

            this.Text = application.Name + " - " + platformType;
            if (client != null)
            {
                txtName.Text = client.Name;
                txtDescription.Text = client.Description;
            }
            else
            {
                // The proposed name is the application name, a space and the platform's enum text.
                txtName.Text = application.Name + " " + platformType;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                // An empty or blank name shows the name label's text as the warning and keeps the
                // dialog open.
                MessageBox.Show(this, lblName.Text, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.DialogResult = DialogResult.None;
                return;
            }

            // An existing client is changed in place, so the caller's object carries the new name
            // and description before the save runs.
            VGIdentityAppClient client = _client ?? new VGIdentityAppClient
            {
                ApplicationId = _application.RepositoryId,
                PlatformType = _platformType
            };
            client.Name = name;
            client.Description = txtDescription.Text;
            // The save runs before the form closes with OK. If it throws, the exception leaves the
            // click handler.
            _runtime.IdentityAppClients.SaveIdentityAppClient(client);
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblName.Text = "Name:";
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Width = 320;

            this.lblDescription.Text = "Description:";
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(12, 45);
            this.txtDescription.Location = new System.Drawing.Point(100, 42);
            this.txtDescription.Size = new System.Drawing.Size(320, 60);
            this.txtDescription.Multiline = true;

            this.btnOk.Text = "OK";
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(264, 115);
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, 115);

            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, 150);
            this.Controls.AddRange(new Control[] { lblName, txtName, lblDescription, txtDescription, btnOk, btnCancel });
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
