/*
 * Builds INI text by replacing placeholders in one of two templates, then writes it to a file the
 * user chooses. The constructor lays out the controls in one column, ticks the modes the
 * repository supports and syncs the server fields. Generate requires a server URL when a server is
 * used, asks for a path and needs confirmation to overwrite an existing file. The dialog closes
 * with OK only after the file is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBAppGenerateConfiguration;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Generates the security section of a PowerBuilder application's configuration file: the
    /// templates of GenerateConfigConstants filled with the repository, the chosen options and,
    /// when the application connects through a VG server, the server's address, port and client
    /// credentials.
    /// </summary>
    internal class GenerateConfigurationForPBApplication : Form
    {
        private readonly VGRepositoryData repositoryData;
        private readonly VGSecurityRuntime runtime;
        private readonly ApplicationNode application;
        private readonly string defaultPath;
        /// <summary>
        /// InitializeComponent fills this with one box per entry of AuthenticationModeCodes, keyed
        /// by mode. BuildConfiguration looks each mode up here, so both must hold the same modes.
        /// </summary>
        private readonly Dictionary<VGAuthenticationMode, CheckBox> authenticationModeBoxes = new Dictionary<VGAuthenticationMode, CheckBox>();
        private CheckBox chkUseVGServer;
        private TextBox txtServerUrl;
        private TextBox txtPort;
        private TextBox txtClientId;
        private TextBox txtClientSecret;
        private CheckBox chkMergeRoles;
        private CheckBox chkDynamicBrowser;
        private CheckBox chkSilentMode;
        private CheckBox chkOfflineStore;
        private Button btnGenerate;
        private Button btnCancel;
        /// <summary>
        /// Running top coordinate of the layout. Each field moves it down 28 pixels, each checkbox
        /// 26 and the modes label 22, and the form height is taken from its final value.
        /// </summary>
        private int nextTop = 12;

        public GenerateConfigurationForPBApplication(VGRepositoryData repositoryData, VGSecurityRuntime runtime, ApplicationNode application, string defaultPath)
        {
            this.repositoryData = repositoryData;
            this.runtime = runtime;
            this.application = application;
            this.defaultPath = defaultPath;
            InitializeComponent();

            // This runs after InitializeComponent so that the boxes exist. A box is ticked only
            // when every bit of its mode is set in SupportedAuthenticationModes.
            foreach (KeyValuePair<VGAuthenticationMode, CheckBox> pair in authenticationModeBoxes)
            {
                pair.Value.Checked = (repositoryData.SupportedAuthenticationModes & pair.Key) == pair.Key;
            }
            // This call is needed because CheckedChanged fires only on later changes. The server
            // checkbox starts unchecked, so the four server fields start disabled.
            UpdateServerFields();
        }

        /// <summary>The code each authentication mode has in the file.</summary>
        private static readonly KeyValuePair<VGAuthenticationMode, string>[] AuthenticationModeCodes =
        {
            new KeyValuePair<VGAuthenticationMode, string>(VGAuthenticationMode.VisualGuard, GenerateConfigConstants.VGAuthentication_String),
            new KeyValuePair<VGAuthenticationMode, string>(VGAuthenticationMode.Windows, GenerateConfigConstants.WindowAuthentication_String),
            new KeyValuePair<VGAuthenticationMode, string>(VGAuthenticationMode.Database, GenerateConfigConstants.DBAuthentication_String),
            new KeyValuePair<VGAuthenticationMode, string>(VGAuthenticationMode.Federation, GenerateConfigConstants.FederatedAuthentication_String),
            new KeyValuePair<VGAuthenticationMode, string>(VGAuthenticationMode.WindowsByCredential, GenerateConfigConstants.WindowByCredAuthentication_String),
            new KeyValuePair<VGAuthenticationMode, string>(VGAuthenticationMode.Custom, GenerateConfigConstants.CustomAuthentication_String),
            new KeyValuePair<VGAuthenticationMode, string>(VGAuthenticationMode.Passwordless, GenerateConfigConstants.PLAAuthentication_String),
        };

        private static string YesNo(bool value)
        {
            return value ? GenerateConfigConstants.YES_STRING : GenerateConfigConstants.NO_STRING;
        }

        /// <summary>The text of the configuration section, from the options of the dialog.</summary>
        internal string BuildConfiguration()
        {
            // Codes follow the order of AuthenticationModeCodes, not click order. With no box
            // ticked, the modes placeholder becomes empty text.
            List<string> modes = new List<string>();
            foreach (KeyValuePair<VGAuthenticationMode, string> code in AuthenticationModeCodes)
            {
                if (authenticationModeBoxes[code.Key].Checked)
                {
                    modes.Add(code.Value);
                }
            }

            // The server template's four server placeholders are filled first, then the
            // placeholders both templates share.
            string text = chkUseVGServer.Checked ? GenerateConfigConstants.PBConfigFileWithVGServerText : GenerateConfigConstants.PBConfigFileWithoutVGServerText;
            if (chkUseVGServer.Checked)
            {
                text = text.Replace(GenerateConfigConstants.VGServerURL, txtServerUrl.Text.Trim())
                           .Replace(GenerateConfigConstants.VGServerPort, txtPort.Text.Trim())
                           .Replace(GenerateConfigConstants.VGClientId, txtClientId.Text.Trim())
                           .Replace(GenerateConfigConstants.VGClientSecret, txtClientSecret.Text.Trim());
            }
            // Replace swaps every occurrence, so a placeholder used several times gets the same
            // value each time.
            return text.Replace(GenerateConfigConstants.VGPBConnectionType, repositoryData.RepositoryConnectionTypeName)
                       .Replace(GenerateConfigConstants.VGRepositoryName, repositoryData.Name)
                       .Replace(GenerateConfigConstants.VGMergeRoles, YesNo(chkMergeRoles.Checked))
                       .Replace(GenerateConfigConstants.VGPBSupportedAuthenticationModes, string.Join(GenerateConfigConstants.Separator, modes))
                       .Replace(GenerateConfigConstants.VGDynamicBrowser, YesNo(chkDynamicBrowser.Checked))
                       .Replace(GenerateConfigConstants.VGSilentMode, YesNo(chkSilentMode.Checked))
                       .Replace(GenerateConfigConstants.VGOfflineMode, YesNo(chkOfflineStore.Checked));
        }

        private void UpdateServerFields()
        {
            // Disabled fields keep their text, but BuildConfiguration ignores it while the server
            // box is unticked.
            txtServerUrl.Enabled = txtPort.Enabled = txtClientId.Enabled = txtClientSecret.Enabled = chkUseVGServer.Checked;
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            // This is set first so that every early return below keeps the dialog open. The form
            // has no AcceptButton and btnGenerate has no DialogResult of its own.
            this.DialogResult = DialogResult.None;
            if (chkUseVGServer.Checked && txtServerUrl.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, PBGenerateConfigResource.VGServerURLRequired, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Configuration files (*.ini)|*.ini|All files (*.*)|*.*";
                // If defaultPath is not an existing folder, its parent folder is used instead.
                dialog.InitialDirectory = Directory.Exists(defaultPath) ? defaultPath : Path.GetDirectoryName(defaultPath);
                dialog.FileName = application.Name + ".ini";
                // The dialog's own overwrite prompt is turned off, so the confirmation below, with
                // its resource text, is the only prompt shown.
                dialog.OverwritePrompt = false;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                if (File.Exists(dialog.FileName)
                    && MessageBox.Show(this, PBGenerateConfigResource.GeneratePBConfigurationConfirmation, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                File.WriteAllText(dialog.FileName, BuildConfiguration());
            }
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Puts the caption at left 30, 3 pixels lower to line up with the text, and the control at
        /// left 150 on the current row, then moves the row down 28.
        /// </summary>
        private T AddField<T>(string caption, T control) where T : Control
        {
            Label label = new Label();
            label.Text = caption;
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(30, nextTop + 3);
            control.Location = new System.Drawing.Point(150, nextTop);
            control.Width = 270;
            this.Controls.Add(label);
            this.Controls.Add(control);
            nextTop += 28;
            return control;
        }

        /// <summary>
        /// A tooltip is attached only when help text is given, and each gets its own ToolTip
        /// instance.
        /// </summary>
        private CheckBox AddCheckBox(string caption, int left, string helpText)
        {
            CheckBox checkBox = new CheckBox();
            checkBox.Text = caption;
            checkBox.AutoSize = true;
            checkBox.Location = new System.Drawing.Point(left, nextTop);
            if (!string.IsNullOrEmpty(helpText))
            {
                new ToolTip().SetToolTip(checkBox, helpText);
            }
            this.Controls.Add(checkBox);
            nextTop += 26;
            return checkBox;
        }

        /// <summary>
        /// The call order fixes the layout: the server box and its four fields, the four option
        /// boxes, the modes label, one indented box per mode captioned with the enum name, then the
        /// buttons. The client height ends 40 pixels past the last row.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.chkUseVGServer = AddCheckBox("Connect through a VG server", 12, PBGenerateConfigResource.PBAppGenConfigVGServerHelpText);
            this.chkUseVGServer.CheckedChanged += (sender, e) => UpdateServerFields();
            this.txtServerUrl = AddField("Server URL:", new TextBox());
            this.txtPort = AddField("Port:", new TextBox());
            this.txtClientId = AddField("Client id:", new TextBox());
            this.txtClientSecret = AddField("Client secret:", new TextBox());
            this.txtClientSecret.UseSystemPasswordChar = true;

            this.chkMergeRoles = AddCheckBox("Merge roles", 12, PBGenerateConfigResource.PBAppGenConfigMergeRolesHelpText);
            this.chkDynamicBrowser = AddCheckBox("Dynamic browser", 12, PBGenerateConfigResource.PBAppGenConfigDynamicBrowserHelpText);
            this.chkSilentMode = AddCheckBox("Silent mode", 12, PBGenerateConfigResource.PBAppGenConfigSilentModeHelpText);
            this.chkOfflineStore = AddCheckBox("Offline store", 12, PBGenerateConfigResource.PBAppGenConfigOfflineStoreHelp);

            Label modesLabel = new Label();
            modesLabel.Text = "Supported authentication modes:";
            modesLabel.AutoSize = true;
            modesLabel.Location = new System.Drawing.Point(12, nextTop);
            new ToolTip().SetToolTip(modesLabel, PBGenerateConfigResource.PBAppGenConfigSupportedAuthHelpText);
            this.Controls.Add(modesLabel);
            nextTop += 22;
            foreach (KeyValuePair<VGAuthenticationMode, string> code in AuthenticationModeCodes)
            {
                authenticationModeBoxes[code.Key] = AddCheckBox(code.Key.ToString(), 30, null);
            }

            this.btnGenerate = new Button();
            this.btnGenerate.Text = "Generate";
            this.btnGenerate.Location = new System.Drawing.Point(264, nextTop + 5);
            this.btnGenerate.Click += new EventHandler(this.btnGenerate_Click);
            this.btnCancel = new Button();
            this.btnCancel.Text = "Cancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(345, nextTop + 5);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.btnCancel);

            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(432, nextTop + 40);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = PBGenerateConfigResource.GenerateConfigFormTitle;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
