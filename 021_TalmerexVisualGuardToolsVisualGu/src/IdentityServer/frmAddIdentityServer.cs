/*
 * Runs a dialog that creates a new identity server or edits an existing one through the runtime's
 * IdentityServers API. The constructor fills the default-authentication list from the runtime's
 * supported modes, loads all existing servers once for duplicate-name checks, and, when a server
 * is passed, copies its values into the controls. Private properties turn control state into typed
 * values. The OK handler validates, then either creates a server from those values or writes them
 * onto the edited server and sends it for update. Checkbox handlers clear dependent options
 * (issuer URI, gRPC-Web, automatic Windows auth) when their parent option is unchecked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer
{
    /// <summary>
    /// Form for adding and updating IdentityServer.
    /// </summary>
    internal partial class frmAddIdentityServer : Form
    {
        #region  Private Members  
        /// <summary>
        /// Runtime used to list, create and update servers and to read the supported authentication
        /// modes.
        /// </summary>
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Server being edited; null in add mode. After a successful update it holds the object
        /// returned by the runtime.
        /// </summary>
        private VGIdentityServer _server;
        /// <summary>
        /// Set in the constructor whenever a server is passed. It chooses update over create in
        /// btnOK_Click and changes which duplicate-name rules ValidateControls applies.
        /// </summary>
        private bool isEditMode;

        /// <summary>
        /// Snapshot of all servers taken once in the constructor; later creates or updates are not
        /// reflected in it. If loading throws, it stays the empty initial list.
        /// </summary>
        private List<VGIdentityServer> _lstServers = new List<VGIdentityServer>();

        #endregion

        #region Properties

        public frmAddIdentityServer(VGSecurityRuntime runtime, VGIdentityServer server)
        {
            InitializeComponent();
            toolTip1.SetToolTip(chkIsGrpcEnabled, IdentityServerResources.IsGrpcEnabledTooltip);
            toolTip1.SetToolTip(chkIsGrpcWebEnabled, IdentityServerResources.IsGrpcWebEnabledTooltip);
            toolTip1.SetToolTip(chkIsWindowsAuthEnabled, IdentityServerResources.IsWindowAuthenticationEnabledTooltip);
            toolTip1.SetToolTip(chkIsAutomaticWindowsAuthEnabled, IdentityServerResources.IsAutomaticWindowAuthEnabledTooltip);
            toolTip1.SetToolTip(nmGrcpPortNo, IdentityServerResources.GrpcPortTooltip);
            _runtime = runtime;
            _server = server;
            txtName.Focus();
            // The designer sets this control's Maximum to 0. It is widened here, before
            // LoadIdentityServerDetails assigns the stored minutes, because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value above Maximum.
            nmCheckForRestartAtEveryXMin.Maximum = Int32.MaxValue;
            try
            {
                using (new WaitCursor())
                {
                    // Must run before LoadIdentityServerDetails: the DefaultAuthenticationMode
                    // setter can only select modes already present in the combo and falls back to
                    // Undefined otherwise.
                    this.FillAuthenticationModesForSupportedAuthentication();
                    _lstServers = _runtime.IdentityServers.GetAllIdentityServers();
                    if (server != null)
                    {
                        VGIdentityServer sv = _lstServers.Find(x => x.Id == server.Id);
                        if (sv != null)
                        {
                            // Only the local parameter is reassigned here. _server and
                            // LoadIdentityServerDetails still use the object the caller passed.
                            server = sv;
                        }
                        isEditMode = true;
                        this.Text = IdentityServerResources.EditServer;
                        this.LoadIdentityServerDetails();
                    }
                    else
                    {
                        this.Text = IdentityServerResources.AddServer;
                        // New servers start with Windows authentication checked and gRPC port 443.
                        // The port must lie within nmGrcpPortNo's range (designer maximum 99999)
                        // or the setter throws.
                        this.IsWindowsAuthenticationEnabled = true;
                        this.GrpcPort = 443;
                    }
                }
            }
            catch (Exception ex)
            {
                // Load errors are shown here and the constructor still completes, so the form can
                // open partly filled.
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog(); ;
            }

        }

        /// <summary>
        /// This method will enable/disable some Authentication mode as supported by the server.
        /// </summary>
        private void FillAuthenticationModesForSupportedAuthentication()
        {
            // Treated as a bit set: each mode is added only when all of its bits are present in
            // the supported value.
            VGAuthenticationMode supportedAuthMode = _runtime.SupportedAuthenticationModes;

            this.cboDefaultAuthentication.Items.Clear();
            // Undefined is always the first entry, so there is always a fallback item to select.
            this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Undefined.ToString());

            // When every bit of All is set, all four modes are added without testing them one by
            // one.
            if ((supportedAuthMode & VGAuthenticationMode.All) == VGAuthenticationMode.All)
            {
                this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Unique.ToString());
                this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Adfs.ToString());
                this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Manual.ToString());
                this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Validation.ToString());
            }
            else
            {
                // Example: supported = Unique | Manual gives the items Undefined, Unique, Manual,
                // in that order.
                if ((supportedAuthMode & VGAuthenticationMode.Unique) == VGAuthenticationMode.Unique)
                {
                    this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Unique.ToString());
                }

                if ((supportedAuthMode & VGAuthenticationMode.Adfs) == VGAuthenticationMode.Adfs)
                {
                    this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Adfs.ToString());
                }

                if ((supportedAuthMode & VGAuthenticationMode.Manual) == VGAuthenticationMode.Manual)
                {
                    this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Manual.ToString());
                }

                if ((supportedAuthMode & VGAuthenticationMode.Validation) == VGAuthenticationMode.Validation)
                {
                    this.cboDefaultAuthentication.Items.Add(VGAuthenticationMode.Validation.ToString());
                }

            }

            // Resets the selection to Undefined; in edit mode LoadIdentityServerDetails then
            // selects the stored mode.
            this.DefaultAuthenticationMode = VGAuthenticationMode.Undefined;
        }

        /// <summary>
        /// This method will load all IdentityServer information
        /// </summary>
        private void LoadIdentityServerDetails()
        {
            // Needs _server to be non-null, so it is called only from the edit branch of the
            // constructor.
            txtServerId.Text = _server.Id.ToString();
            txtName.Text = _server.Name;
            txtDescription.Text = _server.Description;
            chkIsOverwrite.Checked = _server.IsOverwriteCertificateDetailsWhenDeployed;
            // Set before the issuer text so that chkIsClustered_CheckedChanged, which empties the
            // URI when unchecked, cannot wipe the loaded value.
            chkIsClustered.Checked = _server.IsClustered;
            txtIssuerUri.Text = _server.IssuerUri;
            txtIssuerUri.ToolTip = txtIssuerUri.Text;
            chkAllowAutoRestart.Checked = _server.AllowAutoRestart;
            // The stored int converts implicitly to decimal. A value below the control's Minimum
            // throws, and the constructor's catch reports it.
            nmCheckForRestartAtEveryXMin.Value = _server.CheckForRestartAtEveryMinutes;
            this.DefaultDomain = _server.DefaultDomain;
            this.DefaultAuthenticationMode = _server.DefaultAuthenticationMode;
            // Windows auth is set before automatic Windows auth, and gRPC before gRPC-Web. That
            // way a parent's CheckedChanged handler clearing its child runs before the child's
            // stored value is applied.
            this.IsWindowsAuthenticationEnabled = _server.IsWindowsAuthenticationEnabled;
            this.IsAutomaticWindowsAuthenticationEnabled = _server.IsAutomaticWindowsAuthenticationEnabled;
            this.IsEnableGrpc = _server.IsEnableGrpc;
            this.IsEnableGrpcWeb = _server.IsEnableGrpcWeb;
            this.GrpcPort = _server.GrpcPort;
        }

        #endregion

        #region  Validation

        /// <summary>
        /// Validate controls.
        /// </summary>
        /// <returns></returns>
        private bool ValidateControls()
        {
            // Only null or empty text fails here. The test runs on the untrimmed text, while
            // saving and the duplicate checks trim it.
            if (string.IsNullOrEmpty(txtName.Text))
            {
                MessageBox.Show(IdentityServerResources.PleaseEnterName, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtName.Focus();
                return false;
            }

            if (chkIsClustered.Checked)
            {
                if (string.IsNullOrEmpty(txtIssuerUri.Text))
                {
                    MessageBox.Show(IdentityServerResources.PleaseEnterIssuerUri, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtIssuerUri.Focus();
                    return false;
                }

                // Checks the trimmed IssuerUri property, not the raw text. A relative value such
                // as "/connect" is rejected because an absolute URI is required. On failure the
                // box is cleared before the message is shown.
                if (!Uri.IsWellFormedUriString(this.IssuerUri, UriKind.Absolute))
                {
                    txtIssuerUri.Text = string.Empty;
                    MessageBox.Show(IdentityServerResources.PleaseEnterValidIssuerUri, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtIssuerUri.Focus();
                    return false;
                }

            }

            if (!isEditMode)
            {
                // Duplicate test is case-insensitive: the trimmed, lowercased input is compared
                // with each stored name lowercased. For example, " Main " matches an existing
                // "MAIN".
                if (_lstServers.Find(x => x.Name.ToLower() == txtName.Text.Trim().ToLower()) != null)
                {
                    MessageBox.Show(String.Format(IdentityServerResources.ServerAlreadyExists, txtName.Text), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtName.Text = string.Empty;
                    txtName.Select();
                    return false;
                }
                // A signing certificate is required only when creating. In edit mode a missing
                // selection keeps the existing certificate; see UpdateIdentityServer.
                if (Certificate == null)
                {
                    MessageBox.Show(IdentityServerResources.PleaseProvideSigningCerti, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtName.Focus();
                    return false;
                }

            }
            else
            {
                // The snapshot includes the edited server itself, so keeping its own name finds it
                // and passes the Id comparison below.
                var oldServer = _lstServers.Find(x => x.Name.ToLower() == txtName.Text.Trim().ToLower());
                if (oldServer != null)
                {
                    // A name owned by a different server is rejected, and the box is reset to the
                    // edited server's current name.
                    if (oldServer.Id.ToString().ToLower() != _server.Id.ToString().ToLower())
                    {
                        MessageBox.Show(String.Format(IdentityServerResources.ServerAlreadyExists, txtName.Text), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtName.Text = _server.Name;
                        txtName.Select();
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #region  Other methods
        /// <summary>
        /// Add new IdentityServer
        /// </summary>
        private void AddNewIdentityServer()
        {
            // Sends the trimmed name, while the description is sent untrimmed.
            // CheckForRestartAtEveryMinutes is converted from the control's decimal Value to int.
            _runtime.IdentityServers.CreateIdentityServer(
              txtName.Text.Trim(),
              txtDescription.Text,
              this.Certificate,
              this.CertificatePassword,
              chkIsClustered.Checked,
              this.IssuerUri,
              chkIsOverwrite.Checked,
              chkAllowAutoRestart.Checked,
              Convert.ToInt32(nmCheckForRestartAtEveryXMin.Value),
              this.DefaultDomain,
              this.DefaultAuthenticationMode,
              IsEnableGrpc,
              IsEnableGrpcWeb,
              GrpcPort,
              IsWindowsAuthenticationEnabled,
              IsAutomaticWindowsAuthenticationEnabled);
        }

        /// <summary>
        /// Update IdentityServer information.
        /// </summary>
        private void UpdateIdentityServer()
        {
            // Mutates the edited object in place before the update call, so a failure inside
            // UpdateIdentityServer leaves _server holding the new values.
            _server.Name = txtName.Text.Trim();
            _server.Description = txtDescription.Text;
            _server.IsOverwriteCertificateDetailsWhenDeployed = chkIsOverwrite.Checked;
            // Certificate and password are replaced only when a new certificate was chosen in this
            // dialog; otherwise the stored pair is kept.
            if (this.Certificate != null)
            {
                _server.SigningCertificatePassword = this.CertificatePassword;
                _server.SigningCertificate = this.Certificate;
            }
            _server.IsClustered = chkIsClustered.Checked;
            _server.IssuerUri = IssuerUri;
            _server.AllowAutoRestart = chkAllowAutoRestart.Checked;
            _server.CheckForRestartAtEveryMinutes = Convert.ToInt32(nmCheckForRestartAtEveryXMin.Value);
            _server.DefaultAuthenticationMode = this.DefaultAuthenticationMode;
            _server.DefaultDomain = this.DefaultDomain;
            _server.IsEnableGrpc = this.IsEnableGrpc;
            _server.IsEnableGrpcWeb = this.IsEnableGrpcWeb;
            _server.IsWindowsAuthenticationEnabled = this.IsWindowsAuthenticationEnabled;
            _server.IsAutomaticWindowsAuthenticationEnabled = this.IsAutomaticWindowsAuthenticationEnabled;
            _server.GrpcPort = this.GrpcPort;
            // The returned object replaces _server.
            _server = _runtime.IdentityServers.UpdateIdentityServer(_server);
        }

        #endregion

        #region Events

        /// <summary>
        /// On validation failure the form stays open with focus on the bad field. Exceptions from
        /// create or update are shown, and the form stays open without DialogResult.OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    if (ValidateControls())
                    {
                        if (isEditMode)
                        {
                            // update existing server
                            UpdateIdentityServer();
                        }
                        else
                        {
                            // create new server
                            AddNewIdentityServer();
                        }
                        // Callers can test for DialogResult.OK to know a server was saved.
                        this.DialogResult = DialogResult.OK;
                        this.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // When a modal form is closed this way, ShowDialog returns DialogResult.Cancel.
            this.Close();
        }

        private void btnSelectCertificate_Click(object sender, EventArgs e)
        {
            frmSelectSigningCertificate frmSelectCertificate = new frmSelectSigningCertificate();
            // A cancelled selection leaves any earlier certificate, password and path unchanged.
            if (frmSelectCertificate.ShowDialog() == DialogResult.OK)
            {
                this.Certificate = frmSelectCertificate.Certificate;
                this.CertificatePassword = frmSelectCertificate.CertificatePassword;
                txtCertiPath.Text = frmSelectCertificate.CertificatePath;
            }
        }

        private void chkIsClustered_CheckedChanged(object sender, EventArgs e)
        {
            // The issuer URI is editable only for clustered servers. Unchecking also empties it,
            // so saving a non-clustered server sends an empty IssuerUri.
            this.txtIssuerUri.Enabled = this.chkIsClustered.Checked;
            if (!this.chkIsClustered.Checked)
                this.txtIssuerUri.Text = string.Empty;

        }

        private void chkIsGrpcEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking gRPC also unchecks gRPC-Web. Checking gRPC-Web on its own is not blocked
            // here.
            if (!chkIsGrpcEnabled.Checked)
                chkIsGrpcWebEnabled.Checked = false;
        }

        private void chkIsWindowsAuthEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking Windows authentication also unchecks automatic Windows authentication, as
            // with the gRPC pair above.
            if (!chkIsWindowsAuthEnabled.Checked)
                chkIsAutomaticWindowsAuthEnabled.Checked = false;
        }

        #endregion events

        private void txtIssuerUri_TextChanged(object sender, EventArgs e)
        {
            // Keeps the tooltip equal to the full URI, which helps when it is longer than the box;
            // empty text clears the tooltip.
            if (string.IsNullOrEmpty(this.txtIssuerUri.Text))
            {
                this.txtIssuerUri.ToolTip = string.Empty;
                return;
            }
            this.txtIssuerUri.ToolTip = this.txtIssuerUri.Text;
        }

        #region Group Primary information
        /// <summary>
        /// Get selected signing certificate.
        /// </summary>
        private System.Security.Cryptography.X509Certificates.X509Certificate2 Certificate { get; set; }

        /// <summary>
        /// Get selected certificate password.
        /// </summary>
        private string CertificatePassword { get; set; }

        /// <summary>
        /// Maps between the enum and the combo's string items. The setter falls back to Undefined
        /// when a mode is not listed. For example, a stored Adfs with runtime support only for
        /// Unique shows Undefined, and saving would then write Undefined.
        /// </summary>
        private VGAuthenticationMode DefaultAuthenticationMode
        {
            get
            {
                VGAuthenticationMode defaultAuthenticationMode = VGAuthenticationMode.Undefined;
                if (this.cboDefaultAuthentication.SelectedItem == null)
                {
                    return VGAuthenticationMode.Undefined;
                }
                // Parses the selected item's text back to the enum; text that does not parse
                // yields Undefined.
                if (Enum.TryParse(Convert.ToString(this.cboDefaultAuthentication.SelectedItem), out defaultAuthenticationMode))
                {
                    return defaultAuthenticationMode;
                }
                return VGAuthenticationMode.Undefined;
            }
            set
            {
                if (value == VGAuthenticationMode.Undefined)
                {
                    this.cboDefaultAuthentication.SelectedItem = VGAuthenticationMode.Undefined.ToString();
                }
                else
                {
                    if (this.cboDefaultAuthentication.Items.Contains(value.ToString()))
                    {
                        this.cboDefaultAuthentication.SelectedItem = value.ToString();
                    }
                    else
                    {
                        this.cboDefaultAuthentication.SelectedItem = VGAuthenticationMode.Undefined.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the trimmed domain or an empty string, never null.
        /// </summary>
        private string DefaultDomain
        {
            get
            {
                if (String.IsNullOrEmpty(this.txtDefaultDomain.Text))
                {
                    return String.Empty;
                }
                else
                {
                    return this.txtDefaultDomain.Text.Trim();
                }
            }
            set
            {
                this.txtDefaultDomain.Text = value;
            }
        }

        /// <summary>
        /// Returns the trimmed URI or an empty string. Both validation and saving read this value
        /// instead of the raw text.
        /// </summary>
        private string IssuerUri
        {
            get
            {
                if (String.IsNullOrEmpty(this.txtIssuerUri.Text))
                {
                    return String.Empty;
                }
                else
                {
                    return this.txtIssuerUri.Text.Trim();
                }
            }
            set
            {
                this.txtIssuerUri.Text = value;
            }
        }

        #endregion

        #region Group Configure gRPC 

        private bool IsEnableGrpc
        {
            get { return chkIsGrpcEnabled.Checked; }
            set { chkIsGrpcEnabled.Checked = value; }
        }

        private bool IsEnableGrpcWeb
        {
            get { return chkIsGrpcWebEnabled.Checked; }
            set { chkIsGrpcWebEnabled.Checked = value; }
        }

        private bool IsWindowsAuthenticationEnabled
        {
            get { return chkIsWindowsAuthEnabled.Checked; }
            set { chkIsWindowsAuthEnabled.Checked = value; }
        }

        private bool IsAutomaticWindowsAuthenticationEnabled
        {
            get { return chkIsAutomaticWindowsAuthEnabled.Checked; }
            set { chkIsAutomaticWindowsAuthEnabled.Checked = value; }
        }

        /// <summary>
        /// The decimal control value is converted to int on read. Assigning a port outside the
        /// control's Minimum–Maximum range throws ArgumentOutOfRangeException.
        /// </summary>
        private int GrpcPort
        {
            get { return Convert.ToInt32(nmGrcpPortNo.Value); }
            set { nmGrcpPortNo.Value = value; }
        }

        #endregion
    }
}
