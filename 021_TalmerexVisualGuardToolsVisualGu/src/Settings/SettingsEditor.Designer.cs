namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings
{
    partial class SettingsEditor
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsEditor));
            this._header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUserProfile = new ucDashboardButton();
            this.btnGroupProfile = new ucDashboardButton();
            this.btnRoleProfiles = new ucDashboardButton();
            this.btnModules = new ucDashboardButton();
            this.btnWebPortals = new ucDashboardButton();
            this.btnAdfs = new ucDashboardButton();
            this.btnEncryption = new ucDashboardButton();
            this.btnSMTP = new ucDashboardButton();
            this.btnDomains = new ucDashboardButton();
            this.btnIdentityServers = new ucDashboardButton();
            this.btnMisc = new ucDashboardButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            this._header.BackColor = System.Drawing.SystemColors.Control;
            this._header.CausesValidation = false;
            this._header.Image = ((System.Drawing.Image)(ImageResource.Settings48x8));
            this._header.Name = "_header";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.btnUserProfile);
            this.flowLayoutPanel1.Controls.Add(this.btnGroupProfile);
            this.flowLayoutPanel1.Controls.Add(this.btnRoleProfiles);
            this.flowLayoutPanel1.Controls.Add(this.btnModules);
            this.flowLayoutPanel1.Controls.Add(this.btnWebPortals);
            this.flowLayoutPanel1.Controls.Add(this.btnAdfs);
            this.flowLayoutPanel1.Controls.Add(this.btnEncryption);
            this.flowLayoutPanel1.Controls.Add(this.btnSMTP);
            this.flowLayoutPanel1.Controls.Add(this.btnDomains);
            this.flowLayoutPanel1.Controls.Add(this.btnIdentityServers);
            this.flowLayoutPanel1.Controls.Add(this.btnMisc);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnUserProfile
            // 
            resources.ApplyResources(this.btnUserProfile, "btnUserProfile");
            this.btnUserProfile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnUserProfile.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnUserProfile.ButtonColor = System.Drawing.Color.White;
            this.btnUserProfile.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnUserProfile.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnUserProfile.ButtonImage = ImageResource.UserEditorHeader;
            this.btnUserProfile.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnUserProfile.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnUserProfile.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnUserProfile.ButtonText = "User profile attributes";
            this.btnUserProfile.Name = "btnUserProfile";
            this.btnUserProfile.ButtonClicked += new System.EventHandler(this.btnUserProfile_Click);
            // 
            // btnGroupProfile
            // 
            resources.ApplyResources(this.btnGroupProfile, "btnGroupProfile");
            this.btnGroupProfile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnGroupProfile.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnGroupProfile.ButtonColor = System.Drawing.Color.White;
            this.btnGroupProfile.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnGroupProfile.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnGroupProfile.ButtonImage = ImageResource.group;
            this.btnGroupProfile.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnGroupProfile.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnGroupProfile.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnGroupProfile.ButtonText = "Group profile attributes";
            this.btnGroupProfile.Name = "btnGroupProfile";
            this.btnGroupProfile.ButtonClicked += new System.EventHandler(this.btnGroupProfile_Click);
            // 
            // btnRoleProfiles
            // 
            resources.ApplyResources(this.btnRoleProfiles, "btnRoleProfiles");
            this.btnRoleProfiles.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnRoleProfiles.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnRoleProfiles.ButtonColor = System.Drawing.Color.White;
            this.btnRoleProfiles.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnRoleProfiles.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnRoleProfiles.ButtonImage = ImageResource.RoleEditorHeader;
            this.btnRoleProfiles.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnRoleProfiles.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnRoleProfiles.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnRoleProfiles.ButtonText = "Role profile attributes";
            this.btnRoleProfiles.Name = "btnRoleProfiles";
            this.btnRoleProfiles.ButtonClicked += new System.EventHandler(this.btnRoleProfiles_Click);
            // 
            // btnModules
            // 
            resources.ApplyResources(this.btnModules, "btnModules");
            this.btnModules.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnModules.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnModules.ButtonColor = System.Drawing.Color.White;
            this.btnModules.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnModules.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnModules.ButtonImage = ImageResource.Module_48;
            this.btnModules.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnModules.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnModules.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnModules.ButtonText = "Modules";
            this.btnModules.Name = "btnModules";
            this.btnModules.ButtonClicked += new System.EventHandler(this.btnModules_Click);
            // 
            // btnWebPortals
            // 
            resources.ApplyResources(this.btnWebPortals, "btnWebPortals");
            this.btnWebPortals.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnWebPortals.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnWebPortals.ButtonColor = System.Drawing.Color.White;
            this.btnWebPortals.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnWebPortals.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnWebPortals.ButtonImage = ImageResource.sphere_48;
            this.btnWebPortals.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnWebPortals.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnWebPortals.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnWebPortals.ButtonText = "Web Portals";
            this.btnWebPortals.Name = "btnWebPortals";
            this.btnWebPortals.ButtonClicked += new System.EventHandler(this.btnWebPortals_Click);
            // 
            // btnAdfs
            // 
            resources.ApplyResources(this.btnAdfs, "btnAdfs");
            this.btnAdfs.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdfs.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnAdfs.ButtonColor = System.Drawing.Color.White;
            this.btnAdfs.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnAdfs.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnAdfs.ButtonImage = ImageResource.adfs_48;
            this.btnAdfs.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnAdfs.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnAdfs.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnAdfs.ButtonText = "Adfs Servers";
            this.btnAdfs.Name = "btnAdfs";
            this.btnAdfs.ButtonClicked += new System.EventHandler(this.btnAdfs_Click);
            // 
            // btnEncryption
            // 
            resources.ApplyResources(this.btnEncryption, "btnEncryption");
            this.btnEncryption.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnEncryption.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnEncryption.ButtonColor = System.Drawing.Color.White;
            this.btnEncryption.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnEncryption.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnEncryption.ButtonImage = ImageResource.PasswordPolicy_48;
            this.btnEncryption.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnEncryption.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnEncryption.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnEncryption.ButtonText = "Encryption";
            this.btnEncryption.Name = "btnEncryption";
            this.btnEncryption.ButtonClicked += new System.EventHandler(this.btnEncryption_Click);
            // 
            // btnSMTP
            // 
            resources.ApplyResources(this.btnSMTP, "btnSMTP");
            this.btnSMTP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSMTP.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnSMTP.ButtonColor = System.Drawing.Color.White;
            this.btnSMTP.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnSMTP.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnSMTP.ButtonImage = ImageResource.smtp_1_48x48;
            this.btnSMTP.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnSMTP.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnSMTP.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnSMTP.ButtonText = "SMTP Configuration";
            this.btnSMTP.Name = "btnSMTP";
            this.btnSMTP.ButtonClicked += new System.EventHandler(this.btnSMTP_Click);
            // 
            // btnDomains
            // 
            resources.ApplyResources(this.btnDomains, "btnDomains");
            this.btnDomains.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDomains.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnDomains.ButtonColor = System.Drawing.Color.White;
            this.btnDomains.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnDomains.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnDomains.ButtonImage = ImageResource.active_directory;
            this.btnDomains.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnDomains.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnDomains.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnDomains.ButtonText = "Domains";
            this.btnDomains.Name = "btnDomains";
            this.btnDomains.ButtonClicked += new System.EventHandler(this.btnDomains_Click);
            // 
            // btnIdentityServers
            // 
            resources.ApplyResources(this.btnIdentityServers, "btnIdentityServers");
            this.btnIdentityServers.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnIdentityServers.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnIdentityServers.ButtonColor = System.Drawing.Color.White;
            this.btnIdentityServers.ButtonDescription = "It allows to manage user profile attribtues\r\n sd sfsfhsf sfh shdf ";
            this.btnIdentityServers.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnIdentityServers.ButtonImage = ((System.Drawing.Image)(resources.GetObject("btnIdentityServers.ButtonImage")));
            this.btnIdentityServers.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnIdentityServers.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnIdentityServers.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnIdentityServers.ButtonText = "Identity Servers";
            this.btnIdentityServers.Name = "btnIdentityServers";
            this.btnIdentityServers.ButtonClicked += new System.EventHandler(this.btnIdentityServers_Click);
            // 
            // btnMisc
            // 
            resources.ApplyResources(this.btnMisc, "btnMisc");
            this.btnMisc.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnMisc.ButtonBorderColor = System.Drawing.Color.Empty;
            this.btnMisc.ButtonColor = System.Drawing.Color.White;
            this.btnMisc.ButtonDescription = "It allows to manage Miscellaneous settings";
            this.btnMisc.ButtonForeColor = System.Drawing.Color.Empty;
            this.btnMisc.ButtonImage = ImageResource._012_options_48;
            this.btnMisc.ButtonInfo1 = "It allows to manage user profile attribtues";
            this.btnMisc.ButtonInfo2 = "It allows to manage user profile attribtues";
            this.btnMisc.ButtonInfo3 = "It allows to manage user profile attribtues";
            this.btnMisc.ButtonText = "Miscellaneous";
            this.btnMisc.Name = "btnMisc";
            this.btnMisc.ButtonClicked += new System.EventHandler(this.btnMisc_ButtonClicked);
            // 
            // SettingsEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this._header);
            this.Name = "SettingsEditor";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header _header;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private ucDashboardButton btnUserProfile;
        private ucDashboardButton btnGroupProfile;
        private ucDashboardButton btnRoleProfiles;
        private ucDashboardButton btnModules;
        private ucDashboardButton btnWebPortals;
        private ucDashboardButton btnAdfs;
        private ucDashboardButton btnEncryption;
        private ucDashboardButton btnSMTP;
        private ucDashboardButton btnDomains;
        private ucDashboardButton btnIdentityServers;
        private ucDashboardButton btnMisc;
    }
}
