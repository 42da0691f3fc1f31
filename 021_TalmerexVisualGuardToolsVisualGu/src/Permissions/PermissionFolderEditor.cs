/*
 * Shows one permission folder node of the console tree in an editor panel, with a header, a
 * properties tab and a grid of the folder's direct subfolders and permissions. The constructor
 * takes the node, decides whether it is the application's root folder or a subfolder, takes the
 * security runtime from the node's repository, and then loads the content of the selected tab.
 * RefreshData is the single loading path: it records the chosen tab in a shared setting on
 * CommonUIHelperFunctions, which ApplyTabSelection_BasedOnLastVisit reads back, so later editors
 * reopen on the same tab. Rows checked in the grid enable the documentation button and feed
 * GenerateDocumentation and GeneratePermissionMatrix, which show any exception in an
 * UnhandledExceptionForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    internal class PermissionFolderEditor : VGEditor
    {
        /// <summary>
        /// True only when the editor was built for a PermissionFolderNode; RefreshItems uses it to
        /// pick which node type to cast _node to and whether to query by a parent folder id.
        /// </summary>
        private bool IsAppPermissionFolderRoot;
        /// <summary>
        /// The tree node being edited; OpenSelectedItem searches its child Nodes, and
        /// RefreshProperties shows it in the property grid.
        /// </summary>
        private Node _node;

        /// <summary>
        /// Set only by the node constructor, from the node's repository; callers must pass a
        /// PermissionFolderNode or PermissionSubFolderNode, otherwise it stays null when
        /// CanGenerateDocumentation is called on it.
        /// </summary>
        private VGSecurityRuntime _runtime;

        /// <summary>
        /// Owns the image lists created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageList1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tbPageProperties;
        private System.Windows.Forms.TabPage tbPagePermissions;
        private DevExpress.XtraGrid.GridControl grdPermissionFolder;
        private DevExpress.XtraGrid.Views.Grid.GridView grdviewPermsFolder;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolType;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolApp;
        private DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolDesc;
        private DevExpress.XtraGrid.Columns.GridColumn grdColId;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel pnlBtns;
        private DevExpress.XtraEditors.SimpleButton btnGenerateDoc;
        private DevExpress.XtraGrid.Columns.GridColumn grdcolLastModification;
        private DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit repositoryItemTimeEdit1;

        #region GUI

        /// <summary>
        /// Gets or sets a value indicating whether can generate doc.
        /// </summary>
        internal bool CanGenerateDoc { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [can generate permission matrix].
        /// </summary>
        internal bool CanGeneratePermissionMatrix { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PermissionFolderEditor"/> class.
        /// </summary>
        public PermissionFolderEditor()
        {
            // The node constructor chains here through this(), so every control exists before it
            // sets the header, tabs and grid.
            this.InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PermissionFolderEditor"/> class.
        /// </summary>
        /// <param name="node">The node.</param>
        internal PermissionFolderEditor(Node node) : this()
        {
            this._node = node;

            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdPermissionFolder);

            string desc = string.Empty;
            Image image = null;

            //if it is appPermissionFolderNode

            if (node is PermissionFolderNode)
            {
                // A root folder has no folder record of its own, so RefreshItems later reads the
                // application from the node instead of a folder id.
                IsAppPermissionFolderRoot = true;

                var permFolderNode = (PermissionFolderNode)node;
                this._runtime = permFolderNode.Repository.Runtime;
                desc = CommonResources.PermissionFolderEditorHeaderDesc;
                image = this.imageList1.Images["PermissionFolderNode.png"];
                // With the properties tab removed, ApplyTabSelection_BasedOnLastVisit always
                // forces the permissions tab for this node type.
                this.tabControl1.TabPages.Remove(this.tbPageProperties);
            }
            else if (node is PermissionSubFolderNode)
            {
                var permSubFolderNode = (PermissionSubFolderNode)node;

                this._runtime = permSubFolderNode.Repository.Runtime;
                desc = CommonResources.PermissionSubFolderEditorHeaderDesc;
                image = this.imageList1.Images["PermissionSubFolderNode.png"];
            }

            // Read once here; ApplyPermissionsOnButtons combines it with the current grid
            // selection each time the button state is recomputed.
            this.CanGenerateDoc = this._runtime.Administration.CanGenerateDocumentation();
            this.header.Description = desc;
            this.header.Image = image;
            // Runs before RefreshData so that RefreshData loads the content of the tab chosen
            // here; changing SelectedTab can also raise SelectedIndexChanged, which calls
            // RefreshData itself.
            this.ApplyTabSelection_BasedOnLastVisit();

            //create the title which we want to show in header
            this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(
                VGUIEntityTypes.Folder,
                this._node.DisplayName);

            this.RefreshData();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Clicking a cell in the name column, which uses a hyperlink editor, moves the tree
        /// selection to the matching child node; clicks on other columns do nothing.
        /// </summary>
        private void grdviewPermFolder_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            var selectedRow = grdviewPermsFolder.FocusedRowHandle;

            // Negative handles mean no data row is focused, for example when the auto-filter row
            // has focus.
            if (selectedRow < 0)
            {
                return;
            }

            var selectedGridItem = (PermissionFolderGridItem)grdviewPermsFolder.GetRow(selectedRow);

            if (selectedGridItem == null)
            {
                return;
            }

            if (e.Column == this.grdcolApp)
            {
                this.OpenSelectedItem(selectedGridItem);
            }
        }

        /// <summary>
        /// Keeps the documentation button and the matrix flag in step with the checkbox selection.
        /// </summary>
        private void grdviewPermFolder_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.ApplyPermissionsOnButtons();

            //see if we can generate per matrix report
            var canGenerateMatrix = this.grdviewPermsFolder.SelectedRowsCount > 0;

            // True as soon as at least one row is checked, whether it is a folder or a permission.
            this.CanGeneratePermissionMatrix = canGenerateMatrix;
        }

        private void btnGenerateDoc_Click(object sender, EventArgs e)
        {
            this.GenerateDocumentation();
        }

        private void btnGeneratePermMatrix_Click(object sender, EventArgs e)
        {
            this.GeneratePermissionMatrix();
        }

        #endregion

        #region GridView management

        /// <summary>
        /// Opens the selected item.
        /// </summary>
        /// <param name="gridItem">The grid item.</param>
        private void OpenSelectedItem(PermissionFolderGridItem gridItem)
        {
            // Matches the grid row to a child node by Name; with duplicate names the first child
            // wins, and with no match nothing is selected.
            var node = this._node.Nodes.FirstOrDefault(x => x.Name == gridItem.Name);

            //select the node
            if (node != null)
            {
                node.SelectNode(true);
            }
        }

        /// <summary>
        /// Refreshes a PermissionFolderGridItems contained in the grid.
        /// </summary>
        private void RefreshItems()
        {
            // Rebuilds the grid from the runtime each time it runs, so it reflects the current
            // store rather than cached rows.
            using (new WaitCursor())
            {
                //get permission folder info that is associated with the given guid

                var permissionFolderGridItems = new List<PermissionFolderGridItem>();

                var permissionFolders = new List<VGPermissionFolder>();

                var permissionsInTheFolder = new List<VGPermission>();

                //fill the list with objects
                VGApplication objVGApplication = null;

                // Stays Guid.Empty for the root folder; a subfolder replaces it with its own
                // folder id.
                var parentFolderId = Guid.Empty;

                //if it is app folder then the application association is on konw on node
                if (this.IsAppPermissionFolderRoot)
                {
                    objVGApplication = ((PermissionFolderNode)this._node).Application.objVGApplication;
                }
                else
                {
                    var permssubFolderNode = (PermissionSubFolderNode)this._node;
                    objVGApplication = permssubFolderNode.Application.objVGApplication;

                    parentFolderId = permssubFolderNode.folderInfo.Id;
                }

                // For the root, subfolders are queried with the application's Id as the folder id,
                // while the permission query below still passes Guid.Empty.
                if (parentFolderId == Guid.Empty)
                {
                    permissionFolders = this._runtime.Permissions.GetPermissionFoldersByFolderId(objVGApplication, objVGApplication.Id);
                }
                else
                {
                    permissionFolders = this._runtime.Permissions.GetPermissionFoldersByFolderId(objVGApplication, parentFolderId);
                }

                permissionsInTheFolder = this._runtime.Permissions.GetPermissionsByFolderId(objVGApplication, parentFolderId);

                //fill the item list with what was found
                foreach (var permFolder in permissionFolders)
                {
                    var result = new PermissionFolderGridItem(permFolder);
                    permissionFolderGridItems.Add(result);
                }

                foreach (var perm in permissionsInTheFolder)
                {
                    var permission = new PermissionFolderGridItem(perm);
                    permissionFolderGridItems.Add(permission);
                }

                // Folders are added before permissions, so the grid's unsorted order lists
                // subfolders first; assigning a new list replaces the rows.
                this.grdPermissionFolder.DataSource = permissionFolderGridItems;
                // Recomputed here because the rows, and with them the selection, have just been
                // replaced.
                this.ApplyPermissionsOnButtons();
            }
        }

        /// <summary>
        /// Gets the selected items.
        /// </summary>
        /// <returns>List of selected PermissionFolderGridItems.</returns>
        private List<PermissionFolderGridItem> GetSelectedItems()
        {
            // Collects the checked rows in the order GetSelectedRows returns them, skipping
            // handles that resolve to no row.
            var selectedItems = new List<PermissionFolderGridItem>();

            var selectedRows = this.grdviewPermsFolder.GetSelectedRows();

            foreach (var rowHandle in selectedRows)
            {
                var row = (PermissionFolderGridItem)this.grdviewPermsFolder.GetRow(rowHandle);
                if (row != null)
                {
                    selectedItems.Add(row);
                }
            }

            return selectedItems;
        }

        #endregion

        #region events

        /// <summary>
        /// Generates the documentation.
        /// </summary>
        internal void GenerateDocumentation()
        {
            try
            {
                using (new WaitCursor())
                {
                    var toExportSelectedItems = new List<VGIDocumentationMembershipObject>();

                    foreach (var selectedGridItem in this.GetSelectedItems())
                    {
                        // Each grid item wraps either a folder or a permission, and _isFolder
                        // tells which field holds the object to document.
                        if (selectedGridItem._isFolder)
                        {
                            toExportSelectedItems.Add(selectedGridItem._permissionFolder);
                        }
                        else
                        {
                            toExportSelectedItems.Add(selectedGridItem._permission);
                        }
                    }

                    // show the form that saves the documentation

                    var reportForm = new GenerateReportForm(this._node, this._runtime, toExportSelectedItems.ToList());
                    // The wait cursor scope stays open while this modal dialog is shown.
                    reportForm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                // Any failure while collecting items or showing the report form ends here instead
                // of propagating to the caller.
                var unhndlEx = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };
                unhndlEx.ShowDialog();
            }
        }

        #endregion

        /// <summary>
        /// Applies the tab selection_ based on last visit.
        /// </summary>
        private void ApplyTabSelection_BasedOnLastVisit()
        {
            //if we are on app panel then there won't be any properties tab

            if (this._node is PermissionFolderNode)
            {
                // A root folder editor has no properties tab, so the remembered tab is not
                // consulted.
                this.tabControl1.SelectedTab = this.tbPagePermissions;
                return;
            }

            // Any remembered value other than these two cases leaves the current tab unchanged.
            switch (CommonUIHelperFunctions.PermissionFolderEditor_SelectedTab)
            {
                case PermissionFolderEditor_TabTypes.Properties:
                    this.tabControl1.SelectedTab = this.tbPageProperties;
                    break;
                case PermissionFolderEditor_TabTypes.SubFolderAndPermissions:
                    this.tabControl1.SelectedTab = this.tbPagePermissions;
                    break;
            }
        }

        /// <summary>
        /// Refreshes the header, the selected tab and its content.
        /// </summary>
        public override void Refresh()
        {
            //create the title which we want to show in header
            this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(
                VGUIEntityTypes.Folder,
                this._node.DisplayName);

            // Tab selection comes before RefreshData so that only the now-visible tab is reloaded.
            this.ApplyTabSelection_BasedOnLastVisit();

            this.RefreshData();
        }

        /// <summary>
        /// Applies the permissions on buttons.
        /// </summary>
        private void ApplyPermissionsOnButtons()
        {
            // A bool, despite its name: true when at least one row is checked.
            var selRowCnt = this.grdviewPermsFolder.SelectedRowsCount > 0;

            // The non-short-circuit & on two bools gives the same result as &&; for example
            // CanGenerateDoc false and three rows checked still leaves the button disabled.
            this.btnGenerateDoc.Enabled = this.CanGenerateDoc & selRowCnt;
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching tabs reloads the newly selected tab and records it as the last visited
            // one.
            this.RefreshData();
        }

        /// <summary>
        /// Refreshes the PermissionFolderGridItems contained in the grid. It also refresh the properties tab pages content.
        /// </summary>
        private void RefreshData()
        {
            // Only the selected tab is loaded, so an unseen tab's content is refreshed when the
            // user switches to it.
            using (new WaitCursor())
            {
                //create the title which we want to show in header
                this.header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(
                    VGUIEntityTypes.Folder,
                    this._node.DisplayName);

                //refresh the data

                if (this.tabControl1.SelectedTab == this.tbPagePermissions)
                {
                    // Records the choice in the shared setting that
                    // ApplyTabSelection_BasedOnLastVisit reads for the next editor.
                    CommonUIHelperFunctions.PermissionFolderEditor_SelectedTab = PermissionFolderEditor_TabTypes.SubFolderAndPermissions;
                    this.RefreshItems();
                    return;
                }

                // When neither tab is selected, nothing is recorded and nothing is reloaded.
                if (this.tabControl1.SelectedTab == this.tbPageProperties)
                {
                    CommonUIHelperFunctions.PermissionFolderEditor_SelectedTab = PermissionFolderEditor_TabTypes.Properties;
                    this.RefreshProperties();
                    return;
                }
            }
        }

        /// <summary>
        /// Refreshes the properties.
        /// </summary>
        private void RefreshProperties()
        {
            // The property grid edits the node object itself, for either of the two supported node
            // types.
            if (this._node is PermissionFolderNode)
            {
                var permFolderNode = (PermissionFolderNode)this._node;
                this.propertyGrid1.SelectedObject = permFolderNode;
                return;
            }

            if (this._node is PermissionSubFolderNode)
            {
                var permSubFolderNode = (PermissionSubFolderNode)this._node;
                this.propertyGrid1.SelectedObject = permSubFolderNode;
                return;
            }
        }

        /// <summary>
        /// Gets the selected permissions.
        /// </summary>
        /// <returns>The list of selected permissions.</returns>
        private List<VGPermission> GetSelectedPermissions()
        {
            // Keyed by permission Id so a permission appearing on two rows is returned once;
            // folder rows are skipped entirely.
            var permssionHolder = new Dictionary<Guid, VGPermission>();

            var selectedRows = this.grdviewPermsFolder.GetSelectedRows();

            foreach (var rowHandle in selectedRows)
            {
                var row = (PermissionFolderGridItem)this.grdviewPermsFolder.GetRow(rowHandle);
                if (row != null && !row._isFolder)
                {
                    //add only if it hasn't been added yet.

                    if (!permssionHolder.ContainsKey(row._permission.Id))
                    {
                        permssionHolder.Add(row._permission.Id, row._permission);
                    }
                }
            }

            return permssionHolder.Values.ToList();
        }

        /// <summary>
        /// Set by GeneratePermissionMatrix from the first selected permission; it keeps its
        /// previous value when no permission is selected.
        /// </summary>
        internal Guid AppId { get; set; }

        /// <summary>
        /// Generates the permission matrix.
        /// </summary>
        private void GeneratePermissionMatrix()
        {
            try
            {
                using (new WaitCursor())
                {
                    // Only permission rows count here; checked folders contribute nothing to the
                    // matrix.
                    var selectedPerms = this.GetSelectedPermissions();

                    VGApplication app = null;

                    // With no permission selected, the application stays null and an empty list is
                    // passed on to the matrix helper.
                    if (selectedPerms.Count > 0)
                    {
                        // The first permission's ApplicationId decides the application for the
                        // whole matrix; every row in this grid comes from one application's
                        // folder.
                        this.AppId = selectedPerms[0].ApplicationId;
                        app = this._runtime.Application.GetApplication(this.AppId);
                    }

                    //selected perms are guaranteed to be audit supported, don't need to check the domain.

                    var castedList = selectedPerms.Cast<VGIPermissionAuditSupported>();

                    //show the generate permission matrix
                    CommonUIHelperFunctions.GeneratePermissionMatrix(
                        this._runtime,
                        VGPermissionMatrixMemberType.Permissions,
                        app,
                        castedList.ToList());
                }
            }
            catch (Exception ex)
            {
                // This also receives an InvalidCastException raised when the list is built if a
                // selected permission does not implement VGIPermissionAuditSupported.
                var unhndlEx = new UnhandledExceptionForm(ex, true)
                {
                    MessageText = ex.Message
                };
                unhndlEx.ShowDialog();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed components owned by the container are released here; base.Dispose
            // handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout and wires the four handlers this class relies on: tab change, row cell
        /// click, selection change and the documentation button click. The grid is read-only and
        /// uses checkbox multi-selection, so SelectionChanged reflects checked rows; its columns
        /// bind to the grid item's ImgItem, Name, Description, LastModificationLT and Id. The image
        /// keys set on imageList1 are the ones the node constructor looks up for the header.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionFolderEditor));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tbPageProperties = new System.Windows.Forms.TabPage();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.tbPagePermissions = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.grdPermissionFolder = new DevExpress.XtraGrid.GridControl();
            this.grdviewPermsFolder = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.grdcolType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.grdcolApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemHyperLinkEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemHyperLinkEdit();
            this.grdcolDesc = new DevExpress.XtraGrid.Columns.GridColumn();
            this.grdcolLastModification = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.grdColId = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.pnlBtns = new System.Windows.Forms.Panel();
            this.btnGenerateDoc = new DevExpress.XtraEditors.SimpleButton();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.tableLayoutPanelMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tbPageProperties.SuspendLayout();
            this.tbPagePermissions.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdPermissionFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewPermsFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            this.pnlBtns.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PermissionFolderNode.png");
            this.imageList1.Images.SetKeyName(1, "PermissionSetFolderNode.png");
            this.imageList1.Images.SetKeyName(2, "PermissionSubFolderNode.png");
            this.imageList1.Images.SetKeyName(3, "SharedFolderNode.png");
            this.imageList1.Images.SetKeyName(4, "GroupFolderNode.ico");
            this.imageList1.Images.SetKeyName(5, "RoleFolderNode.png");
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "Search-16x16.png");
            this.imageCollection1.Images.SetKeyName(1, "Refresh - 16x16.png");
            this.imageCollection1.Images.SetKeyName(2, "unselect.PNG");
            this.imageCollection1.Images.SetKeyName(3, "RoleNode.ico");
            this.imageCollection1.Images.SetKeyName(4, "Deselect.png");
            this.imageCollection1.Images.SetKeyName(5, "281-user_add.png");
            this.imageCollection1.Images.SetKeyName(6, "GroupNode.ico");
            this.imageCollection1.InsertImage(ImageResource._729_win_details_16x16, "_729_win_details_16x16", typeof(ImageResource), 7);
            this.imageCollection1.Images.SetKeyName(7, "_729_win_details_16x16");
            this.imageCollection1.Images.SetKeyName(8, "GenerateDoc.png");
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
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.tabControl1, 0, 1);
            this.tableLayoutPanelMain.Controls.Add(this.header, 0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tbPageProperties);
            this.tabControl1.Controls.Add(this.tbPagePermissions);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.ImageList = this.imageList2;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tbPageProperties
            // 
            this.tbPageProperties.Controls.Add(this.propertyGrid1);
            resources.ApplyResources(this.tbPageProperties, "tbPageProperties");
            this.tbPageProperties.Name = "tbPageProperties";
            this.tbPageProperties.UseVisualStyleBackColor = true;
            // 
            // propertyGrid1
            // 
            resources.ApplyResources(this.propertyGrid1, "propertyGrid1");
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.NoSort;
            this.propertyGrid1.ToolbarVisible = false;
            // 
            // tbPagePermissions
            // 
            this.tbPagePermissions.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tbPagePermissions, "tbPagePermissions");
            this.tbPagePermissions.Name = "tbPagePermissions";
            this.tbPagePermissions.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.grdPermissionFolder, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlBtns, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // grdPermissionFolder
            // 
            resources.ApplyResources(this.grdPermissionFolder, "grdPermissionFolder");
            this.grdPermissionFolder.MainView = this.grdviewPermsFolder;
            this.grdPermissionFolder.Name = "grdPermissionFolder";
            this.grdPermissionFolder.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1,
            this.repositoryItemImageEdit1,
            this.repositoryItemPictureEdit1,
            this.repositoryItemTimeEdit1});
            this.grdPermissionFolder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdviewPermsFolder});
            // 
            // grdviewPermsFolder
            // 
            this.grdviewPermsFolder.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.grdcolType,
            this.grdcolApp,
            this.grdcolDesc,
            this.grdcolLastModification,
            this.grdColId});
            this.grdviewPermsFolder.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.grdviewPermsFolder.GridControl = this.grdPermissionFolder;
            this.grdviewPermsFolder.Name = "grdviewPermsFolder";
            this.grdviewPermsFolder.OptionsBehavior.Editable = false;
            this.grdviewPermsFolder.OptionsSelection.MultiSelect = true;
            this.grdviewPermsFolder.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.grdviewPermsFolder.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.grdviewPermsFolder.OptionsView.ShowAutoFilterRow = true;
            this.grdviewPermsFolder.OptionsView.ShowGroupPanel = false;
            this.grdviewPermsFolder.RowCellClick += new DevExpress.XtraGrid.Views.Grid.RowCellClickEventHandler(this.grdviewPermFolder_RowCellClick);
            this.grdviewPermsFolder.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.grdviewPermFolder_SelectionChanged);
            // 
            // grdcolType
            // 
            this.grdcolType.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolType.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolType, "grdcolType");
            this.grdcolType.ColumnEdit = this.repositoryItemPictureEdit1;
            this.grdcolType.FieldName = "ImgItem";
            this.grdcolType.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.grdcolType.MinWidth = 35;
            this.grdcolType.Name = "grdcolType";
            this.grdcolType.OptionsFilter.AllowAutoFilter = false;
            this.grdcolType.OptionsFilter.AllowFilter = false;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // grdcolApp
            // 
            resources.ApplyResources(this.grdcolApp, "grdcolApp");
            this.grdcolApp.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.grdcolApp.FieldName = "Name";
            this.grdcolApp.Name = "grdcolApp";
            // 
            // repositoryItemHyperLinkEdit1
            // 
            resources.ApplyResources(this.repositoryItemHyperLinkEdit1, "repositoryItemHyperLinkEdit1");
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            // 
            // grdcolDesc
            // 
            resources.ApplyResources(this.grdcolDesc, "grdcolDesc");
            this.grdcolDesc.FieldName = "Description";
            this.grdcolDesc.Name = "grdcolDesc";
            // 
            // grdcolLastModification
            // 
            resources.ApplyResources(this.grdcolLastModification, "grdcolLastModification");
            this.grdcolLastModification.ColumnEdit = this.repositoryItemTimeEdit1;
            this.grdcolLastModification.DisplayFormat.FormatString = "MM/dd/yyyy hh:mm tt";
            this.grdcolLastModification.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.grdcolLastModification.FieldName = "LastModificationLT";
            this.grdcolLastModification.Name = "grdcolLastModification";
            // 
            // repositoryItemTimeEdit1
            // 
            resources.ApplyResources(this.repositoryItemTimeEdit1, "repositoryItemTimeEdit1");
            this.repositoryItemTimeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemTimeEdit1.Buttons"))))});
            this.repositoryItemTimeEdit1.Name = "repositoryItemTimeEdit1";
            // 
            // grdColId
            // 
            resources.ApplyResources(this.grdColId, "grdColId");
            this.grdColId.FieldName = "Id";
            this.grdColId.Name = "grdColId";
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // pnlBtns
            // 
            this.pnlBtns.BackColor = System.Drawing.Color.White;
            this.pnlBtns.Controls.Add(this.btnGenerateDoc);
            resources.ApplyResources(this.pnlBtns, "pnlBtns");
            this.pnlBtns.Name = "pnlBtns";
            // 
            // btnGenerateDoc
            // 
            resources.ApplyResources(this.btnGenerateDoc, "btnGenerateDoc");
            this.btnGenerateDoc.ImageOptions.ImageIndex = 8;
            this.btnGenerateDoc.ImageOptions.ImageList = this.imageCollection1;
            this.btnGenerateDoc.Name = "btnGenerateDoc";
            this.btnGenerateDoc.Click += new System.EventHandler(this.btnGenerateDoc_Click);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "features.gif");
            this.imageList2.Images.SetKeyName(1, "PermissionFolderNode.ico");
            // 
            // PermissionFolderEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "PermissionFolderEditor";
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tbPageProperties.ResumeLayout(false);
            this.tbPagePermissions.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdPermissionFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdviewPermsFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            this.pnlBtns.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
