/*
 * Lists in a DevExpress grid the roles that reach one user, directly or through that user's
 * groups, or the roles of one group, grouped under application names. Callers hand in the runtime
 * with SetRuntime, pick a mode with SetControlType, supply the user or group, and then call
 * RefreshRoles, which builds RoleGridItem rows and binds them to grdRoles. In group mode a click
 * on the cascade column asks for confirmation, changes whether the group passes the role on to
 * descendant groups, and reloads the grid. A click on the permissions column opens a permission
 * dialog. MouseMove records the cell under the pointer in downHitInfo and sets the cursor, and
 * MouseDown acts on that stored hit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.ResourceFiles;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    //    <summary>
    //    Shows the roles granted to a user or a group.
    //    </summary>
    internal class ucViewRoles : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Set by SetRuntime and read by lstAppNames, RefreshRoles, the click handlers and
        /// CanGrantRevokeRoleToGroup, so SetRuntime has to run before RefreshRoles or any grid
        /// interaction.
        /// </summary>
        private Talmerex.VisualGuard.Security.VGSecurityRuntime _runtime = null;


        /// <summary>
        /// Selects the branch RefreshRoles takes and whether grdViewRoles_CustomRowCellEdit swaps
        /// cell editors; until SetControlType runs it holds the enum's default value.
        /// </summary>
        private ViewRoleControlType _controlType;
        /// <summary>
        /// Used only in GroupEditor mode; RefreshRoles and EditGroupRoleRelationProperty replace it
        /// with the group object the runtime returns.
        /// </summary>
        private VGGroup _group;
        /// <summary>
        /// Used only in EditUserDialog mode, as the user whose direct and group roles are listed.
        /// </summary>
        private VGMembershipUser _user;

        /// <summary>
        /// Cache from application id to display name, filled by lstAppNames and extended by
        /// CreateRoleList; the shown code never clears it.
        /// </summary>
        private Dictionary<System.Guid, string> _appNames;

        public ucViewRoles()
        {
            InitializeComponent();
            // Runs after InitializeComponent because grdRoles exists only once the designer code
            // has created it.
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdRoles);
        }

        /// <summary>
        /// On first access loads every application from the runtime into the cache; Dictionary.Add
        /// throws ArgumentException if the same Id comes back twice. Later reads return the same
        /// dictionary without querying again.
        /// </summary>
        private Dictionary<System.Guid, string> lstAppNames
        {
            get
            {
                if (this._appNames == null)
                {
                    this._appNames = new Dictionary<Guid, string>();
                    foreach (VGApplication application in _runtime.Application.GetAllApplications())
                    {
                        _appNames.Add(application.Id, application.Name);
                    }
                }

                return this._appNames;
            }
        }

        /// <summary>
        /// Hiding the permissions column is one-way: calling again with a runtime that can read
        /// permissions does not show it again.
        /// </summary>
        internal void SetRuntime(VGSecurityRuntime runtime)
        {
            _runtime = runtime;

            if (!_runtime.Administration.CanReadPermission())
            {
                this.grdcolViewPermissions.Visible = false;
            }
        }

        /// <summary>
        /// EditUserDialog shows the granted-to column and hides inherited and cascade; GroupEditor
        /// shows only the cascade column of the three. Any other enum value changes no column
        /// visibility.
        /// </summary>
        internal void SetControlType(ViewRoleControlType controlType)
        {
            _controlType = controlType;

            switch (controlType)
            {
                case ViewRoleControlType.EditUserDialog:
                    grdcolInherited.Visible = false;
                    grdcolCascade.Visible = false;
                    grdcolGrantedTo.Visible = true;
                    break;

                case ViewRoleControlType.GroupEditor:
                    grdcolInherited.Visible = false;
                    grdcolCascade.Visible = true;
                    grdcolGrantedTo.Visible = false;
                    break;
            }
        }

        internal void SetGroup(VGGroup group)
        {
            _group = group;
        }

        internal void SetUser(VGMembershipUser user)
        {
            _user = user;
        }

        /// <summary>
        /// Null means not yet computed; the property below fills it once and never recomputes it.
        /// </summary>
        private bool? canGrantRevokeRoleToGroup = null;
        internal bool CanGrantRevokeRoleToGroup
        {
            // If read before SetRuntime, false is cached and stays for the life of the control,
            // even after a runtime is set later.
            get
            {
                if (!this.canGrantRevokeRoleToGroup.HasValue)
                {
                    if(_runtime != null)
                    {
                        this.canGrantRevokeRoleToGroup = this._runtime.Administration.CanGrantRevokeRoleToGroup();
                    }
                    else
                    {
                        this.canGrantRevokeRoleToGroup = false;
                    }                    
                }

                return this.canGrantRevokeRoleToGroup.Value;
            }
        }

        /// <summary>
        /// The grid is unbound first so it never shows rows from the previous mode or subject while
        /// the new list is built. User mode merges roles into a dictionary keyed per role, so a
        /// role granted both directly and through a group gives one row whose GrantedToType is User
        /// | Group. Group mode builds one row per role of the group, marking each as inherited or
        /// direct and reading its cascade flag.
        /// </summary>
        internal void RefreshRoles()
        {
            using (new WaitCursor())
            {
                Dictionary<string, RoleGridItem> lstRoles = new Dictionary<string, RoleGridItem>();

                this.grdRoles.DataSource = null;

                switch (this._controlType)
                {
                    case ViewRoleControlType.EditUserDialog:
                        {
                            // Direct user roles go in first, each flagged User, so group roles
                            // merged afterwards only add the Group flag to rows that already
                            // exist.
                            VGRoleCollection allUserPerms = _runtime.Roles.GetRolesForUser(this._user);
                            CreateRoleList(false, allUserPerms, ref lstRoles);

                            List<VGRole> allGroupPerms = null;
                            // GetAllRolesFromGroup also returns roles the group does not hold
                            // directly, as the GroupEditor branch below relies on.
                            foreach (VGGroup group in _runtime.Groups.GetGroupsFromUser(this._user))
                            {
                                allGroupPerms = _runtime.Groups.GetAllRolesFromGroup(group);

                                foreach (VGRole role in allGroupPerms)
                                {
                                    // Merging the same list again adds no rows: an existing key
                                    // only has the Group flag ORed in, which is idempotent.
                                    CreateRoleList(true, allGroupPerms, ref lstRoles);
                                }
                            }

                            // Rows come out in dictionary order; the view's grouping and ascending
                            // sort on the application name column set the order shown.
                            this.grdRoles.DataSource = lstRoles.Values.ToList<RoleGridItem>();

                            break;
                        }

                    case ViewRoleControlType.GroupEditor:
                        {
                            // Reloads the group so VGGroupInformationBeforeSaving reflects the
                            // latest stored cascade flags before they are read below.
                            _group = _runtime.Groups.RefreshGroup(this._group);

                            List<RoleGridItem> lstRoleGrid = new List<RoleGridItem>();
                            // Roles returned by GetAllRolesFromGroup but absent from this direct
                            // list are shown as inherited.
                            List<VGRole> lstDirectRolesFromGroup = _runtime.Groups.GetRolesFromGroup(this._group);
                            foreach (VGRole role in _runtime.Groups.GetAllRolesFromGroup(this._group))
                            {
                                string appName = string.Empty;
                                // Unlike CreateRoleList, no fallback fetch is made here: an
                                // application missing from the cache leaves the name empty.
                                if (this.lstAppNames.ContainsKey(role.ApplicationId))
                                {
                                    appName = this.lstAppNames[role.ApplicationId];
                                }

                                bool isInherited = !this.ContaintList(lstDirectRolesFromGroup, role);
                                bool isRoleAssignedToDescendantGroups = false;
                                // Finds the group's record for this role by matching both
                                // application id and repository id; with no record the cascade
                                // flag stays false.
                                VGRoleId vgroleId = _group.VGGroupInformationBeforeSaving.VGRoleIds.Find(delegate (VGRoleId x)
                                {
                                    return ((x.AppId == role.ApplicationId) && (x.RoleId == role.RepositoryId));
                                });
                                if (vgroleId != null)
                                {
                                    isRoleAssignedToDescendantGroups = vgroleId.IsRoleAssignedToDescendantGroups;
                                }
                                else
                                {
                                    isRoleAssignedToDescendantGroups = false;
                                }

                                lstRoleGrid.Add(new RoleGridItem(role, appName, isInherited, isRoleAssignedToDescendantGroups));
                            }
                            grdRoles.DataSource = lstRoleGrid;                                                      
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Linear scan that matches on RepositoryId alone; the application id plays no part in the
        /// comparison.
        /// </summary>
        private bool ContaintList(List<VGRole> roles, VGRole role)
        {
            foreach (VGRole _role in roles)
            {
                if (_role.RepositoryId == role.RepositoryId)
                {
                    return true;
                }
            }

            return false;
        }       

        /// <summary>
        /// Sets a fixed skin and identical back and fore colors for focused, group and
        /// unfocused-selection rows, and turns off even/odd row striping. The default view is cast
        /// with as and then used directly, so it is expected to be a GridView.
        /// </summary>
        private void Apply_GroupRole_GridControlCosmeticChanges(DevExpress.XtraGrid.GridControl gridcontrol)
        {
            gridcontrol.LookAndFeel.SkinName = "VS2010";
            gridcontrol.LookAndFeel.UseDefaultLookAndFeel = false;

            DevExpress.XtraGrid.Views.Grid.GridView gridView = gridcontrol.DefaultView as DevExpress.XtraGrid.Views.Grid.GridView;
            gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(238, 240, 244);
            gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(31, 95, 177);
            gridView.Appearance.GroupRow.Options.UseBackColor = true;
            gridView.Appearance.GroupRow.BackColor = System.Drawing.Color.FromArgb(238, 240, 244);
            gridView.Appearance.GroupRow.ForeColor = System.Drawing.Color.FromArgb(31, 95, 177);
            gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(238, 240, 244);
            gridView.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(31, 95, 177);
            gridView.OptionsView.EnableAppearanceEvenRow = false;
            gridView.OptionsView.EnableAppearanceOddRow = false;
            gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
        }

        /// <summary>
        /// Chooses the new cascade value and prompt from the row's state: direct and not cascading
        /// gives true with the grant prompt; direct and cascading gives false with the deny prompt;
        /// inherited gives false with the deny prompt. A null item or a No answer changes nothing.
        /// After a Yes the updated group is stored and the grid reloaded.
        /// </summary>
        private void EditGroupRoleRelationProperty(RoleGridItem roleItem)
        {
            if (roleItem != null)
            {
                bool isAllowedGrantingGroupRoleToDescendantGroups = false;
                string confirmationMessage = string.Empty;

                if (!roleItem.IsInherited)
                {
                    if (!roleItem.IsRoleAssignedToDescendantGroups)
                    {
                        isAllowedGrantingGroupRoleToDescendantGroups = true;
                        confirmationMessage = GroupResources.GrantRoleConfirmation;
                    }
                    else
                    {
                        isAllowedGrantingGroupRoleToDescendantGroups = false;
                        confirmationMessage = GroupResources.DenyRoleConfirmation;
                    }
                }
                else
                {
                    isAllowedGrantingGroupRoleToDescendantGroups = false;
                    confirmationMessage = GroupResources.DenyRoleConfirmation;
                }

                if (MessageBox.Show(confirmationMessage, GroupResources.AllowDenyConfirmationTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    if (roleItem.IsInherited)
                    {
                        // An inherited role is first added to the group directly, so the flag is
                        // then set for a role the group holds itself.
                        _runtime.Groups.AddRoleToGroup(roleItem.Role, this._group);
                    }
                    // The returned group replaces _group so the refresh below and later clicks see
                    // the saved flag.
                    this._group = _runtime.Groups.SetIsAllowedGrantingGroupRoleToDescendantGroups(this._group, roleItem.Role, isAllowedGrantingGroupRoleToDescendantGroups);
                    this.RefreshRoles();
                }
            }
        }

        /// <summary>
        /// Shared roles open the dialog in SharedRoleEditor mode, others in RoleEditor mode. The
        /// WaitCursor scope spans the modal ShowDialog call and is disposed only after the dialog
        /// closes.
        /// </summary>
        private void ViewPermissions(RoleGridItem roleItem)
        {
            using (new WaitCursor())
            {
                frmViewPermissions frmViewPermissions = new frmViewPermissions((roleItem.Role.IsSharedRole ? ViewPermissionControlType.SharedRoleEditor : ViewPermissionControlType.RoleEditor), _runtime, roleItem.Role, roleItem.RoleName);
                frmViewPermissions.ShowDialog();
            }
        }

        /// <summary>
        /// Sorts by role name and hands the list to the List overload, which also iterates in name
        /// order.
        /// </summary>
        private void CreateRoleList(bool IsGroupRoles, VGRoleCollection rolesCollection, ref Dictionary<string, RoleGridItem> lstRoles)
        {
            List<VGRole> orderedRole = rolesCollection.OrderBy(x => x.Role.Name).ToList();
            CreateRoleList(IsGroupRoles, orderedRole, ref lstRoles);
        }
          
        /// <summary>
        /// Merges roles into lstRoles using two key forms: "appId;roleId" for application roles and
        /// "SharedRole;roleId" for shared roles, so a shared role met under several applications
        /// collapses into one row. A new key creates a RoleGridItem with the User or Group flag; an
        /// existing key only ORs in that flag. For example, a role already added from the user's
        /// direct roles, then met again among a group's roles, keeps one row with both flags.
        /// </summary>
        private void CreateRoleList(bool IsGroupRoles, List<VGRole> rolesCollection, ref Dictionary<string, RoleGridItem> lstRoles)
        {
            foreach (VGRole role in rolesCollection.OrderBy(x => x.Role.Name))
            {
                string appName = string.Empty;
                if (IsGroupRoles) // Find roles from group
                {
                    if (!role.IsSharedRole)
                    {
                        // Wee need to check if role exist without SharedRole.
                        bool isRoleExistInGrid = lstRoles.ContainsKey((role.ApplicationId.ToString() + ";" + role.RoleId.RoleId.ToString()));

                        if (!isRoleExistInGrid)
                        {
                            if (this.lstAppNames.ContainsKey(role.ApplicationId))
                            {
                                appName = this.lstAppNames[role.ApplicationId];
                            }
                            else
                            {
                                // Fallback for applications not in the cached list; a found
                                // application is added to the cache so later rows skip this call,
                                // and a null result leaves the name empty.
                                VGApplication app = _runtime.Application.GetApplication(role.ApplicationId);

                                if (app != null)
                                {
                                    this.lstAppNames.Add(app.Id, app.Name);
                                    appName = app.Name;
                                }
                            }

                            RoleGridItem item = new RoleGridItem(role, appName);

                            // Add permission of role granted to group                  
                            item.GrantedToType |= RoleGrantedToType.Group;

                            lstRoles.Add((role.ApplicationId.ToString() + ";" + role.RoleId.RoleId.ToString()), item);
                        }
                        else
                        {
                            // Add permission granting to group                            
                            lstRoles[(role.ApplicationId.ToString() + ";" + role.RoleId.RoleId.ToString())].GrantedToType |= RoleGrantedToType.Group;
                        }
                    }
                    else
                    {
                        // Shared roles never get an application name, so their rows carry an empty
                        // string in the application column.
                        if (!lstRoles.ContainsKey(("SharedRole;" + role.RoleId.RoleId.ToString())))
                        {
                            RoleGridItem item = new RoleGridItem(role, appName);
                            // Add permission of role granted to group                  
                            item.GrantedToType |= RoleGrantedToType.Group;

                            lstRoles.Add(("SharedRole;" + role.RoleId.RoleId.ToString()), item);
                        }
                        else
                        {
                            // Add permission granting to group                            
                            lstRoles[("SharedRole;" + role.RoleId.RoleId.ToString())].GrantedToType |= RoleGrantedToType.Group;
                        }
                    }
                }
                else // Find roles from user
                {
                    if (!role.IsSharedRole)
                    {                        
                        // In the user branch the name is resolved before the existence check, so
                        // the lookup runs even for roles already in the dictionary.
                        if(this.lstAppNames.ContainsKey(role.ApplicationId))
                        {
                            appName = this.lstAppNames[role.ApplicationId];
                        }
                        else
                        {
                            VGApplication app = _runtime.Application.GetApplication(role.ApplicationId);

                            if (app != null)
                            {
                                this.lstAppNames.Add(app.Id, app.Name);
                                appName = app.Name;
                            }
                        }

                        bool isRoleExistInGrid = lstRoles.ContainsKey((role.ApplicationId.ToString() + ";" + role.RoleId.RoleId.ToString()));
                        if (!isRoleExistInGrid)
                        {
                            RoleGridItem item = new RoleGridItem(role, appName);
                            // Add permission of role granted to user                  
                            item.GrantedToType |= RoleGrantedToType.User;

                            lstRoles.Add((role.ApplicationId.ToString() + ";" + role.RoleId.RoleId.ToString()), item);
                        }
                        else
                        {
                            // Add permission granting to user                            
                            lstRoles[(role.ApplicationId.ToString() + ";" + role.RoleId.RoleId.ToString())].GrantedToType |= RoleGrantedToType.User;
                        }
                    }
                    else
                    {
                        if (!lstRoles.ContainsKey(("SharedRole;" + role.RoleId.RoleId.ToString())))
                        {
                            RoleGridItem item = new RoleGridItem(role, appName);

                            // Add permission of role granted to user                  
                            item.GrantedToType |= RoleGrantedToType.User;

                            lstRoles.Add(("SharedRole;" + role.RoleId.RoleId.ToString()), item);
                        }
                        else
                        {
                            // Add permission granting to user                            
                            lstRoles[("SharedRole;" + role.RoleId.RoleId.ToString())].GrantedToType |= RoleGrantedToType.User;
                        }
                    }
                }
            }
        }

        //    <summary>
        //    Clean up any resources being used.
        //    </summary>
        //    <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; it owns the image list and tooltip
            // controller created with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }                
            }
            base.Dispose(disposing);
        }
       

        #region Component Designer generated code

        //    <summary>
        //    Required method for Designer support - do not modify
        //    the contents of this method with the code editor.
        //    </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucViewRoles));
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions3 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.grdRoles = new DevExpress.XtraGrid.GridControl();
            this.grdViewRoles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdColImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolRoleName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolAppName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolGrantedTo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolDescription = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolInherited = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.grdcolViewPermissions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolCascade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonAllow = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.grdcolEditIsRoleAssignedToDescendantGroups = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemButtonDeny = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemImageComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.repositoryItemToggleSwitch1 = new DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.grdRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewRoles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // grdRoles
            // 
            resources.ApplyResources(this.grdRoles, "grdRoles");
            gridLevelNode1.RelationName = "Level1";
            this.grdRoles.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
                    gridLevelNode1});
            this.grdRoles.LookAndFeel.SkinName = "Office 2016 Colorful";
            this.grdRoles.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdRoles.MainView = this.grdViewRoles;
            this.grdRoles.Name = "grdRoles";
            this.grdRoles.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                    this.repositoryItemImageEdit1,
                    this.repositoryItemCheckEdit1,
                    this.repositoryItemPictureEdit1,
                    this.repositoryItemHyperLinkEdit1,
                    this.repositoryItemTextEdit1,
                    this.repositoryItemButtonAllow,
                    this.repositoryItemButtonDeny,
                    this.repositoryItemImageComboBox1,
                    this.repositoryItemToggleSwitch1});
            this.grdRoles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                    this.grdViewRoles,
                    this.gridView1});
            // 
            // grdViewRoles
            // 
            this.grdViewRoles.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewRoles.Appearance.FocusedRow.BackColor")));
            this.grdViewRoles.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewRoles.Appearance.GroupRow.BackColor")));
            this.grdViewRoles.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewRoles.Appearance.HideSelectionRow.BackColor")));
            this.grdViewRoles.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewRoles.Appearance.OddRow.BackColor")));
            this.grdViewRoles.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("grdViewRoles.Appearance.SelectedRow.BackColor")));
            this.grdViewRoles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                    this.grdColImage,
                    this.grdcolRoleName,
                    this.grdcolAppName,
                    this.grdcolGrantedTo,
                    this.grdcolDescription,
                    this.grdcolInherited,
                    this.grdcolViewPermissions,
                    this.grdcolCascade,
                    this.grdcolEditIsRoleAssignedToDescendantGroups});
            this.grdViewRoles.GridControl = this.grdRoles;
            this.grdViewRoles.GroupCount = 1;
            this.grdViewRoles.Name = "grdViewRoles";
            this.grdViewRoles.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.grdViewRoles.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdViewRoles.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdViewRoles.OptionsBehavior.Editable = false;
            this.grdViewRoles.OptionsCustomization.AllowColumnMoving = false;
            this.grdViewRoles.OptionsCustomization.AllowFilter = false;
            this.grdViewRoles.OptionsFilter.AllowFilterEditor = false;
            this.grdViewRoles.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdViewRoles.OptionsView.ShowGroupPanel = false;
            this.grdViewRoles.PaintStyleName = "Skin";
            this.grdViewRoles.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                    new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.grdcolAppName, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.grdViewRoles.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.grdViewRoles_CustomDrawGroupRow);
            this.grdViewRoles.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.grdViewRoles_CustomRowCellEdit);
            this.grdViewRoles.GroupRowCollapsing += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.grdViewRoles_GroupRowCollapsing_1);
            this.grdViewRoles.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grdViewRoles_MouseDown);
            this.grdViewRoles.MouseMove += new System.Windows.Forms.MouseEventHandler(this.grdViewRoles_MouseMove);
            // 
            // grdColImage
            // 
            this.grdColImage.AppearanceCell.Options.UseTextOptions = true;
            this.grdColImage.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdColImage.AppearanceHeader.Options.UseTextOptions = true;
            this.grdColImage.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdColImage, "grdColImage");
            this.grdColImage.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdColImage.FieldName = "ImgRole";
            this.grdColImage.Name = "grdColImage";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // grdcolRoleName
            // 
            resources.ApplyResources(this.grdcolRoleName, "grdcolRoleName");
            this.grdcolRoleName.FieldName = "RoleName";
            this.grdcolRoleName.Name = "grdcolRoleName";
            // 
            // grdcolAppName
            // 
            resources.ApplyResources(this.grdcolAppName, "grdcolAppName");
            this.grdcolAppName.FieldName = "ApplicationName";
            this.grdcolAppName.Name = "grdcolAppName";
            // 
            // grdcolGrantedTo
            // 
            this.grdcolGrantedTo.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolGrantedTo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolGrantedTo.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolGrantedTo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolGrantedTo, "grdcolGrantedTo");
            this.grdcolGrantedTo.FieldName = "GrantedTo";
            this.grdcolGrantedTo.Name = "grdcolGrantedTo";
            // 
            // grdcolDescription
            // 
            resources.ApplyResources(this.grdcolDescription, "grdcolDescription");
            this.grdcolDescription.FieldName = "Description";
            this.grdcolDescription.Name = "grdcolDescription";
            // 
            // grdcolInherited
            // 
            this.grdcolInherited.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolInherited.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolInherited, "grdcolInherited");
            this.grdcolInherited.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolInherited.FieldName = "IsInherited";
            this.grdcolInherited.Name = "grdcolInherited";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // grdcolViewPermissions
            // 
            this.grdcolViewPermissions.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolViewPermissions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolViewPermissions, "grdcolViewPermissions");
            this.grdcolViewPermissions.FieldName = "ImgViewPermissions";
            this.grdcolViewPermissions.Name = "grdcolViewPermissions";
            // 
            // grdcolCascade
            // 
            this.grdcolCascade.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolCascade.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolCascade.AppearanceHeader.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.information_frame;
            this.grdcolCascade.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolCascade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolCascade, "grdcolCascade");
            this.grdcolCascade.ColumnEdit = this.repositoryItemButtonAllow;
            this.grdcolCascade.FieldName = "IsCascadeImage";
            this.grdcolCascade.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.information_frame;
            this.grdcolCascade.MinWidth = 40;
            this.grdcolCascade.Name = "grdcolCascade";
            // 
            // repositoryItemButtonAllow
            // 
            resources.ApplyResources(this.repositoryItemButtonAllow, "repositoryItemButtonAllow");
            editorButtonImageOptions1.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.link_symbol;
            editorButtonImageOptions1.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonAllow.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonAllow.Buttons"))), resources.GetString("repositoryItemButtonAllow.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonAllow.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonAllow.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), resources.GetString("repositoryItemButtonAllow.Buttons6"))});
            this.repositoryItemButtonAllow.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonAllow.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonAllow.Name = "repositoryItemButtonAllow";
            this.repositoryItemButtonAllow.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // grdcolEditIsRoleAssignedToDescendantGroups
            // 
            this.grdcolEditIsRoleAssignedToDescendantGroups.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolEditIsRoleAssignedToDescendantGroups.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolEditIsRoleAssignedToDescendantGroups.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolEditIsRoleAssignedToDescendantGroups.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolEditIsRoleAssignedToDescendantGroups, "grdcolEditIsRoleAssignedToDescendantGroups");
            this.grdcolEditIsRoleAssignedToDescendantGroups.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.grdcolEditIsRoleAssignedToDescendantGroups.FieldName = "AllowDeny_RoleToDescendantGroups";
            this.grdcolEditIsRoleAssignedToDescendantGroups.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolEditIsRoleAssignedToDescendantGroups.Name = "grdcolEditIsRoleAssignedToDescendantGroups";
            this.grdcolEditIsRoleAssignedToDescendantGroups.OptionsColumn.AllowEdit = false;
            this.grdcolEditIsRoleAssignedToDescendantGroups.OptionsFilter.AllowAutoFilter = false;
            this.grdcolEditIsRoleAssignedToDescendantGroups.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Images = this.imageList1;
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // repositoryItemTextEdit1
            // 
            resources.ApplyResources(this.repositoryItemTextEdit1, "repositoryItemTextEdit1");
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // repositoryItemButtonDeny
            // 
            resources.ApplyResources(this.repositoryItemButtonDeny, "repositoryItemButtonDeny");
            editorButtonImageOptions2.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.unlink_symbol;
            editorButtonImageOptions2.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.repositoryItemButtonDeny.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonDeny.Buttons"))), resources.GetString("repositoryItemButtonDeny.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonDeny.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonDeny.Buttons5"))), editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), resources.GetString("repositoryItemButtonDeny.Buttons6"))});
            this.repositoryItemButtonDeny.LookAndFeel.SkinName = "Office 2010 Silver";
            this.repositoryItemButtonDeny.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonDeny.Name = "repositoryItemButtonDeny";
            this.repositoryItemButtonDeny.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemImageComboBox1
            // 
            resources.ApplyResources(this.repositoryItemImageComboBox1, "repositoryItemImageComboBox1");
            editorButtonImageOptions3.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.Up_16x16;
            this.repositoryItemImageComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                    new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageComboBox1.Buttons"))), resources.GetString("repositoryItemImageComboBox1.Buttons1"), ((int)(resources.GetObject("repositoryItemImageComboBox1.Buttons2"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons3"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons4"))), ((bool)(resources.GetObject("repositoryItemImageComboBox1.Buttons5"))), editorButtonImageOptions3)});
            this.repositoryItemImageComboBox1.DisplayFormat.FormatString = "{0}: [#image]{1} {2}";
            this.repositoryItemImageComboBox1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.repositoryItemImageComboBox1.Name = "repositoryItemImageComboBox1";
            this.repositoryItemImageComboBox1.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // repositoryItemToggleSwitch1
            // 
            resources.ApplyResources(this.repositoryItemToggleSwitch1, "repositoryItemToggleSwitch1");
            this.repositoryItemToggleSwitch1.Name = "repositoryItemToggleSwitch1";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdRoles;
            this.gridView1.Name = "gridView1";
            // 
            // ucViewRoles
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grdRoles);
            this.Name = "ucViewRoles";
            ((System.ComponentModel.ISupportInitialize)(this.grdRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdViewRoles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonAllow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonDeny)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemToggleSwitch1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Container passed to imageList1 and toolTipController1 in InitializeComponent, and
        /// disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.GridControl grdRoles;
        private DevExpress.XtraGrid.Views.Grid.GridView grdViewRoles;
        private DevExpress.XtraGrid.Columns.GridColumn grdColImage;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolRoleName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolAppName;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDescription;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolInherited;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolCascade;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolEditIsRoleAssignedToDescendantGroups;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolGrantedTo;
        private DevExpress.Utils.ToolTipController toolTipController1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonAllow;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonDeny;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox1;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolViewPermissions;
        private DevExpress.XtraEditors.Repository.RepositoryItemToggleSwitch repositoryItemToggleSwitch1;

        /// <summary>
        /// Acts on downHitInfo saved by the last MouseMove instead of the click point; the is check
        /// skips the click when no move has stored a hit yet. Any exception is shown in an
        /// UnhandledExceptionForm with its message.
        /// </summary>
        private void grdViewRoles_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if ((this.downHitInfo is DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo) && (this.downHitInfo.InRowCell) && (e.Button == MouseButtons.Left))
                {
                    RoleGridItem currentRow = this.grdViewRoles.GetRow(this.downHitInfo.RowHandle) as RoleGridItem;
                    if ((this.downHitInfo.Column == this.grdcolCascade) || this.downHitInfo.Column == this.grdcolViewPermissions)
                    {
                        // Both the cascade column and the permissions column are gated by this
                        // permission, so without it neither click does anything.
                        if (!this.CanGrantRevokeRoleToGroup)
                        {
                            return;
                        }

                        if (this.downHitInfo.Column == this.grdcolCascade)
                        {
                            // Inherited rows reach this call too; EditGroupRoleRelationProperty
                            // handles them by adding the role to the group before setting the
                            // flag.
                            this.EditGroupRoleRelationProperty(currentRow);
                        }

                        else if (this.downHitInfo.Column == this.grdcolViewPermissions)
                        {
                            this.ViewPermissions(currentRow);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                var f = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Stores the hit under the pointer for MouseDown and sets a hand cursor over clickable
        /// cells. Moves with a modifier key held return early and keep the previous hit. Any
        /// exception is swallowed so cursor handling never interrupts the user.
        /// </summary>
        private void grdViewRoles_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((Control.ModifierKeys != Keys.None))
                {
                    return;
                }
                GridView view = sender as GridView;

                downHitInfo = null;
                GridHitInfo hit = view.CalcHitInfo(new Point(e.X, e.Y));
                downHitInfo = hit;
                // Negative handles are returned off data rows, so the cursor resets there.
                if (hit.RowHandle < 0)
                {
                    this.grdRoles.Cursor = Cursors.Default;
                    return;
                }
                // On a data row but outside a cell, no branch runs and the cursor keeps its last
                // value.
                if ((hit.InRowCell) && (hit.Column != null))
                {
                    if ((hit.Column == this.grdcolCascade) || (hit.Column == this.grdcolViewPermissions))
                    {
                        if (hit.Column == grdcolCascade)
                        {
                            // A hand is shown for the cascade column only on direct rows and only
                            // with grant/revoke permission; inherited rows get the default cursor
                            // even though a click still acts on them.
                            if (!(this.grdViewRoles.GetRow(hit.RowHandle) as RoleGridItem).IsInherited && this.CanGrantRevokeRoleToGroup)
                            {
                                this.grdRoles.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                this.grdRoles.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            if (hit.Column == grdcolViewPermissions)
                            {
                                this.grdRoles.Cursor = Cursors.Hand;
                            }
                            else
                            {
                                this.grdRoles.Cursor = Cursors.Default;
                            }
                        }
                    }
                    else
                    {
                        this.grdRoles.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception)
            {
                return;
            }
        }

        private int lastRowHandle = -1;

        private GridColumn lastColumn;

        private ToolTipControlInfo lastInfo;

        /// <summary>
        /// Written by grdViewRoles_MouseMove on every move and read by grdViewRoles_MouseDown, so a
        /// click always uses the last hit computed during a move.
        /// </summary>
        private GridHitInfo downHitInfo;

        /// <summary>
        /// Cancelling every collapse, together with AutoExpandAllGroups, keeps all application
        /// groups open.
        /// </summary>
        private void grdViewRoles_GroupRowCollapsing_1(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            e.Allow = false;
        }

        /// <summary>
        /// Applies only to the cascade column in GroupEditor mode. Inherited rows and rows already
        /// cascading get repositoryItemButtonAllow; direct rows not cascading get
        /// repositoryItemButtonDeny.
        /// </summary>
        private void grdViewRoles_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (this._controlType != ViewRoleControlType.GroupEditor)
            {
                return;
            }

            if (e.Column != this.grdcolCascade)
            {
                return;
            }


            DevExpress.XtraGrid.Views.Base.ColumnView view = (DevExpress.XtraGrid.Views.Base.ColumnView)sender;
            if ((view.IsValidRowHandle(e.RowHandle)) && (e.RowHandle >= 0))
            {
                RoleGridItem item = (RoleGridItem)view.GetRow(e.RowHandle);

                if (item != null)
                {
                    // The repository items are shared by every cell that uses them, so enabling
                    // their first button applies to all rows at once; it is reset on every call.
                    this.repositoryItemButtonAllow.Buttons[0].Enabled = this.CanGrantRevokeRoleToGroup;
                    this.repositoryItemButtonDeny.Buttons[0].Enabled = this.CanGrantRevokeRoleToGroup;

                    if (item.IsInherited)
                    {
                        e.RepositoryItem = repositoryItemButtonAllow;
                    }
                    else
                    {
                        if (item.IsRoleAssignedToDescendantGroups)
                        {
                            e.RepositoryItem = repositoryItemButtonAllow;
                        }
                        else
                        {
                            e.RepositoryItem = repositoryItemButtonDeny;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Paints application group rows by hand: background, an application icon and the group
        /// text, then sets Handled so the grid skips its own drawing. The console's own application
        /// gets the icon with the Secured sub-icon; other applications get the plain one. Group
        /// rows for other fields are left to default painting.
        /// </summary>
        private void grdViewRoles_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;
            if (info.Column.FieldName != "ApplicationName")
            {
                return;
            }

            RoleGridItem role = this.grdViewRoles.GetRow(e.RowHandle) as RoleGridItem;
            System.Drawing.Image img = null;
            if (role != null)
            {
                if (role.Role.ApplicationId == CommonUIHelperFunctions.VisualGuardConsoleAppId)
                {
                    img = NamedImage.CreateImage(typeof(ApplicationNode), NamedImage.SubIcons.Secured).Bitmap;
                }
                else
                {
                    img = NamedImage.CreateImage(typeof(ApplicationNode)).Bitmap;
                }
            }

            // Two leading spaces separate the label from the expand button it is drawn beside.
            info.GroupText = "  " + role.ApplicationName;

            (e.Painter as DevExpress.XtraGrid.Drawing.GridGroupRowPainter).ElementsPainter.GroupRow.DrawGroupRowBackground(e.Info);
            // The icon sits at a fixed x of 30 and the text 5 pixels right of the expand button,
            // both aligned to the button's top edge.
            e.Graphics.DrawImage(img, new System.Drawing.Point(30, info.ButtonBounds.Y));
            System.Drawing.Point imagePosition = new System.Drawing.Point(info.ButtonBounds.Right + 5, info.ButtonBounds.Y);
            e.Graphics.DrawString(info.GroupText, info.Appearance.Font, info.Appearance.GetForeBrush(e.Cache), imagePosition);

            e.Handled = true;
        }

        /// <summary>
        /// Returns a point right of the measured text: x = corner x + width rounded to int + 5, y
        /// unchanged. For a corner at (40, 10) and a text 52.6 pixels wide, Convert.ToInt32 gives
        /// 53 and the result is (98, 10).
        /// </summary>
        private static System.Drawing.Point GetImagePosition(Point buttonRightCorner, Graphics graphics, Font font, string text)
        {
            int stringWidth = Convert.ToInt32(graphics.MeasureString(text, font).Width);
            int imagePlace = 5;

            return new Point(buttonRightCorner.X + stringWidth + imagePlace, buttonRightCorner.Y);
        }

    }
}
