/*
 * Shows and edits one permission-set node as a WinForms editor panel, with a property grid and
 * three tabs: sub permission sets, granted permissions and a permissions view. The constructor
 * drops tabs the current user may not read, enables the two edit buttons only for non-built-in
 * sets whose administration rights allow it, and subscribes to the node's change events. Refresh
 * first reselects the last tab kept in CommonUIHelperFunctions.PermissionSetEditor_SelectedTab,
 * then loads data for the selected tab only. Switching tabs records the new choice in the same
 * place. Dispose detaches the node events and releases the node.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel.Design;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Panel;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets
{
	internal class PermissionSetEditor : VGEditor
    {
        /// <summary>
        /// Stored when the editor is built but not read anywhere in the class; SetHeaderText builds
        /// the title from the node's display name instead.
        /// </summary>
        private string initialHeaderTitle;
        /// <summary>
        /// Header description as applied from resources, used as the format string in
        /// SetHeaderText. It is kept because header.Description is overwritten with the formatted
        /// text, and formatting that result again would lose the node's current description.
        /// </summary>
        private string initialHeaderDescription;
        /// <summary>
        /// The edited node; set in the constructor and set to null in Dispose, so handlers must not
        /// run after disposal.
        /// </summary>
        private PermissionSetNode node;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
        private System.Windows.Forms.PropertyGrid propertyGrid;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tbProperties;
        private System.Windows.Forms.TabPage tbPermissions;
        private System.Windows.Forms.ImageList imageList1;
        private Permissions.ucViewPermissions ucViewPermissions;
        private System.Windows.Forms.TabPage tbGrantedPS;
        private System.Windows.Forms.TabPage tbGrantedPermissions;
        private ucPermissionSetsList ucPermissionSetsList1;
        private Permissions.ucPermissionList ucPermissionList1;
        private VGPanel vgPanel2;
        internal DevExpress.XtraEditors.SimpleButton btnEditPermissionSets;
        private VGPanel vgPanel3;
        internal DevExpress.XtraEditors.SimpleButton btnEditPerms;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// InitializeComponent has to run first, because every control used below, including the
        /// header read for its initial text, is created there.
        /// </summary>
        public PermissionSetEditor(PermissionSetNode node)
            : base(node)
        {
            this.InitializeComponent();

            this.btnEditPermissionSets.Text = SR.ChangeSubPermissionSetsMenuText;
            this.btnEditPerms.Text = SR.ChangeGrantedPermissionsMenuText;

            this.node = node;

            // A built-in permission set keeps both edit buttons disabled whatever the user's
            // rights; otherwise each button follows its own grant/revoke right.
            if (this.node.objVGPermissionSet.IsBuiltin == true)
            {
                btnEditPerms.Enabled = false;
                btnEditPermissionSets.Enabled = false;
            }
            else
            {
                btnEditPerms.Enabled = node.Repository.Runtime.Administration.CanGrantRevokePermissionToPermissionSet();

                btnEditPermissionSets.Enabled = node.Repository.Runtime.Administration.CanGrantRevokePermissionSetToPermissionSet();
            }

            //tbGrantedPS
            if (node.Repository.Runtime.Administration.CanReadPermissionSet() == false)
            {
                if (tabControl.Contains(tbGrantedPS) == true)
                {
                    tabControl.Controls.Remove(tbGrantedPS);
                }
            }

            if (node.Repository.Runtime.Administration.CanReadPermission() == false)
            {
                //Permissions
                if (tabControl.Contains(tbPermissions) == true)
                {
                    tabControl.Controls.Remove(tbPermissions);
                }

                //Permissions accordées
                if (tabControl.Contains(tbGrantedPermissions) == true)
                {
                    tabControl.Controls.Remove(tbGrantedPermissions);
                }
            }
            else
            {
                // The permissions view is configured with the runtime and its editor mode only
                // when its tab is kept.
                ucViewPermissions.SetRuntime(node.Repository.Runtime);
                ucViewPermissions.SetControlType(Permissions.ViewPermissionControlType.PermissionSetEditor);
            }

            // Captured after resources were applied and before SetHeaderText overwrites the
            // header.
            this.initialHeaderTitle = this.header.Title;
            this.initialHeaderDescription = this.header.Description;

            // These subscriptions are undone in Dispose so the node does not keep calling a closed
            // editor.
            this.node.Changed += new NodeChangedEventHandler(this.OnChanged);
            this.node.PropertyAttributesChanged += new NodeChangedEventHandler(this.OnPropertyChanged);

            this.propertyGrid.Site = new PropertyGridSite(this.propertyGrid);
            this.propertyGrid.SelectedObject = this.node;

            this.SetHeaderText();

            // Reselects the last tab used in any permission-set editor and loads that tab's data.
            this.Refresh();
        }

        #region Windows Forms Designer generated code
        
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionSetEditor));
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tbProperties = new System.Windows.Forms.TabPage();
            this.tbGrantedPS = new System.Windows.Forms.TabPage();
            this.ucPermissionSetsList1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets.ucPermissionSetsList();
            this.vgPanel2 = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.btnEditPermissionSets = new DevExpress.XtraEditors.SimpleButton();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tbGrantedPermissions = new System.Windows.Forms.TabPage();
            this.ucPermissionList1 = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ucPermissionList();
            this.vgPanel3 = new Talmerex.VisualGuard.Common.UI.Panel.VGPanel();
            this.btnEditPerms = new DevExpress.XtraEditors.SimpleButton();
            this.tbPermissions = new System.Windows.Forms.TabPage();
            this.ucViewPermissions = new Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ucViewPermissions();
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.tabControl.SuspendLayout();
            this.tbProperties.SuspendLayout();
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
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tbProperties);
            this.tabControl.Controls.Add(this.tbGrantedPS);
            this.tabControl.Controls.Add(this.tbGrantedPermissions);
            this.tabControl.Controls.Add(this.tbPermissions);
            this.tabControl.ImageList = this.imageList1;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tbProperties
            // 
            resources.ApplyResources(this.tbProperties, "tbProperties");
            this.tbProperties.Controls.Add(this.propertyGrid);
            this.tbProperties.Name = "tbProperties";
            this.tbProperties.UseVisualStyleBackColor = true;
            // 
            // tbGrantedPS
            // 
            resources.ApplyResources(this.tbGrantedPS, "tbGrantedPS");
            this.tbGrantedPS.Controls.Add(this.ucPermissionSetsList1);
            this.tbGrantedPS.Controls.Add(this.vgPanel2);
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
            resources.ApplyResources(this.vgPanel2, "vgPanel2");
            this.vgPanel2.Controls.Add(this.btnEditPermissionSets);
            this.vgPanel2.Name = "vgPanel2";
            // 
            // btnEditPermissionSets
            // 
            resources.ApplyResources(this.btnEditPermissionSets, "btnEditPermissionSets");
            this.btnEditPermissionSets.ImageOptions.ImageIndex = 2;
            this.btnEditPermissionSets.ImageOptions.ImageList = this.imageList1;
            this.btnEditPermissionSets.Name = "btnEditPermissionSets";
            this.btnEditPermissionSets.Click += new System.EventHandler(this.btnEditPermissionSets_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "features.gif");
            this.imageList1.Images.SetKeyName(1, "GrantedPermissionNode.ico");
            this.imageList1.Images.SetKeyName(2, "PermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(3, "SubPermissionSetNode.ico");
            // 
            // tbGrantedPermissions
            // 
            resources.ApplyResources(this.tbGrantedPermissions, "tbGrantedPermissions");
            this.tbGrantedPermissions.Controls.Add(this.ucPermissionList1);
            this.tbGrantedPermissions.Controls.Add(this.vgPanel3);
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
            resources.ApplyResources(this.vgPanel3, "vgPanel3");
            this.vgPanel3.Controls.Add(this.btnEditPerms);
            this.vgPanel3.Name = "vgPanel3";
            // 
            // btnEditPerms
            // 
            resources.ApplyResources(this.btnEditPerms, "btnEditPerms");
            this.btnEditPerms.ImageOptions.ImageIndex = 1;
            this.btnEditPerms.ImageOptions.ImageList = this.imageList1;
            this.btnEditPerms.Name = "btnEditPerms";
            this.btnEditPerms.Click += new System.EventHandler(this.btnEditPerms_Click);
            // 
            // tbPermissions
            // 
            resources.ApplyResources(this.tbPermissions, "tbPermissions");
            this.tbPermissions.Controls.Add(this.ucViewPermissions);
            this.tbPermissions.Name = "tbPermissions";
            this.tbPermissions.UseVisualStyleBackColor = true;
            // 
            // ucViewPermissions
            // 
            resources.ApplyResources(this.ucViewPermissions, "ucViewPermissions");
            this.ucViewPermissions.Name = "ucViewPermissions";
            // 
            // header
            // 
            resources.ApplyResources(this.header, "header");
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            this.header.Name = "header";
            this.header.TabStop = false;
            // 
            // PermissionSetEditor
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.header);
            this.Name = "PermissionSetEditor";
            this.tabControl.ResumeLayout(false);
            this.tbProperties.ResumeLayout(false);
            this.tbGrantedPS.ResumeLayout(false);
            this.vgPanel2.ResumeLayout(false);
            this.tbGrantedPermissions.ResumeLayout(false);
            this.vgPanel3.ResumeLayout(false);
            this.tbPermissions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        //Handlers
        #region private void OnChanged(object sender, NodeChangedEventArgs e)

        private void OnChanged(object sender, NodeChangedEventArgs e)
        {
            // Both the header and the grid show node values, so a node change refreshes both.
            this.SetHeaderText();
            this.propertyGrid.Refresh();
        }

        #endregion
        #region private void OnPropertyChanged(object sender, NodeChangedEventArgs e)

        private void OnPropertyChanged(object sender, NodeChangedEventArgs e)
        {
            this.propertyGrid.Refresh();
        }

        #endregion
        #region private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)

        /// <summary>
        /// This method refreshes the node if it must be refreshed.
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The grid event can still arrive while the editor is being torn down, when node may
            // already be null.
            if (this.IsDisposed == true)
            {
                return;
            }

            // INF1365
            if (this.node.MustBeRefreshed == true)
            {
                this.node.Refresh();
            }
        }

        #endregion

        //Operations
        #region private void tabControl_SelectedIndexChanged(object sender, EventArgs e)

        private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The tab choice is written to a shared static setting, so the next editor opened for
            // any permission set starts on the same tab. Data for a tab is loaded only when it is
            // shown.
            using (new WaitCursor())
            {
                if (this.tabControl.SelectedTab != null)
                {
                    //Permissions
                    if (this.tabControl.SelectedTab == this.tbPermissions)
                    {
                        CommonUIHelperFunctions.PermissionSetEditor_SelectedTab = PermissionSetEditor_TabTypes.Permissions;
                        this.RefreshAuditPermissions();
                    }
                    else if (this.tabControl.SelectedTab == this.tbGrantedPS)
                    {
                        CommonUIHelperFunctions.PermissionSetEditor_SelectedTab = PermissionSetEditor_TabTypes.GrantedPS;
                        this.RefreshGrantedPermissionSets();
                    }
                    else if (this.tabControl.SelectedTab == this.tbGrantedPermissions)
                    {
                        CommonUIHelperFunctions.PermissionSetEditor_SelectedTab = PermissionSetEditor_TabTypes.GrantedPermissions;
                        this.RefreshGrantedPermissions();
                    }
                    else
                    {
                        CommonUIHelperFunctions.PermissionSetEditor_SelectedTab = PermissionSetEditor_TabTypes.Properties;
                        this.propertyGrid.Refresh();
                        this.SetHeaderText();
                    }
                }
            }
        }

        #endregion
        #region private void SetHeaderText()

        private void SetHeaderText()
        {
            // The title is built from the node's current display name, so renames appear after
            // OnChanged or a tab switch.
            this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.PermissionSet, this.node.DisplayName);
            // For example, a template of "Description: {0}" with node description "Read only"
            // gives "Description: Read only".
            this.header.Description = string.Format(this.initialHeaderDescription, this.node.Description);
        }

        #endregion

        /// <summary>
        /// Met à jour les permissions.
        /// </summary>
        internal void RefreshAuditPermissions()
        {
            // Reloads the permissions view for the node's permission-set object.
            this.ucViewPermissions.RefreshPermissions(this.node.objVGPermissionSet);
        }
        /// <summary>
        /// Rafraîchissement des données.
        /// </summary>
        public override void Refresh()
        {
            // Setting SelectedTab to a different page can raise SelectedIndexChanged, which loads
            // that tab; the branches below then load the selected tab's data directly, which also
            // covers the case where the tab did not change and no event fired.
            this.ApplyLastSelectedTab();

            if (this.tabControl.SelectedTab == this.tbGrantedPS)
            {
                this.RefreshGrantedPermissionSets();
            }
            else if (this.tabControl.SelectedTab == this.tbGrantedPermissions)
            {
                this.RefreshGrantedPermissions();
            }
            else if (this.tabControl.SelectedTab == this.tbPermissions)
            {
                this.RefreshAuditPermissions();
            }
            else
            {
                this.propertyGrid.Refresh();
                this.SetHeaderText();
            }
        }

        /// <summary>
        /// Rafraîchit les permissions accordées.
        /// </summary>
        private void RefreshGrantedPermissions()
        {
            // The set is fetched again from the runtime by RepositoryId, not taken from the node's
            // cached object, so the built-in flag and the list use the stored state. The button
            // state is recomputed on each refresh because rights may have changed since
            // construction.
            var ps = node.Repository.Runtime.PermissionSets.GetPermissionSet(node.objVGPermissionSet.RepositoryId);

            if (ps.IsBuiltin == true)
            {
                btnEditPerms.Enabled = false;
            }
            else
            {
                btnEditPerms.Enabled = node.Repository.Runtime.Administration.CanGrantRevokePermissionToPermissionSet();
            }

            if (node.Repository != null)
            {
                ucPermissionList1.RefreshPermissions(node.Repository.Runtime, node.Repository, ps);
            }
        }

        /// <summary>
        /// Refreshes the subpermission sets.
        /// </summary>
        private void RefreshGrantedPermissionSets()
        {
            // Same sequence as RefreshGrantedPermissions, but for the sub-permission-set list and
            // its edit button.
            var ps = node.Repository.Runtime.PermissionSets.GetPermissionSet(node.objVGPermissionSet.RepositoryId);

            if (ps.IsBuiltin == true)
            {
                btnEditPermissionSets.Enabled = false;
            }
            else
            {
                btnEditPermissionSets.Enabled = node.Repository.Runtime.Administration.CanGrantRevokePermissionSetToPermissionSet();
            }

            if (node.Repository != null)
            {
                ucPermissionSetsList1.RefreshPermissionSetsForPS(node.Repository.Runtime, node.Repository, ps);
            }
        }

        /// <summary>
        /// Prend en compte le dernier onglet sélectionné quelque soit le père.
        /// </summary>
        private void ApplyLastSelectedTab()
        {
            // Any value other than the three listed tab types falls back to the Properties tab.
            if (CommonUIHelperFunctions.PermissionSetEditor_SelectedTab == PermissionSetEditor_TabTypes.Permissions)
            {
                this.tabControl.SelectedTab = this.tbPermissions;
            }
            else if (CommonUIHelperFunctions.PermissionSetEditor_SelectedTab == PermissionSetEditor_TabTypes.GrantedPS)
            {
                this.tabControl.SelectedTab = this.tbGrantedPS;
            }
            else if (CommonUIHelperFunctions.PermissionSetEditor_SelectedTab == PermissionSetEditor_TabTypes.GrantedPermissions)
            {
                this.tabControl.SelectedTab = this.tbGrantedPermissions;
            }
            else
            {
                this.tabControl.SelectedTab = this.tbProperties;
            }
        }

        /// <summary>
        /// Disposes the resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The IsDisposed test keeps a second Dispose call from running the cleanup again on
            // the node, which is already null by then.
            if (disposing == true && this.IsDisposed == false)
            {
                // Clears the grid's reference to the node before the node field is released.
                this.propertyGrid.SelectedObject = null;

                // Removing a newly created delegate works because delegates compare equal when
                // their target and method match.
                this.node.Changed -= new NodeChangedEventHandler(this.OnChanged);
                this.node.PropertyAttributesChanged -= new NodeChangedEventHandler(this.OnPropertyChanged);

                this.node = null;

                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        private void btnEditPermissionSets_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                try
                {
                    // The node carries out the change itself; the editor only shows the wait
                    // cursor and reports any exception in a modal dialog without rethrowing it.
                    this.node.ChangeSubPermissionSets();
                }
                catch (Exception exc)
                {
                    UnhandledExceptionForm frmException = new UnhandledExceptionForm(exc, true);

                    frmException.MessageText = exc.Message;

                    frmException.ShowDialog();
                }
            }
        }

        private void btnEditPerms_Click(object sender, EventArgs e)
        {
            using (new WaitCursor())
            {
                try
                {
                    // Same handling as btnEditPermissionSets_Click, for granted permissions.
                    this.node.ChangeGrantedPermissions();
                }
                catch (Exception exc)
                {
                    UnhandledExceptionForm frmException = new UnhandledExceptionForm(exc, true);

                    frmException.MessageText = exc.Message;

                    frmException.ShowDialog();
                }
            }
        }
    }
}
