/*
 * Builds the settings dashboard: a set of tiles, one per repository area, each showing a title, a
 * description and up to three summary lines read from the security runtime. The constructor stores
 * the runtime and settings node, builds the designer controls, colors them, hides every tile and
 * fills in localized text, then asks the runtime for counts and details for each tile the node's
 * permission flags allow. Clicking a tile looks for a child of the settings node whose name
 * matches that tile's resource title, ignoring case, and selects it. Refresh re-runs the data
 * pass, and errors are traced rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.IdentityServerIdentity;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.WorkflowIdentity;
using Talmerex.VisualGuard.Security.Common.Crypto;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Domains.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Encryption.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Adfs.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.IdentityServer.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Modules.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.WebPortal.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.SMTPSettings.ResourceFiles;
using Talmerex.VisualGuard.Security.Domain;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Settings
{
    /// <summary>
    /// Displays various tiles to change/view the repository
    /// </summary>
    internal partial class SettingsEditor : VGEditor
    {
        #region Fields
        /// <summary>
        /// Source of every figure on the tiles: profile attributes, groups, roles, modules, ADFS
        /// servers, web portals, crypto and SMTP data, domains, identity servers and impersonated
        /// identities are all read through it.
        /// </summary>
        VGSecurityRuntime _runtime;
        /// <summary>
        /// Supplies both the permission flags that decide which tiles are shown and the child Nodes
        /// collection that clicks navigate into. It must be non-null before
        /// UpdateDashboardInformation or FindNode run.
        /// </summary>
        SettingsNode _settingsNode = null;

        #endregion
        #region Fill colors

        /// <summary>
        /// Adds nine color bags and copies their fill and border colors onto the tiles as
        /// background and text colors. It depends on InitializeComponent having already created the
        /// buttons, and on lstBag's field initializer, which runs before any constructor body, so
        /// the list exists even though it is declared below.
        /// </summary>
        void FillColors()
        {
            // Every bag holds the same white fill and the same dark border color, so the tiles
            // look alike; giving an area its own color means changing its bag here.
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));
            lstBag.Add(new ChartColorBag(Color.White, Color.FromArgb(0, 0, 64)));

            // Each index of lstBag feeds one tile, except index 8, which encryption and
            // miscellaneous both read. A second call would append nine more bags, but indices 0 to
            // 8 would still point at the first ones.
            btnUserProfile.ButtonColor = lstBag[0].FillColor;
            btnUserProfile.ButtonForeColor = lstBag[0].BorderColor;

            btnGroupProfile.ButtonColor = lstBag[1].FillColor;
            btnGroupProfile.ButtonForeColor = lstBag[1].BorderColor;

            btnRoleProfiles.ButtonColor = lstBag[2].FillColor;
            btnRoleProfiles.ButtonForeColor = lstBag[2].BorderColor;

            btnModules.ButtonColor = lstBag[3].FillColor;
            btnModules.ButtonForeColor = lstBag[3].BorderColor;

            btnWebPortals.ButtonColor = lstBag[4].FillColor;
            btnWebPortals.ButtonForeColor = lstBag[4].BorderColor;

            btnAdfs.ButtonColor = lstBag[5].FillColor;
            btnAdfs.ButtonForeColor = lstBag[5].BorderColor;

            btnDomains.ButtonColor = lstBag[6].FillColor;
            btnDomains.ButtonForeColor = lstBag[6].BorderColor;

            btnSMTP.ButtonColor = lstBag[7].FillColor;
            btnSMTP.ButtonForeColor = lstBag[7].BorderColor;

            btnEncryption.ButtonColor = lstBag[8].FillColor;
            btnEncryption.ButtonForeColor = lstBag[8].BorderColor;

            // btnIdentityServers gets no bag here, so it keeps the colors set in
            // InitializeComponent.
            btnMisc.ButtonColor = lstBag[8].FillColor;
            btnMisc.ButtonForeColor = lstBag[8].BorderColor;
            
        }

        #endregion
        List<ChartColorBag> lstBag = new List<ChartColorBag>();

        #region Constructor

        /// <summary>
        /// Initialize SettingsEditor
        /// </summary>
        /// <param name="runtime">VGSecurityRuntime</param>
        /// <param name="settingNode">SettingNode</param>
        public SettingsEditor(VGSecurityRuntime runtime, SettingsNode settingNode)
        {
            // Both fields are assigned before any call below, because UpdateDashboardInformation
            // reads the permission flags and runtime services through them.
            this._runtime = runtime;
            this._settingsNode = settingNode;

            // Controls must exist before FillColors, the header texts and InitializeButtons touch
            // them. The order after that matters too, since InitializeButtons hides every tile and
            // UpdateDashboardInformation then shows only the permitted ones.
            this.InitializeComponent();
            FillColors();
            // The header title and description come from localized resources and replace the
            // values the designer resources applied.
            this._header.Title = SettingsResources.SettingsTitle;
            this._header.Description = SettingsResources.SettingsDesc;

            InitializeButtons();
            UpdateDashboardInformation();
        }

        #endregion


        /// <summary>
        /// Initialize buttons.
        /// </summary>
        void InitializeButtons()
        {
            //disable visibilty. updatedashboard methods will put back visibility depending on permissions
            this.btnUserProfile.Visible = false;
            // All eleven tiles start hidden, so a tile the user lacks permission for is never
            // shown, not even while the data pass runs.
            this.btnRoleProfiles.Visible = false;
            this.btnGroupProfile.Visible = false;
            this.btnModules.Visible = false;
            this.btnAdfs.Visible = false;
            this.btnWebPortals.Visible = false;
            this.btnEncryption.Visible = false;
            this.btnDomains.Visible = false;
            this.btnSMTP.Visible = false;
            this.btnIdentityServers.Visible = false;
            this.btnMisc.Visible = false;

            //set button data

            this.btnUserProfile.ButtonText = UserResources.UserProfileAttributesTitle;
            // Titles and descriptions come from each area's own resource class. These same title
            // strings are the names FindNode later matches, so a tile and its tree node stay
            // linked only while the resource value and the node name agree, ignoring case.
            this.btnUserProfile.ButtonDescription = UserResources.UserProfileAttributesDesc;

            this.btnGroupProfile.ButtonText = GroupResources.GroupProfileAttributesTitle;
            this.btnGroupProfile.ButtonDescription = GroupResources.GroupProfileAttributesDesc;

            this.btnRoleProfiles.ButtonText = RoleResources.RoleProfileAttributesTitle;
            this.btnRoleProfiles.ButtonDescription = RoleResources.RoleProfileAttributesDesc;

            this.btnModules.ButtonText = ModuleResources.ModuleNodeTitle;
            this.btnModules.ButtonDescription = ModuleResources.ModuleNodeDesc;

            this.btnAdfs.ButtonText = AdfsResources.AdfsTitle;
            this.btnAdfs.ButtonDescription = AdfsResources.AdfsNodeDesc;

            // This tile and the next three assign the control's Text rather than ButtonText, so
            // the ButtonText value from InitializeComponent stays as it was.
            this.btnWebPortals.Text = WebPortalResources.WebPortalTitle;
            this.btnWebPortals.ButtonDescription = WebPortalResources.WebPortalDesc;

            this.btnEncryption.Text = EncryptionResources.EncryptionTitle;
            this.btnEncryption.ButtonDescription = EncryptionResources.EncryptionDesc;

            this.btnSMTP.Text = SMTPResources.SMTPTitle;
            this.btnSMTP.ButtonDescription = SMTPResources.SMTPDescription;

            this.btnDomains.Text = DomainResources.DomainsTitle;
            this.btnDomains.ButtonDescription = DomainResources.DomainsDesc;

            this.btnIdentityServers.Text = IdentityServerResources.IdentityServerTitle;
            this.btnIdentityServers.ButtonDescription = IdentityServerResources.IdentityServerDescription;

            this.btnMisc.ButtonText = SettingsResources.MiscTitle;
            this.btnMisc.ButtonDescription = SettingsResources.MiscDescription;

        }


        /// <summary>
        /// Update Dashboard button values
        /// </summary>
        void UpdateDashboardInformation()
        {
            // One try block covers every tile. If any runtime call throws, the exception is
            // traced, and every tile after the failing one keeps its hidden state and designer
            // placeholder text, while tiles already filled stay as they are. This method only ever
            // sets Visible to true, so a rerun through Refresh can reveal tiles but never hides
            // one.
            try
            {
                // Each section follows the same pattern: check a flag on the settings node, show
                // the tile, fetch the data, then format counts into the info lines through
                // resource format strings that take the value as their argument.
                if (this._settingsNode.CanReadProfileAttributes)
                {
                    this.btnUserProfile.Visible = true;
                    List<VGProfileAttribute> lstuserProfileAttribute =  _runtime.Profile.GetAllProfileAttributes();

                    this.btnUserProfile.ButtonInfo1 = string.Format(SettingsResources.NoOfAttributes, lstuserProfileAttribute.Count.ToString());
                    // Visible and read-only are counted separately over the full list, so one
                    // attribute can count in both. For example, 12 attributes with 5 visible and 3
                    // read-only give the lines for 12, 5 and 3.
                    this.btnUserProfile.ButtonInfo2 = string.Format(SettingsResources.VisibleCounts, lstuserProfileAttribute.FindAll((VGProfileAttribute x) => { return x.IsVisible; }).Count.ToString());
                    this.btnUserProfile.ButtonInfo3 = string.Format(SettingsResources.ReadOnlyCounts, lstuserProfileAttribute.FindAll((VGProfileAttribute x) => { return x.IsReadOnly; }).Count.ToString());
                }

                if (this._settingsNode.CanReadGroupProfileAttributes)
                {
                    this.btnGroupProfile.Visible = true;
                    // The group and role calls take two arguments, 0 and int.MaxValue, unlike the
                    // user profile call; the counts below cover whatever list comes back.
                    List<VGGroupProfileAttribute> lstGroupprofileAttributes = this._runtime.Groups.GetAllProfileAttributes(0, int.MaxValue);

                    this.btnGroupProfile.ButtonInfo1 = string.Format(SettingsResources.NoOfAttributes, lstGroupprofileAttributes.Count.ToString());
                    this.btnGroupProfile.ButtonInfo2 = string.Format(SettingsResources.VisibleCounts, lstGroupprofileAttributes.FindAll((VGGroupProfileAttribute x) => { return x.IsVisible; }).Count.ToString());
                    this.btnGroupProfile.ButtonInfo3 = string.Format(SettingsResources.ReadOnlyCounts, lstGroupprofileAttributes.FindAll((VGGroupProfileAttribute x) => { return x.IsReadOnly; }).Count.ToString());
                }

                if (this._settingsNode.CanReadRoleProfileAttributes)
                {
                    this.btnRoleProfiles.Visible = true;
                    List<VGRoleProfileAttribute> lstRoleProfileAttributes = this._runtime.Roles.GetAllProfileAttributes(0, int.MaxValue);
                    this.btnRoleProfiles.ButtonInfo1 = string.Format(SettingsResources.NoOfAttributes, lstRoleProfileAttributes.Count.ToString());
                    this.btnRoleProfiles.ButtonInfo2 = string.Format(SettingsResources.VisibleCounts, lstRoleProfileAttributes.FindAll((VGRoleProfileAttribute x) => { return x.IsVisible; }).Count.ToString());
                    this.btnRoleProfiles.ButtonInfo3 = string.Format(SettingsResources.ReadOnlyCounts, lstRoleProfileAttributes.FindAll((VGRoleProfileAttribute x) => { return x.IsReadOnly; }).Count.ToString());
                }

                if (this._settingsNode.CanReadModule)
                {
                    this.btnModules.Visible = true;
                    List<VGModule> lstModules = this._runtime.Modules.GetAllModules();
                    this.btnModules.ButtonInfo1 = string.Format(SettingsResources.NoOfModules, lstModules.Count.ToString());
                    // Only modules whose ModuleType equals VGModuleType.Identity are counted in
                    // the second line. ButtonInfo3 is cleared so the designer's placeholder text
                    // is not shown.
                    this.btnModules.ButtonInfo2 = string.Format(SettingsResources.IdentityModules, lstModules.FindAll((VGModule x) => { return x.ModuleType == VGModuleType.Identity; }).Count.ToString());
                    this.btnModules.ButtonInfo3 = string.Empty;
                }

                if (this._settingsNode.CanReadAdfsServers)
                {
                    this.btnAdfs.Visible = true;
                    List<VGAdfsServer> lstAdfsServers = this._runtime.AdfsServers.GetAllAdfsServer();
                    this.btnAdfs.ButtonInfo1 = string.Format(SettingsResources.NoOfAdfs, lstAdfsServers.Count.ToString());
                    // Tiles with a single figure blank out the unused info lines for the same
                    // reason.
                    this.btnAdfs.ButtonInfo2 = string.Empty;
                    this.btnAdfs.ButtonInfo3 = string.Empty;
                }

                if (this._settingsNode.CanReadWebPortals)
                {
                    this.btnWebPortals.Visible = true;
                    // Web portals, domains and identity servers below follow the same single-count
                    // shape.
                    List<VGWebPortal> lstWebPortals = this._runtime.WebPortals.GetAllWebPortals();
                    this.btnWebPortals.ButtonInfo1 = string.Format(SettingsResources.NoOfWebPortals, lstWebPortals.Count.ToString());
                    this.btnWebPortals.ButtonInfo2 = string.Empty;
                    this.btnWebPortals.ButtonInfo3 = string.Empty;
                }
                
                if (this._settingsNode.CanReadEncryptionDetails)
                {
                    this.btnEncryption.Visible = true;
                    VGCryptoInfo cryptoInfo = _runtime.Repository.GetCryptographyInfo();
                    string communication = string.Empty;
                    string storage = string.Empty;
                    // A null crypto info leaves both details empty, so the lines still render with
                    // an empty value instead of throwing.
                    if (cryptoInfo != null)
                    {
                        communication = cryptoInfo.CommunicationDetails;
                        storage = cryptoInfo.StorageDetails;
                    }

                    this.btnEncryption.ButtonInfo1 = string.Format(SettingsResources.CommunicationEncryption, communication);
                    this.btnEncryption.ButtonInfo2 = string.Format(SettingsResources.StorageEncryption, storage);
                    this.btnEncryption.ButtonInfo3 = string.Empty;
                }
                
                if (this._settingsNode.CanReadSMTP)
                {
                    this.btnSMTP.Visible = true;
                    VGSmtpData smtpData = _runtime.Repository.GetSmtpData();

                    // Host and port fall back to the NotSpecified text when there is no SMTP data,
                    // when the host is empty, or when the port is 0. For example, Host "" and Port
                    // 25 give host NotSpecified and port "25".
                    string host = SettingsResources.NotSpecified;
                    string port = SettingsResources.NotSpecified;
                    if (smtpData != null)
                    {
                        if (!string.IsNullOrEmpty(smtpData.Host))
                        {
                            host = smtpData.Host;
                        }
                        if (smtpData.Port != 0)
                        {
                            // Only 0 counts as unset; any other value is shown as it is.
                            port = Convert.ToString(smtpData.Port);
                        }
                    }
                    this.btnSMTP.ButtonInfo1 = string.Format(SettingsResources.SMTPHost, host);
                    this.btnSMTP.ButtonInfo2 = string.Format(SettingsResources.SMTPPort, port);
                    this.btnSMTP.ButtonInfo3 = string.Empty;
                }
                
                if (this._settingsNode.CanReadDomains)
                {
                    this.btnDomains.Visible = true;
                    List<VGDomain> lstVgDomains = this._runtime.Domains.GetAllDomains();
                    this.btnDomains.ButtonInfo1 = string.Format(SettingsResources.NoOfDomains, lstVgDomains.Count.ToString());
                    this.btnDomains.ButtonInfo2 = string.Empty;
                    this.btnDomains.ButtonInfo3 = string.Empty;
                }

                // This tile is gated by CanManageIdentityServers rather than a read flag, as is
                // the miscellaneous tile below.
                if (this._settingsNode.CanManageIdentityServers)
                {
                    this.btnIdentityServers.Visible = true;
                    List<VGIdentityServer> lstIdentityServers = this._runtime.IdentityServers.GetAllIdentityServers();
                    this.btnIdentityServers.ButtonInfo1 = string.Format(SettingsResources.NoOfIdentityServers, lstIdentityServers.Count.ToString());
                    this.btnIdentityServers.ButtonInfo2 = string.Empty;
                    this.btnIdentityServers.ButtonInfo3 = string.Empty;
                }

                if (this._settingsNode.CanManageMiscSettings)
                {
                    this.btnMisc.Visible = true;
                    // Misc details have their own try block, so their failures are reported there
                    // and never reach the catch below.
                    this.LoadMiscDetails();
                }
            }
            catch (Exception ex)
            {
                // Errors are only traced here. The user sees no message, just tiles left hidden or
                // unfilled.
                VGTrace.TraceException(ex);
            }
        }

        /// <summary>
        /// Load Miscellaneous Details
        /// </summary>
        private void LoadMiscDetails()
        {
            // The WaitCursor is disposed when the using block ends, including after the error
            // dialog closes.
            using (new Talmerex.VisualGuard.Common.UI.WaitCursor())
            {
                try
                {
                    //Identity Server Setting
                    string userNameIdServer = string.Empty;
                    string userNameWorkFlow = string.Empty;
                    // Each impersonated identity is looked up separately, and a null result yields
                    // the None text.
                    VGIdentityServerIdentity vgIdServerIdentity = this._runtime.IdentityServers.GetIdentityServerImpersonatedUserIdentity();
                    if (vgIdServerIdentity == null)
                    {
                        userNameIdServer = SettingsResources.None;
                    }
                    else
                    {
                        // A blank or whitespace-only Username falls back to the identity's Name,
                        // so an identity with Username "  " and Name "svc" shows "svc".
                        userNameIdServer = string.IsNullOrWhiteSpace(vgIdServerIdentity.Username) ? vgIdServerIdentity.Name : vgIdServerIdentity.Username;
                    }
                    //WorkFlow Setting
                    VGWorkflowIdentity workFlowIdentity = this._runtime.WorkFlow.GetWorkFlowImpersonatedUserIdentity();
                    if (workFlowIdentity == null)
                    {
                        userNameWorkFlow = SettingsResources.None;
                    }
                    else
                    {
                        // Same fallback as the identity server line above.
                        userNameWorkFlow = string.IsNullOrWhiteSpace(workFlowIdentity.Username) ? workFlowIdentity.Name : workFlowIdentity.Username;
                    }
                    // Both lines are written only after both lookups succeed. If the workflow
                    // lookup throws, neither line changes from its earlier text.
                    this.btnMisc.ButtonInfo1 = string.Format(SettingsResources.IdServerImpersonateUser, userNameIdServer);
                    this.btnMisc.ButtonInfo2 = string.Format(SettingsResources.WorkflowImpersonateUser, userNameWorkFlow);
                    this.btnMisc.ButtonInfo3 = string.Empty;
                }
                catch (System.Exception ex)
                {
                    // Unlike the outer data pass, a failure here is traced and also shown in a
                    // modal dialog, with the stack trace as the message, which blocks until the
                    // user closes it.
                    VGTrace.TraceException(ex);
                    UnhandledExceptionForm exDialog = new UnhandledExceptionForm(ex, true);
                    exDialog.MessageText = ex.StackTrace;
                    exDialog.ShowDialog();
                }
            }
        }


        /// <summary>
        /// Decides tile visibility from which child nodes exist under the settings node, not from
        /// permission flags. It hides nine tiles, then shows and relabels each one whose resource
        /// title matches a node name. The identity server tile is not hidden first but can be
        /// shown, and the miscellaneous tile is not touched.
        /// </summary>
        void CheckPermissions()
        {
            this.btnUserProfile.Visible = false;
            this.btnRoleProfiles.Visible = false;
            this.btnGroupProfile.Visible = false;
            this.btnModules.Visible = false;
            this.btnAdfs.Visible = false;
            this.btnWebPortals.Visible = false;
            this.btnEncryption.Visible = false;
            this.btnDomains.Visible = false;
            this.btnSMTP.Visible = false;
            // FindNode is a linear scan, so this method walks the node collection once per tile.
            if (FindNode(UserResources.UserProfileAttributesTitle) != null)
            {
                this.btnUserProfile.Visible = true;
                this.btnUserProfile.ButtonText = UserResources.UserProfileAttributesTitle;
                this.btnUserProfile.ButtonDescription = UserResources.UserProfileAttributesDesc;
            }

            if (FindNode(GroupResources.GroupProfileAttributesTitle) != null)
            {
                this.btnGroupProfile.Visible = true;
                this.btnGroupProfile.ButtonText = GroupResources.GroupProfileAttributesTitle;
                this.btnGroupProfile.ButtonDescription = GroupResources.GroupProfileAttributesDesc;
            }

            if (FindNode(RoleResources.RoleProfileAttributesTitle) != null)
            {
                this.btnRoleProfiles.Visible = true;
                this.btnRoleProfiles.ButtonText = RoleResources.RoleProfileAttributesTitle;
                this.btnRoleProfiles.ButtonDescription = RoleResources.RoleProfileAttributesDesc;
            }

            if (FindNode(ModuleResources.ModuleNodeTitle) != null)
            {
                this.btnModules.Visible = true;
                this.btnModules.ButtonText = ModuleResources.ModuleNodeTitle;
                this.btnModules.ButtonDescription = ModuleResources.ModuleNodeDesc;
            }

            if (FindNode(AdfsResources.AdfsTitle) != null)
            {
                this.btnAdfs.Visible = true;
                this.btnAdfs.ButtonText = AdfsResources.AdfsTitle;
                this.btnAdfs.ButtonDescription = AdfsResources.AdfsNodeDesc;
            }

            if (FindNode(WebPortalResources.WebPortalTitle) != null)
            {
                this.btnWebPortals.Visible = true;
                this.btnWebPortals.Text = WebPortalResources.WebPortalTitle;
                this.btnWebPortals.ButtonDescription = WebPortalResources.WebPortalDesc;
            }

            if (FindNode(EncryptionResources.EncryptionTitle) != null)
            {
                this.btnEncryption.Visible = true;
                this.btnEncryption.Text = EncryptionResources.EncryptionTitle;
                this.btnEncryption.ButtonDescription = EncryptionResources.EncryptionDesc;
            }

            if (FindNode(SMTPResources.SMTPTitle) != null)
            {
                this.btnSMTP.Visible = true;
                this.btnSMTP.Text = SMTPResources.SMTPTitle;
                this.btnSMTP.ButtonDescription = SMTPResources.SMTPDescription;
            }

            if (FindNode(DomainResources.DomainsTitle) != null)
            {
                this.btnDomains.Visible = true;
                this.btnDomains.Text = DomainResources.DomainsTitle;
                this.btnDomains.ButtonDescription = DomainResources.DomainsDesc;
            }

            if (FindNode(IdentityServerResources.IdentityServerTitle) != null)
            {
                this.btnIdentityServers.Visible = true;
                this.btnIdentityServers.Text = IdentityServerResources.IdentityServerTitle;
                this.btnIdentityServers.ButtonDescription = IdentityServerResources.IdentityServerDescription;
            }

        }


        /// <summary>
        /// Refresh UI controls
        /// </summary>
        public override void Refresh()
        {
            // Re-fetches every figure from the runtime. The tile texts set in InitializeButtons
            // and the colors are not reapplied.
            UpdateDashboardInformation();
        }

        /// <summary>
        /// Find and select the node with the specified name
        /// </summary>
        /// <param name="name">Node name</param>
        void FindAndSelectNode(string name)
        {
            // Lookup and selection failures, such as a null name or a node with a null Name, are
            // traced and swallowed, so a click that fails simply does nothing.
            try
            {
                Talmerex.VisualGuard.Common.UI.Nodes.Node node = FindNode(name);
                if (node != null)
                {
                    // SelectNode is called only on a match; when no child has the name, nothing
                    // happens.
                    node.SelectNode();
                }
            }catch(Exception ex)
            {
                VGTrace.TraceException(ex);
            }
        }


        /// <summary>
        /// Find the node with the specified name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Node, null if not found</returns>
        Talmerex.VisualGuard.Common.UI.Nodes.Node FindNode(string name)
        {
            // Both sides are lowercased before comparing, so "Domains" matches a node named
            // "DOMAINS". The first match in collection order wins, and null is returned when
            // nothing matches or the collection is empty.
            foreach (Talmerex.VisualGuard.Common.UI.Nodes.Node node in this._settingsNode.Nodes)
            {
                // A null name or a null node Name throws here.
                if (node.Name.ToLower() == name.ToLower())
                {
                    return node;
                }
            }
            return null;
        }

        /// <summary>
        /// Select GroupProfileAttribute node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnGroupProfile_Click(object sender, EventArgs e)
        {
            // Each click handler passes the same resource title its tile displays, so navigation
            // works only while a child node has that name, case aside.
            FindAndSelectNode(GroupResources.GroupProfileAttributesTitle);
        }

        /// <summary>
        /// Select userprofileattribute node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUserProfile_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(UserResources.UserProfileAttributesTitle);
        }


        /// <summary>
        /// Select Roleprofile node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRoleProfiles_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(RoleResources.RoleProfileAttributesTitle);
        }


        /// <summary>
        /// Select modules node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModules_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(ModuleResources.ModuleNodeTitle);
        }

        /// <summary>
        /// Select web portals node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnWebPortals_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(WebPortalResources.WebPortalTitle);
        }

        /// <summary>
        /// Select Adfs node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdfs_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(AdfsResources.AdfsTitle);
        }

        /// <summary>
        /// Select Encryption node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEncryption_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(EncryptionResources.EncryptionTitle);
        }

        /// <summary>
        /// Select SMTP node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSMTP_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(SMTPResources.SMTPTitle);
        }

        /// <summary>
        /// Select domains node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDomains_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(DomainResources.DomainsTitle);
        }

        /// <summary>
        /// Select Identity server node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnIdentityServers_Click(object sender, EventArgs e)
        {
            FindAndSelectNode(IdentityServerResources.IdentityServerTitle);
        }

        /// <summary>
        /// Select Miscellaneous node
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnMisc_ButtonClicked(object sender, EventArgs e)
        {
            // The miscellaneous tile navigates by SettingsResources.MiscTitle, the same string
            // InitializeButtons shows as its title.
            FindAndSelectNode(SettingsResources.MiscTitle);
        }
    }
}
