/*
 * Shows one role in an editor with a header and a set of tabs: properties, profile values, users,
 * groups, granted permission sets, granted permissions and permissions. The constructor removes
 * the tabs that the current administration rights, role kind or repository type do not allow, and
 * fills only the tab that is selected. Other tabs load when the user selects them, through the
 * Selecting handler, which also records the choice in
 * CommonUIHelperFunctions.RoleEditor_SelectedTab. Refresh reads that value back, so the editor
 * reopens on the last visited tab. The role node's Changed and PropertyAttributesChanged events
 * update the header and property grid until Dispose detaches them.
 */
#region Usings

using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Panel;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonProfile;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;

#endregion Usings

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Role details.
    /// </summary>
    internal class RoleEditor : VGEditor
    {
        #region Private fields

        /// <summary>
        /// The initial header title.
        /// </summary>
        private string initialHeaderTitle;

        /// <summary>
        /// The initial header description.
        /// </summary>
        private string initialHeaderDescription;

        /// <summary>
        /// The role node.
        /// </summary>
        private RoleNode node;

        /// <summary>
        /// The header.
        /// </summary>
        private Header header;

        /// <summary>
        /// The property grid.
        /// </summary>
        private PropertyGrid propertyGrid;

        /// <summary>
        /// The tab control.
        /// </summary>
        internal TabControl tabControl;

        /// <summary>
        /// The role tab page.
        /// </summary>
        private TabPage tbRole;
        private System.ComponentModel.IContainer components;
        private TabPage tbGroups;
        private ImageList imageList1;
        private TabPage tbUsers;
        private TabPage tbRoleProfile;
        private VGPanel vgPanel1;
        internal DevExpress.XtraEditors.SimpleButton btnEditGroups;
        private TabPage tbPermissions;
        private ucViewPermissions ucViewPermissions;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private ucProfileValueDetails ucProfileValueDetails1;
        private ucGroupsList ucGroupsList;
        internal TabPage tbGrantedPS;
        private TabPage tbGrantedPermissions;
        private ucPermissionSetsList ucPermissionSetsList1;
        private VGPanel vgPanel2;
        internal DevExpress.XtraEditors.SimpleButton btnEditPermissionSets;
        private ucPermissionList ucPermissionList1;
        private VGPanel vgPanel3;
        internal DevExpress.XtraEditors.SimpleButton btnEditPerms;
        private ucSearchUsers ucSearchUsers1;
        /// <summary>
        /// Set by Refresh and cleared once the profile tab has reloaded its values. Selecting the
        /// profile tab passes it to RefreshProfileDetails, so the profile values reload after a
        /// Refresh but not on every later visit.
        /// </summary>
        private bool flagRefreshProfileDetailsNeeded = false;

        #endregion Private fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="RoleEditor" /> class.
        /// </summary>
        /// <param name="node">The role node.</param>
        public RoleEditor(RoleNode node)
            : base(node)
        {


            // Must run first, because every control field used below is created here.
            this.InitializeComponent();

            // The button captions come from string resources rather than the designer resources.
            this.btnEditPermissionSets.Text = SR.ChangePermissionSetMenuText;
            this.btnEditPerms.Text = SR.ChangeGrantedPermissionsMenuText;         

            this.node = node;
            VGRole role = this.node.objVGRole;

            // A membership manager role never allows editing its granted permissions or permission
            // sets. Other roles ask the runtime administration for each right separately.
            if (role.IsMembershipManagerRole)
            {
                this.btnEditPerms.Enabled = false;
                this.btnEditPermissionSets.Enabled = false;
            }
            else
            {
                this.btnEditPerms.Enabled = node.Repository.Runtime.Administration.CanGrantRevokePermissionToRole(role);
                this.btnEditPermissionSets.Enabled = node.Repository.Runtime.Administration.CanGrantRevokePermissionSetToRole(role);
            }

            // Without read rights on permission sets, the granted permission sets tab is taken out
            // of the tab control. The Contains check keeps the removal from being repeated.
            if (!node.Repository.Runtime.Administration.CanReadPermissionSet())
            {
                if (tabControl.Contains(tbGrantedPS))
                    tabControl.Controls.Remove(tbGrantedPS);
            }

            // Without read rights on permissions, both permission tabs are removed. Otherwise the
            // permissions viewer gets the runtime and a control type that depends on whether the
            // role is shared.
            if (!node.Repository.Runtime.Administration.CanReadPermission())
            {
                if (tabControl.Contains(tbPermissions))
                    tabControl.Controls.Remove(tbPermissions);

                if (tabControl.Contains(tbGrantedPermissions))
                    tabControl.Controls.Remove(tbGrantedPermissions);
            }


            else
            {
                ucViewPermissions.SetRuntime(node.Repository.Runtime);
                
                if (node.IsSharedRole)
                    ucViewPermissions.SetControlType(ViewPermissionControlType.SharedRoleEditor);
                else
                    ucViewPermissions.SetControlType(ViewPermissionControlType.RoleEditor);
            }

            // The users tab control needs the repository, the runtime and the editor type before
            // SetSelectedRole can be called.
            ucSearchUsers1.SetRepository(node.Repository);
            ucSearchUsers1.SetRuntime(node.Repository.Runtime);

            ucSearchUsers1.SetUserControlType(ucType.RoleEditor);

            // A shared role is passed with no application, and an application role with its owning
            // application.
            if (!this.node.IsSharedRole) ucSearchUsers1.SetSelectedRole(this.node.Application.objVGApplication
                , this.node.objVGRole);
            else
                ucSearchUsers1.SetSelectedRole(null, this.node.objVGRole);

            // Initialize node events
            node.Changed += this.OnRoleChanged;
            // Both handlers keep the editor alive through the node until Dispose unsubscribes
            // them.
            node.PropertyAttributesChanged += this.OnPropertyAttributesChanged;

            // Set header title and description
            this.initialHeaderTitle = header.Title;
            // The original description is kept because SetHeaderText uses it as a format string.
            // Capturing it before the first SetHeaderText call keeps the placeholder from being
            // lost when the header is rewritten.
            this.initialHeaderDescription = header.Description;
            this.SetHeaderText();

            // Initialize property grid
            propertyGrid.SelectedObject = node;

            // Tab removal depends on the role kind. A membership manager role loses the
            // permissions and profile tabs. A role in a file repository loses only the profile
            // tab. Any other role has its profile control initialized with the role Id and
            // Guid.Empty.
            VGRole objRole = this.node.objVGRole;

            if (objRole.IsMembershipManagerRole)
            {
                if (tabControl.Contains(tbPermissions))
                    tabControl.Controls.Remove(tbPermissions);
                
                if (tabControl.Contains(tbRoleProfile))
                    tabControl.Controls.Remove(tbRoleProfile);
            }
            else
            {
                if (this.node.Repository is FileRepositoryNode)
                {                    
                    if (tabControl.Contains(tbRoleProfile))
                    {
                        tabControl.Controls.Remove(tbRoleProfile);
                    }
                }
                else
                {
                    this.ucProfileValueDetails1.InitializeControl(VGEntityProfileAttributeType.Role, this.node.Id, Guid.Empty
                        , node.Repository.Runtime);
                }
            }

            // The designer sets SelectedIndex to 0, and tbRole is the first page and is never
            // removed. So this first pass loads the role properties through the final branch of
            // RefreshAllInformations.
            this.RefreshAllInformations();

            // Subscribed after the first refresh. Each later save replaces the node's role object,
            // so later refreshes read the saved values.
            ucProfileValueDetails1.OnProfileValuesSavedForRole += new EventHandler<ProfileValueEventArgs<VGRole>>(UcProfileValueDetails1_OnProfileValuesSavedForRole);
        }

        /// <summary>
        /// Stores the role returned by the profile save on the node, which all other tabs read
        /// from.
        /// </summary>
        private void UcProfileValueDetails1_OnProfileValuesSavedForRole(object sender, ProfileValueEventArgs<VGRole> e)
        {
            node.objVGRole = e.objValue;
        }

        // Mono repaints with Refresh when a dialog disables the window; that repaint reloads nothing,
        // so the users selected in the grid stay selected for the dialog's command.
        private bool enabledChanging;
        /// <summary>
        /// Sets the flag only while the base class handles the enabled change. The try/finally
        /// clears it even if that call throws.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            enabledChanging = true;
            try { base.OnEnabledChanged(e); }
            finally { enabledChanging = false; }
        }

        /// <summary>
        /// Skips the reload during enabled changes. Otherwise it re-checks whether the profile tab
        /// should be shown, reselects the last visited tab, marks the profile values for reload and
        /// refreshes the selected tab.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            if (enabledChanging)
                return;

            Apply_ProfileDetailsTabVisibility();
            ApplyTabSelection_BasedOnLastVisit();
            
            flagRefreshProfileDetailsNeeded = true;
            this.RefreshAllInformations();
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="RoleEditor" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check keeps the cleanup from running twice.
            if (disposing && !this.IsDisposed)
            {
                // Free property grid ressources
                this.propertyGrid.SelectedObject = null;

                if (components != null)
                {
                    components.Dispose();
                }

                // Free event ressource
                this.node.Changed -= this.OnRoleChanged;
                this.node.PropertyAttributesChanged -= this.OnPropertyAttributesChanged;
                // Clearing the node lets OnRoleChanged ignore events that arrive after disposal.
                node = null;
            }

            // The base class is always called, whether or not managed resources were released.
            base.Dispose(disposing);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Refreshes the role information in the current view.
        /// </summary>
        private void RefreshRoleInformation(bool isRefreshRequired)
        {
            // The node reloads the role first, so the header and grid show its new values.
            this.node.RefreshRole(isRefreshRequired);
            this.SetHeaderText();

            // Refresh the property grid
            this.propertyGrid.Refresh();
        }

        /// <summary>
        /// Refreshes all information.
        /// </summary>
        private void RefreshAllInformations()
        {
            // Check if the current tab is the users tab.
            if (this.tabControl.SelectedTab == this.tbUsers)
            {
                // Only the selected tab is reloaded. Each other tab reloads when
                // tabControl_Selecting fires for it.
                this.RefreshUsers();
            }
            // Check if the current tab is the groups tab.
            else if (this.tabControl.SelectedTab == this.tbGroups)
            {
                this.RefreshGroups();
            }
            else if(this.tabControl.SelectedTab == this.tbRoleProfile)
            {
                this.RefreshProfileDetails(true);
            }
            else if (this.tabControl.SelectedTab == this.tbPermissions)
            {
                this.RefreshPermissions();
            }
            else if (this.tabControl.SelectedTab == this.tbGrantedPS)
            {
                this.RefreshGrantedPermissionSets();
            }
            else if (this.tabControl.SelectedTab == this.tbGrantedPermissions)
            {
                this.RefreshGrantedPermissions();
            }
            else
            {
                // Reached for tbRole and for any page without its own branch.
                this.RefreshRoleInformation(true);
            }
        }

        #region Sub Refresh method

        private void RefreshGrantedPermissions()
        {
            // With no repository there is nothing to list, and the tab keeps its current content.
            if (node.Repository != null)
            {
                ucPermissionList1.RefreshPermissions(node.Repository.Runtime, node.Repository, node.objVGRole);
            }
        }

        private void RefreshGrantedPermissionSets()
        {
            if (this.node.Repository != null)
            {
                this.ucPermissionSetsList1.RefreshPermissionSetsForRole(node.Repository.Runtime
                    , this.node.Repository, this.node.objVGRole);
            }
        }

        internal void RefreshPermissions()
        {
            // Unlike the granted lists, this call does not check for a repository.
            this.ucViewPermissions.RefreshPermissions(node.objVGRole);
        }

        //Refreshes all information for profile tab
        private void RefreshProfileDetails(bool isReloadRequired)
        {
            // The Save button follows the runtime's CanUpdateRole check on every refresh, so
            // rights changes take effect without reopening the editor.
            this.ucProfileValueDetails1.btnProfileSave.Enabled = node.Repository.Runtime.Administration.CanUpdateRole(node.objVGRole);
            ucProfileValueDetails1.RefreshDetails(isReloadRequired, true);
            // When no reload was asked for, the flag stays set and the next forced refresh still
            // reloads.
            if (isReloadRequired)
            {
                flagRefreshProfileDetailsNeeded = false;
            }
        }

        /// <summary>
        /// Called from Refresh so the profile tab follows the current set of role profile
        /// attributes. File repositories are skipped because they never show this tab.
        /// </summary>
        private void Apply_ProfileDetailsTabVisibility()
        {
            // The profile tab is not used for file repositories.
            if ((node.Repository is FileRepositoryNode))
                return;

            // Only whether any role profile attributes come back matters here.
            List<VGRoleProfileAttribute> attVGRolesList = node.Repository.Runtime.Roles.GetAllProfileAttributes(0, int.MaxValue);

            // With no attributes the profile tab is removed.
            if (attVGRolesList.Count <= 0)
            {
                if (tabControl.TabPages.Contains(tbRoleProfile))
                {
                    tabControl.TabPages.Remove(tbRoleProfile);
                }
            }
            else
            {
                // When attributes exist and the tab is missing, it is put back at index 1, right
                // after the properties tab as in the designer order. The profile control is then
                // initialized again, because it was not set up while the tab was absent. A
                // membership manager role never gets the tab back.
                if (!tabControl.TabPages.Contains(tbRoleProfile) && !node.objVGRole.IsMembershipManagerRole)
                {
                    tabControl.TabPages.Insert(1, tbRoleProfile);
                    ucProfileValueDetails1.InitializeControl(VGEntityProfileAttributeType.Role, this.node.Id, Guid.Empty
                        , node.Repository.Runtime);
                }
            }
        }

        private void RefreshGroups()
        {
            VGRole objVGRole = node.objVGRole;

            // Groups of a membership manager role can be viewed but not edited.
            if (objVGRole.IsMembershipManagerRole)
                this.btnEditGroups.Enabled = false;
            else
                this.btnEditGroups.Enabled = true;

            if (this.node.Repository != null)
            {
                // The groups are read from the runtime on each call, not cached.
                List<VGGroup> lstgroup = this.node.Repository.Runtime.Groups.GetGroupsFromRole(objVGRole);
                this.ucGroupsList.RefreshGroups(this.node.Repository.Runtime, node.Repository, lstgroup);
            }
        }
        #endregion

        /// <summary>
        /// Applies the tab selection.
        /// </summary>
        private void ApplyTabSelection_BasedOnLastVisit()
        {
            // The selected role is set again so the users tab follows the node's current role
            // object.
            if (!node.IsSharedRole) ucSearchUsers1.SetSelectedRole(node.Application.objVGApplication
                                , node.objVGRole);
            else
                ucSearchUsers1.SetSelectedRole(null, node.objVGRole);

            // The tab to show comes from CommonUIHelperFunctions.RoleEditor_SelectedTab, which the
            // Selecting handler updates. Any value without a case leaves the current tab selected.
            switch (CommonUIHelperFunctions.RoleEditor_SelectedTab)
            {
                case RoleEditor_TabTypes.Users:
                    this.tabControl.SelectedTab = this.tbUsers;
                    break;

                case RoleEditor_TabTypes.Groups:
                    this.tabControl.SelectedTab = this.tbGroups;
                    break;

                case RoleEditor_TabTypes.Properties:
                    this.tabControl.SelectedTab = this.tbRole;
                    break;
                case RoleEditor_TabTypes.Permissions:
                    this.tabControl.SelectedTab = this.tbPermissions;
                    break;
                case RoleEditor_TabTypes.GrantedPermissions:
                    this.tabControl.SelectedTab = this.tbGrantedPermissions;
                    break;
                case RoleEditor_TabTypes.GrantedPS:
                    this.tabControl.SelectedTab = this.tbGrantedPS;
                    break;
                case RoleEditor_TabTypes.ProfileValues:
                    // Falls back to the properties tab when the role is special or the profile tab
                    // is not present, for example after Apply_ProfileDetailsTabVisibility removed
                    // it.
                    if(!node.IsSpecialRole && tabControl.TabPages.Contains(tbRoleProfile))
                        this.tabControl.SelectedTab = this.tbRoleProfile;
                    else
                        this.tabControl.SelectedTab = this.tbRole;
                    break;

                default:
                    // nothing to do
                    break;
            }
        }

        private void RefreshUsers()
        {
            // Invalidate followed by Update repaints the list right away instead of waiting for
            // the message loop.
            ucSearchUsers1.RefreshUsersList();
            ucSearchUsers1.Invalidate();
            ucSearchUsers1.Update();
        }

        /// <summary>
        /// Sets the header text.
        /// </summary>
        private void SetHeaderText()
        {
            // The entity type only changes the header title wording between shared and ordinary
            // roles.
            VGUIEntityTypes entityType;

            if (node.IsSharedRole)
                entityType = VGUIEntityTypes.SharedRole;
            else
                entityType = VGUIEntityTypes.Role;

            this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(entityType, this.node.DisplayName);
            // The captured initial description is the format, and node.Description fills its
            // placeholder.
            this.header.Description = string.Format(this.initialHeaderDescription, node.Description);

            // Image priority: shared role first, then membership manager role, then a console
            // role, else the ordinary role image. A role matching several cases gets the first
            // one.
            if (node.IsSharedRole)
            {
                this.header.Image = ImageResource.SharedRoleEditorHeader;
            }
            else if (node.RoleId.IsMembershipManagerRole)
            {
                this.header.Image = ImageResource.MembershipRoleEditorHeader;
            }
            else if (node.IsRoleForConsole)
            {
                this.header.Image = ImageResource.SpecialRoleEditorHeader;
            }
            else
            {
                this.header.Image = ImageResource.RoleEditorHeader;
            }
            
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Initializes the components.
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RoleEditor));
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tbRole = new System.Windows.Forms.TabPage();
            this.tbRoleProfile = new System.Windows.Forms.TabPage();
            this.ucProfileValueDetails1 = new ucProfileValueDetails();
            this.tbUsers = new System.Windows.Forms.TabPage();
            this.ucSearchUsers1 = new ucSearchUsers();
            this.tbGroups = new System.Windows.Forms.TabPage();
            this.ucGroupsList = new ucGroupsList();
            this.vgPanel1 = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.btnEditGroups = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.tbGrantedPS = new System.Windows.Forms.TabPage();
            this.ucPermissionSetsList1 = new ucPermissionSetsList();
            this.vgPanel2 = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.btnEditPermissionSets = new DevExpress.XtraEditors.SimpleButton();
            this.tbGrantedPermissions = new System.Windows.Forms.TabPage();
            this.ucPermissionList1 = new ucPermissionList();
            this.vgPanel3 = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.btnEditPerms = new DevExpress.XtraEditors.SimpleButton();
            this.tbPermissions = new System.Windows.Forms.TabPage();
            this.ucViewPermissions = new ucViewPermissions();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.tabControl.SuspendLayout();
            this.tbRole.SuspendLayout();
            this.tbRoleProfile.SuspendLayout();
            this.tbUsers.SuspendLayout();
            this.tbGroups.SuspendLayout();
            this.vgPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tbGrantedPS.SuspendLayout();
            this.vgPanel2.SuspendLayout();
            this.tbGrantedPermissions.SuspendLayout();
            this.vgPanel3.SuspendLayout();
            this.tbPermissions.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tbRole);
            this.tabControl.Controls.Add(this.tbRoleProfile);
            this.tabControl.Controls.Add(this.tbUsers);
            this.tabControl.Controls.Add(this.tbGroups);
            this.tabControl.Controls.Add(this.tbGrantedPS);
            this.tabControl.Controls.Add(this.tbGrantedPermissions);
            this.tabControl.Controls.Add(this.tbPermissions);
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.ImageList = this.imageList1;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            // 
            // tbRole
            // 
            this.tbRole.Controls.Add(this.propertyGrid);
            resources.ApplyResources(this.tbRole, "tbRole");
            this.tbRole.Name = "tbRole";
            this.tbRole.UseVisualStyleBackColor = true;
            // 
            // tbRoleProfile
            // 
            this.tbRoleProfile.Controls.Add(this.ucProfileValueDetails1);
            resources.ApplyResources(this.tbRoleProfile, "tbRoleProfile");
            this.tbRoleProfile.Name = "tbRoleProfile";
            this.tbRoleProfile.UseVisualStyleBackColor = true;
            // 
            // ucProfileValueDetails1
            // 
            resources.ApplyResources(this.ucProfileValueDetails1, "ucProfileValueDetails1");
            this.ucProfileValueDetails1.Name = "ucProfileValueDetails1";
            // 
            // tbUsers
            // 
            this.tbUsers.BackColor = System.Drawing.SystemColors.Control;
            this.tbUsers.Controls.Add(this.ucSearchUsers1);
            resources.ApplyResources(this.tbUsers, "tbUsers");
            this.tbUsers.Name = "tbUsers";
            // 
            // ucSearchUsers1
            // 
            this.ucSearchUsers1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.ucSearchUsers1, "ucSearchUsers1");
            this.ucSearchUsers1.Name = "ucSearchUsers1";
            // 
            // tbGroups
            // 
            this.tbGroups.Controls.Add(this.ucGroupsList);
            this.tbGroups.Controls.Add(this.vgPanel1);
            resources.ApplyResources(this.tbGroups, "tbGroups");
            this.tbGroups.Name = "tbGroups";
            this.tbGroups.UseVisualStyleBackColor = true;
            // 
            // ucGroupsList
            // 
            resources.ApplyResources(this.ucGroupsList, "ucGroupsList");
            this.ucGroupsList.Name = "ucGroupsList";
            // 
            // vgPanel1
            // 
            this.vgPanel1.Controls.Add(this.btnEditGroups);
            resources.ApplyResources(this.vgPanel1, "vgPanel1");
            this.vgPanel1.Name = "vgPanel1";
            // 
            // btnEditGroups
            // 
            resources.ApplyResources(this.btnEditGroups, "btnEditGroups");
            this.btnEditGroups.ImageOptions.ImageIndex = 3;
            this.btnEditGroups.ImageOptions.ImageList = this.imageCollection1;
            this.btnEditGroups.Name = "btnEditGroups";
            this.btnEditGroups.Click += new System.EventHandler(this.btnEditGroups_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // tbGrantedPS
            // 
            this.tbGrantedPS.Controls.Add(this.ucPermissionSetsList1);
            this.tbGrantedPS.Controls.Add(this.vgPanel2);
            resources.ApplyResources(this.tbGrantedPS, "tbGrantedPS");
            this.tbGrantedPS.Name = "tbGrantedPS";
            this.tbGrantedPS.UseVisualStyleBackColor = true;
            // 
            // ucPermissionSetsList1
            // 
            resources.ApplyResources(this.ucPermissionSetsList1, "ucPermissionSetsList1");
            this.ucPermissionSetsList1.Name = "ucPermissionSetsList1";
            // 
            // vgPanel2
            // 
            this.vgPanel2.Controls.Add(this.btnEditPermissionSets);
            resources.ApplyResources(this.vgPanel2, "vgPanel2");
            this.vgPanel2.Name = "vgPanel2";
            // 
            // btnEditPermissionSets
            // 
            resources.ApplyResources(this.btnEditPermissionSets, "btnEditPermissionSets");
            this.btnEditPermissionSets.ImageOptions.ImageIndex = 7;
            this.btnEditPermissionSets.ImageOptions.ImageList = this.imageCollection1;
            this.btnEditPermissionSets.Name = "btnEditPermissionSets";
            this.btnEditPermissionSets.Click += new System.EventHandler(this.btnEditPermissionSets_Click);
            // 
            // tbGrantedPermissions
            // 
            this.tbGrantedPermissions.Controls.Add(this.ucPermissionList1);
            this.tbGrantedPermissions.Controls.Add(this.vgPanel3);
            resources.ApplyResources(this.tbGrantedPermissions, "tbGrantedPermissions");
            this.tbGrantedPermissions.Name = "tbGrantedPermissions";
            this.tbGrantedPermissions.UseVisualStyleBackColor = true;
            // 
            // ucPermissionList1
            // 
            resources.ApplyResources(this.ucPermissionList1, "ucPermissionList1");
            this.ucPermissionList1.Name = "ucPermissionList1";
            // 
            // vgPanel3
            // 
            this.vgPanel3.Controls.Add(this.btnEditPerms);
            resources.ApplyResources(this.vgPanel3, "vgPanel3");
            this.vgPanel3.Name = "vgPanel3";
            // 
            // btnEditPerms
            // 
            resources.ApplyResources(this.btnEditPerms, "btnEditPerms");
            this.btnEditPerms.ImageOptions.ImageIndex = 6;
            this.btnEditPerms.ImageOptions.ImageList = this.imageCollection1;
            this.btnEditPerms.Name = "btnEditPerms";
            this.btnEditPerms.Click += new System.EventHandler(this.btnEditPerms_Click);
            // 
            // tbPermissions
            // 
            this.tbPermissions.Controls.Add(this.ucViewPermissions);
            resources.ApplyResources(this.tbPermissions, "tbPermissions");
            this.tbPermissions.Name = "tbPermissions";
            this.tbPermissions.UseVisualStyleBackColor = true;
            // 
            // ucViewPermissions
            // 
            resources.ApplyResources(this.ucViewPermissions, "ucViewPermissions");
            this.ucViewPermissions.Name = "ucViewPermissions";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "ActionNode.ico");
            this.imageList1.Images.SetKeyName(1, "ApplicationNode.ico");
            this.imageList1.Images.SetKeyName(2, "FolderNode.ico");
            this.imageList1.Images.SetKeyName(3, "GrantedPermissionNode.ico");
            this.imageList1.Images.SetKeyName(4, "GroupDelete.ico");
            this.imageList1.Images.SetKeyName(5, "GroupFolderNode.ico");
            this.imageList1.Images.SetKeyName(6, "GroupNode.ico");
            this.imageList1.Images.SetKeyName(7, "MembershipRoleNode.ico");
            this.imageList1.Images.SetKeyName(8, "MembershipRoleNodeDisabled.ico");
            this.imageList1.Images.SetKeyName(9, "PermissionFolderNode.ico");
            this.imageList1.Images.SetKeyName(10, "PermissionNode.ico");
            this.imageList1.Images.SetKeyName(11, "PermissionSetFolderNode.ico");
            this.imageList1.Images.SetKeyName(12, "PermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(13, "PermissionSubFolderNode.ico");
            this.imageList1.Images.SetKeyName(14, "RoleFolderNode.ico");
            this.imageList1.Images.SetKeyName(15, "RoleNode.ico");
            this.imageList1.Images.SetKeyName(16, "SharedRoleFolderNode.ico");
            this.imageList1.Images.SetKeyName(17, "SharedRoleNode.ico");
            this.imageList1.Images.SetKeyName(18, "SubPermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(19, "UserEditorHeader.png");
            this.imageList1.Images.SetKeyName(20, "UserFolderNode.ico");
            this.imageList1.Images.SetKeyName(21, "16x16.ico");
            this.imageList1.Images.SetKeyName(22, "VGUserNode.ico");
            this.imageList1.Images.SetKeyName(23, "User Attribute - 16x16.png");
            this.imageList1.Images.SetKeyName(24, "features.gif");
            this.imageList1.Images.SetKeyName(25, "721-task_new.png");
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Image = ImageResource.RoleEditorHeader;
            this.header.Name = "header";
            this.header.TabStop = false;
            // 
            // RoleEditor
            // 
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.header);
            this.Name = "RoleEditor";
            resources.ApplyResources(this, "$this");
            this.tabControl.ResumeLayout(false);
            this.tbRole.ResumeLayout(false);
            this.tbRoleProfile.ResumeLayout(false);
            this.tbUsers.ResumeLayout(false);
            this.tbGroups.ResumeLayout(false);
            this.vgPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tbGrantedPS.ResumeLayout(false);
            this.vgPanel2.ResumeLayout(false);
            this.tbGrantedPermissions.ResumeLayout(false);
            this.vgPanel3.ResumeLayout(false);
            this.tbPermissions.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Events

        /// <summary>
        /// The event raised when the node changes.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e">Event arguments.</param>
        private void OnRoleChanged(object sender, NodeChangedEventArgs e)
        {
            // Checks if the node has been disposed
            if ((node == null) || (node.IsDisposed)) return;

            // Checks if the role has been deleted
            if ((e.Action == NodeChangedAction.Delete))
            {
                // A deleted role is not redrawn; the header and grid keep their last values.
                return;
            }

            // Refreshes the private informations            
            this.SetHeaderText();
            // Only the header and property grid are updated here; the tab contents are left as
            // they are.
            this.propertyGrid.Refresh();
        }

        /// <summary>
        /// Occurs when property attributes changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="NodeChangedEventArgs" /> instance containing the event data.</param>
        private void OnPropertyAttributesChanged(object sender, NodeChangedEventArgs e)
        {
            // Attribute changes can alter which properties the grid shows or how they are edited,
            // so the grid redraws its current object.
            this.propertyGrid.Refresh();
        }

        /// <summary>
        /// The event raised when the property grid property changes.
        /// </summary>
        /// <param name="s">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // Edits can arrive while the form is being torn down, so a disposed editor ignores
            // them. Otherwise the node refreshes itself only when it reports that it must.
            if (this.IsDisposed)
                return;

            // Checks if the parent node can be refrehsed
            if (this.node.MustBeRefreshed) this.node.Refresh();
        }

        /// <summary>
        /// Event occurs on selcting role tab.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="TabControlCancelEventArgs" /> instance containing the event data.</param>
        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The wait cursor covers both the confirmation prompt and the reload of the target
            // tab.
            using (new WaitCursor())
            {
                // Leaving for any tab other than the profile tab first checks for unsaved profile
                // edits.
                if (e.TabPage != this.tbRoleProfile)
                {
                    // With unsaved profile values the user is asked whether to discard them.
                    if (ucProfileValueDetails1.IsAnyValueChanged)
                    {
                        if (MessageBox.Show(this, CommonProfile.ResourceFiles.ProfileAttributeResource.EditProfileDetailsCancelConfirmation, this.Text,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Yes drops the pending changes by clearing the flag, so the prompt
                            // does not come back on the next tab change.
                            ucProfileValueDetails1.IsAnyValueChanged = false;
                        }
                        else
                        {
                            // No cancels the tab change, so the selection stays on the current
                            // tab.
                            e.Cancel = true;
                        }
                    }

                    // Each target tab is reloaded and stored as the last visited tab, which
                    // ApplyTabSelection_BasedOnLastVisit uses after the next Refresh.
                    if (e.TabPage == this.tbUsers)
                    {
                        RefreshUsers();
                        CommonUIHelperFunctions.RoleEditor_SelectedTab = RoleEditor_TabTypes.Users;
                    }
                    else if (e.TabPage == this.tbGroups)
                    {
                        this.RefreshGroups();
                        CommonUIHelperFunctions.RoleEditor_SelectedTab = RoleEditor_TabTypes.Groups;
                    }
                    else if (e.TabPage == this.tbPermissions)
                    {
                        this.RefreshPermissions();
                        CommonUIHelperFunctions.RoleEditor_SelectedTab = RoleEditor_TabTypes.Permissions;
                    }
                    else if (e.TabPage == this.tbRole)
                    {
                        this.RefreshRoleInformation(true);
                        CommonUIHelperFunctions.RoleEditor_SelectedTab = RoleEditor_TabTypes.Properties;
                    }
                    else if (e.TabPage == this.tbGrantedPS)
                    {
                        RefreshGrantedPermissionSets();
                        CommonUIHelperFunctions.RoleEditor_SelectedTab = RoleEditor_TabTypes.GrantedPS;
                    }
                    else if (e.TabPage == this.tbGrantedPermissions)
                    {
                        RefreshGrantedPermissions();
                        CommonUIHelperFunctions.RoleEditor_SelectedTab = RoleEditor_TabTypes.GrantedPermissions;
                    }
                }
                else
                {
                    // The profile tab reloads its values only when a Refresh has marked them;
                    // otherwise it keeps what is shown, including unsaved edits.
                    RefreshProfileDetails(flagRefreshProfileDetailsNeeded);
                    CommonUIHelperFunctions.RoleEditor_SelectedTab = RoleEditor_TabTypes.ProfileValues;
                }
            }
        }

        /// <summary>
        /// Event occurs on selected index change of user list view.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void userListView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Event occurs on click of edit users button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void editUsersButton_Click(object sender, EventArgs e)
        {
            // The menu action runs only when the node reports that the role can be granted.
            if (node.CanBeGranted)
            {
                node.MenuAction("ChangeGrantedUsersAction");
            }
        }

        /// <summary>
        /// Event occurs on click of edit groups.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnEditGroups_Click(object sender, EventArgs e)
        {
            // Any error from building or showing the dialog is caught and shown in an error form
            // instead of leaving the handler.
            try
            {
                using (new WaitCursor())
                {
                    using (RoleGroupsSelectionForm selectionForm = new RoleGroupsSelectionForm(node.objVGRole, node.Repository.Runtime))
                    {
                        // The groups list is reloaded only when the dialog closes with OK.
                        if (selectionForm.ShowDialog() == DialogResult.OK)
                        {
                            RefreshGroups();
                        }
                    }
                }
            }
            catch (Exception error)
            {
                UnhandledExceptionForm errorForm = new UnhandledExceptionForm(error, true);
                errorForm.MessageText = error.Message;
                errorForm.ShowDialog();
            }
        }

        /// <summary>
        /// The node runs the permission set change; errors are shown in the same error form as the
        /// groups button.
        /// </summary>
        private void btnEditPermissionSets_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                try
                {
                    // Call the menu action
                    node.ChangePermissionSet();
                }
                catch (Exception error)
                {
                    UnhandledExceptionForm errorForm = new UnhandledExceptionForm(error, true);
                    errorForm.MessageText = error.Message;
                    errorForm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Same pattern as the permission set button: the node runs the change and any exception is
        /// shown in the error form.
        /// </summary>
        private void btnEditPerms_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                //Call the menu action
                try
                {
                    node.ChangePermissionForRole();
                }
                catch (Exception error)
                {
                    UnhandledExceptionForm errorForm = new UnhandledExceptionForm(error, true);
                    errorForm.MessageText = error.Message;
                    errorForm.ShowDialog();
                }
            }
        }
        #endregion
        #endregion
    }
}
