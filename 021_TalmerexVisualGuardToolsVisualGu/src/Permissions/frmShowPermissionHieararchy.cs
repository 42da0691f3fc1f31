/*
 * Displays, in a read-only DevExpress tree, the audit hierarchy behind one entity's permissions,
 * and opens a permission viewer for a chosen node. The constructor formats the header from the
 * audited entity. LoadTreeview then turns the flat item list into nodes by matching each item's
 * ParentId to its parent's Id, and stores the item in each node's Tag. MouseMove records what lies
 * under the pointer in downHitInfo, and MouseDown acts on that stored value, so a click opens
 * ViewPermissions only after a move has set it. The tooltip handler reads the same Tag to show an
 * item's description.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
  using System;
  using System.Collections.Generic;
  using System.Windows.Forms;

  using Talmerex.VisualGuard.Security;
  using Talmerex.VisualGuard.Security.Membership;
  using Talmerex.VisualGuard.Security.Permission;
  using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

  using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;
  using Talmerex.VisualGuard.Common.UI;
  using System.Drawing;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList;

  internal class frmShowPermissionHieararchy : Form
  {
    private VGPermissionAudit _permissionAudit;
    /// <summary>
    /// Flat list of hierarchy items; the tree shape comes only from ParentId values that match
    /// another item's Id.
    /// </summary>
    private List<VGAuditHierarchyItem> _lstHierarchyItems;
    private VGSecurityRuntime _runtime;

    /// <summary>
    /// Hit info from the latest MouseMove, cleared at the start of each move; MouseDown reads it
    /// instead of hit-testing the click position itself.
    /// </summary>
    private TreeListHitInfo downHitInfo = null;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList imageList1;
    private DevExpress.XtraTreeList.TreeList treeviewItems;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colItemName;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colViewPermissions;
    private DevExpress.XtraEditors.Repository.RepositoryItemImageEdit repositoryItemImageEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
    private DevExpress.XtraTreeList.Columns.TreeListColumn colItemType;
    private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
    private System.Windows.Forms.Panel panel1;
    private DevExpress.Utils.ToolTipController toolTipController1;

    public frmShowPermissionHieararchy(VGPermissionAudit permissionAudit, List<VGAuditHierarchyItem> lstHierarchyItems, VGSecurityRuntime runtime, VGIPermissionAuditSupported entity)
    {
      this.InitializeComponent();
      CommonUIHelperFunctions.ApplyTreeControlCosmeticChanges(this.treeviewItems);
      _runtime = runtime;
      // All three lists share imageList1, whose key order set in InitializeComponent gives the
      // fixed indices 0 to 6 that CreateDxTreeNode uses.
      this.treeviewItems.SelectImageList   =
      this.treeviewItems.StateImageList    =
      this.treeviewItems.ColumnsImageList  = this.imageList1;

      // The header title loaded by InitializeComponent is a format string: {0} receives the entity
      // type label and {1} the entity name, so this must run after InitializeComponent; an
      // unmapped audit type leaves {0} empty.
      string entityType = GetItemType(permissionAudit);
      header.Title = String.Format(header.Title, entityType, entity.Name);

      _permissionAudit = permissionAudit;
      _lstHierarchyItems = lstHierarchyItems;

      // Runs last because LoadTreeview reads _lstHierarchyItems, which is assigned just above.
      LoadTreeview();
    }

    /// <summary>
    /// Maps the audit information type to its localized label for the header; any other type gives
    /// an empty string.
    /// </summary>
    private string GetItemType(VGPermissionAudit permissionAudit)
    {
      switch (permissionAudit.AuditInformationType)
      {
        case VGAuditInformationType.Group:
          {
            return PermissionResources.GroupEntity;
          }
        case VGAuditInformationType.User:
          {
            return PermissionResources.UserEntity;
          }
        case VGAuditInformationType.PermissionSet:
          {
            return PermissionResources.PermissionSetEntity;
          }
        case VGAuditInformationType.Role:
          {
            return PermissionResources.RoleEntity;
          }
        default:
          {
            return string.Empty;
          }
      }
    }

    private void LoadTreeview()
    {
      List<VGAuditHierarchyItem> lstItems = _lstHierarchyItems;

      // Root items are those whose ParentId string equals the string form of Guid.Empty; the test
      // is a string comparison, so a ParentId stored in another form, or null, does not make an
      // item a root.
      List<VGAuditHierarchyItem> lstItemsParent = lstItems.FindAll(x => x.ParentId == System.Guid.Empty.ToString());

      foreach (VGAuditHierarchyItem hItem in lstItemsParent)
      {
          TreeListNode tnode = CreateDxTreeNode(hItem);

        // Example: items A (root), B (parent A) and C (parent B) give A at the top, B appended
        // under A, then C under B through the recursion.
        LoadDxChildren(tnode, hItem.Id, lstItems);
      }

      // Expands only after every node is appended, so the whole hierarchy is open when the form
      // appears.
      this.treeviewItems.ExpandAll();
    }

    private void LoadChildren(TreeNode tnode, string parentId, List<VGAuditHierarchyItem> lstItems)
    {
      List<VGAuditHierarchyItem> lstCurrentItemchildren = lstItems.FindAll(x => x.ParentId == parentId);
      if (lstCurrentItemchildren.Count == 0)
        return;
      
      foreach (VGAuditHierarchyItem child in lstCurrentItemchildren)
      {
        TreeNode tchildNode = this.CreateTreeNode(child);        
        LoadChildren(tchildNode, child.Id, lstItems);
        tnode.Nodes.Add(tchildNode);
      }      
    }

    /// <summary>
    /// Appends each item whose ParentId equals parentId under tnode, then recurses depth-first on
    /// that child's Id, scanning the full list at every level. Items whose parent chain never
    /// reaches a root are never shown, and if two items share an Id, the children of that Id appear
    /// under each of them.
    /// </summary>
    private void LoadDxChildren(TreeListNode tnode, string parentId, List<VGAuditHierarchyItem> lstItems)
    {
      List<VGAuditHierarchyItem> lstCurrentItemchildren = lstItems.FindAll(x => x.ParentId == parentId);
      if (lstCurrentItemchildren.Count == 0)
          return;

      foreach (VGAuditHierarchyItem child in lstCurrentItemchildren)
      {
          TreeListNode tchildNode = CreateDxTreeNode(child,tnode);
        LoadDxChildren(tchildNode, child.Id, lstItems);
      }
    }

    private TreeNode CreateTreeNode(VGAuditHierarchyItem item)
    {
      TreeNode tnode = new TreeNode(item.Name);

      switch (item.Type)
      {
        case VGAuditHierarchyItemType.Action:
          {
            tnode.ImageKey = tnode.SelectedImageKey = "PermissionNode.ico";
            break;
          }
        case VGAuditHierarchyItemType.PermissionSet:
          {
            tnode.ImageKey = tnode.SelectedImageKey = "PermissionSetNode.ico";
            break;
          }
        case VGAuditHierarchyItemType.SubPermissionSet:
          {
            tnode.ImageKey = tnode.SelectedImageKey = "SubPermissionSetNode.ico";
            break;
          }
        case VGAuditHierarchyItemType.Role:
          {
            tnode.ImageKey = tnode.SelectedImageKey = "RoleNode.ico";
            break;
          }
        case VGAuditHierarchyItemType.SharedRole:
          {
            tnode.ImageKey = tnode.SelectedImageKey = "SharedRoleNode.ico";
            break;
          }
        case VGAuditHierarchyItemType.User:
          {
            tnode.ImageKey = tnode.SelectedImageKey = "VGUserNode.ico";
            break;
          }
        case VGAuditHierarchyItemType.Group:
          {
            tnode.ImageKey = tnode.SelectedImageKey = "GroupNode.ico";
            break;
          }
        default:
          break;
      }
      return tnode;
    }

    /// <summary>
    /// Appends a node whose three cell values feed colItemName, colItemType and colViewPermissions,
    /// in that order; a null parentNode makes it a root. Action items get the disabled-eye image
    /// because MouseMove and MouseDown never open a viewer for them.
    /// </summary>
    private TreeListNode CreateDxTreeNode(VGAuditHierarchyItem item, TreeListNode parentNode = null)
    {
        TreeListNode tnode = null;
        if(item.Type != VGAuditHierarchyItemType.Action)
            tnode = this.treeviewItems.AppendNode(new object[] { item.Name, item.Type.ToString(), VGConsoleImageHelper.ImgViewPermissions }, parentNode);
        else
            tnode = this.treeviewItems.AppendNode(new object[] { item.Name, item.Type.ToString(), VGConsoleImageHelper.ImgDisabledEye }, parentNode);
        // MouseMove, MouseDown and the tooltip handler cast the item kept in Tag back to
        // VGAuditHierarchyItem.
        tnode.Tag = item;
        switch (item.Type)
        {
            // Each index must match the key order in imageList1: for example, 2 is
            // PermissionNode.ico and 0 is VGUserNode.ico. An unlisted type keeps the control's
            // default image index.
            case VGAuditHierarchyItemType.Action:
                {
                    tnode.ImageIndex = tnode.SelectImageIndex = 2;
                    break;
                }
            case VGAuditHierarchyItemType.PermissionSet:
                {
                    tnode.ImageIndex = tnode.SelectImageIndex = 3;
                    break;
                }
            case VGAuditHierarchyItemType.SubPermissionSet:
                {
                    tnode.ImageIndex = tnode.SelectImageIndex = 4;
                    break;
                }
            case VGAuditHierarchyItemType.Role:
                {
                    tnode.ImageIndex = tnode.SelectImageIndex = 5;
                    break;
                }
            case VGAuditHierarchyItemType.SharedRole:
                {
                    tnode.ImageIndex = tnode.SelectImageIndex = 6;
                    break;
                }
            case VGAuditHierarchyItemType.User:
                {
                    tnode.ImageIndex = tnode.SelectImageIndex = 0;
                    break;
                }
            case VGAuditHierarchyItemType.Group:
                {
                    tnode.ImageIndex = tnode.SelectImageIndex = 1;
                    break;
                }
            default:
                break;
        }
        return tnode;
    }
    /// <summary>
    /// Resolves the clicked item to a runtime entity and an editor type, then shows
    /// frmViewPermissions modally with the item's name. Groups, roles and permission sets are
    /// fetched by a Guid parsed from Id, which throws if Id is not a valid Guid; users are fetched
    /// by Name. Any other type throws VGInvalidActionException, and MouseDown catches every
    /// exception from here and shows it.
    /// </summary>
    private void ViewPermissions(VGAuditHierarchyItem hierarchyItem)
    {
      using (WaitCursor waitCursor = new WaitCursor())
      {
        VGIPermissionAuditSupported entity;
        // Every branch that does not throw replaces this starting value.
        ViewPermissionControlType controlType = ViewPermissionControlType.RoleEditor;
        switch (hierarchyItem.Type)
        {
          case VGAuditHierarchyItemType.Group:
            {
              entity = _runtime.Groups.GetGroup(new Guid(hierarchyItem.Id));
              controlType = ViewPermissionControlType.GroupEditor;
              break;
            }
          case VGAuditHierarchyItemType.User:
            {
              controlType = ViewPermissionControlType.EditUserDialog;
              entity = _runtime.Membership.GetUser(hierarchyItem.Name);
              break;
            }
          case VGAuditHierarchyItemType.Role:
          case VGAuditHierarchyItemType.SharedRole:
            {
              VGRole role_ = _runtime.Roles.GetRole(new System.Guid(hierarchyItem.Id));
              // The editor is chosen from the fetched role's IsSharedRole flag, not from whether
              // the node was a Role or a SharedRole.
              if (role_.IsSharedRole)
              {
                controlType = ViewPermissionControlType.SharedRoleEditor;
              }
              else
              {
                controlType = ViewPermissionControlType.RoleEditor;
              }

              entity = role_;
              break;
            }
          case VGAuditHierarchyItemType.PermissionSet:
          case VGAuditHierarchyItemType.SubPermissionSet:
            {
              controlType = ViewPermissionControlType.PermissionSetEditor;
              entity = _runtime.PermissionSets.GetPermissionSet(new Guid(hierarchyItem.Id));
              break;
            }
          default:
            {
              throw new VGInvalidActionException("This feature is Not supported for this entity");
            }
        }

        frmViewPermissions frmViewPermissions = new frmViewPermissions(controlType,
                                                                       _runtime,
                                                                       entity,
                                                                       hierarchyItem.Name);
        frmViewPermissions.ShowDialog();
      }
            
    }


        /// <summary>
        /// Sets the hand cursor only over view-permission cells of non-Action nodes and keeps the
        /// hit info for the next MouseDown. Any exception here is ignored, leaving the cursor and
        /// downHitInfo as they were at that point.
        /// </summary>
        private void treeviewItems_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                TreeList treeList = sender as TreeList;

                // Ignore the move while a modifier key is pressed.
                downHitInfo = null;
                // Because downHitInfo was just cleared, a press made while a modifier key is held
                // opens nothing.
                if (Control.ModifierKeys != Keys.None)
                {
                    return;
                }

                // Get the node at the current mouse pointer location.
                TreeListHitInfo hit = treeList.CalcHitInfo(new Point(e.X, e.Y));
                if (hit != null)
                {
                    if ((hit.Column != null) && (hit.Node != null))
                    {
                        // Stored whenever the pointer is over both a node and a column, even
                        // outside the view column; MouseDown repeats the cell and column checks.
                        downHitInfo = hit;
                        if (hit.HitInfoType == HitInfoType.Cell && hit.Column == this.colViewPermissions)
                        {
                            TreeListNode node = downHitInfo.Node;
                            if (node != null)
                            {
                                VGAuditHierarchyItem item = (VGAuditHierarchyItem)node.Tag;
                                if (item.Type != VGAuditHierarchyItemType.Action)
                                    treeList.Cursor = Cursors.Hand;
                                else
                                    treeList.Cursor = Cursors.Default;
                            }
                        }
                        else
                        {
                            treeList.Cursor = Cursors.Default;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens the viewer only for a left press on a view-permission cell of a non-Action node,
        /// using the position saved by the last MouseMove. Exceptions from ViewPermissions, such as
        /// an unsupported type or a failed lookup, are shown in UnhandledExceptionForm instead of
        /// escaping the event.
        /// </summary>
        private void treeviewItems_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (downHitInfo != null && 
                    downHitInfo.Node != null && 
                    downHitInfo.Column != null && 
                    downHitInfo.HitInfoType == HitInfoType.Cell && 
                    downHitInfo.Column == this.colViewPermissions &&
                    e.Button == MouseButtons.Left)
                {
                    TreeListNode node = downHitInfo.Node;
                    if (node != null)
                    {
                        VGAuditHierarchyItem item = (VGAuditHierarchyItem)node.Tag;
                        if (item.Type != VGAuditHierarchyItemType.Action)
                          ViewPermissions((VGAuditHierarchyItem)node.Tag);
                    }
                }
            }
            catch (Exception ex)
            {
                UnhandledExceptionForm unhandled = new UnhandledExceptionForm(ex, true);
                unhandled.MessageText = ex.Message;
                unhandled.ShowDialog();
            }
        }

        /// <summary>
        /// Supplies a tooltip with the item's Description only when the pointer is over a name cell
        /// that has a node; in every other case e.Info is left unset, and exceptions are ignored.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            try
            {
                if (e.SelectedControl == this.treeviewItems)
                {
                    TreeListHitInfo hitInfo = treeviewItems.CalcHitInfo(e.ControlMousePosition);
                    DevExpress.Utils.ToolTipControlInfo info = null;
                    if (hitInfo.HitInfoType != HitInfoType.Cell)
                        return;
                    if (hitInfo.Column != colItemName)
                        return;
                    if (hitInfo.HitTest.Node == null)
                        return;
                    VGAuditHierarchyItem item = (VGAuditHierarchyItem)hitInfo.HitTest.Node.Tag;

                    info = new DevExpress.Utils.ToolTipControlInfo(hitInfo.HitInfoType, item.Description);

                    if (info != null)
                        e.Info = info;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Disposes the designer container, which owns imageList1 and toolTipController1, before
        /// the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and attaches the mouse and tooltip handlers; the imageList1 key
        /// order set here must stay aligned with the indices in CreateDxTreeNode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmShowPermissionHieararchy));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeviewItems = new DevExpress.XtraTreeList.TreeList();
            this.colItemName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colItemType = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colViewPermissions = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.repositoryItemImageEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemImageEdit();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "VGUserNode.ico");
            this.imageList1.Images.SetKeyName(1, "GroupNode.ico");
            this.imageList1.Images.SetKeyName(2, "PermissionNode.ico");
            this.imageList1.Images.SetKeyName(3, "PermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(4, "SubPermissionSetNode.ico");
            this.imageList1.Images.SetKeyName(5, "RoleNode.ico");
            this.imageList1.Images.SetKeyName(6, "SharedRoleNode.ico");
            // 
            // treeviewItems
            // 
            this.treeviewItems.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colItemName,
            this.colItemType,
            this.colViewPermissions});
            this.treeviewItems.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.treeviewItems, "treeviewItems");
            this.treeviewItems.LookAndFeel.SkinName = "VS2010";
            this.treeviewItems.LookAndFeel.UseDefaultLookAndFeel = false;
            this.treeviewItems.Name = "treeviewItems";
            this.treeviewItems.OptionsBehavior.Editable = false;
            this.treeviewItems.OptionsBehavior.ReadOnly = true;
            this.treeviewItems.OptionsCustomization.AllowSort = false;
            this.treeviewItems.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageEdit1,
            this.repositoryItemPictureEdit1});
            this.treeviewItems.ToolTipController = this.toolTipController1;
            this.treeviewItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.treeviewItems_MouseDown);
            this.treeviewItems.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeviewItems_MouseMove);
            // 
            // colItemName
            // 
            this.colItemName.AppearanceHeader.Options.UseTextOptions = true;
            this.colItemName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colItemName, "colItemName");
            this.colItemName.FieldName = "ItemName";
            this.colItemName.Name = "colItemName";
            // 
            // colItemType
            // 
            this.colItemType.AppearanceCell.Options.UseTextOptions = true;
            this.colItemType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.colItemType.AppearanceHeader.Options.UseTextOptions = true;
            this.colItemType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            resources.ApplyResources(this.colItemType, "colItemType");
            this.colItemType.FieldName = "ItemType";
            this.colItemType.Name = "colItemType";
            // 
            // colViewPermissions
            // 
            this.colViewPermissions.AppearanceHeader.Options.UseTextOptions = true;
            this.colViewPermissions.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.colViewPermissions, "colViewPermissions");
            this.colViewPermissions.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colViewPermissions.FieldName = "ImgViewPermissions";
            this.colViewPermissions.Name = "colViewPermissions";
            this.colViewPermissions.UnboundType = DevExpress.XtraTreeList.Data.UnboundColumnType.Bound;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.ZoomAccelerationFactor = 1D;
            // 
            // repositoryItemImageEdit1
            // 
            resources.ApplyResources(this.repositoryItemImageEdit1, "repositoryItemImageEdit1");
            this.repositoryItemImageEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemImageEdit1.Buttons"))))});
            this.repositoryItemImageEdit1.Name = "repositoryItemImageEdit1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Image = ImageResource.magnifyglass;
            this.header.Name = "header";
            this.toolTipController1.SetTitle(this.header, resources.GetString("header.Title"));
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.treeviewItems);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // frmShowPermissionHieararchy
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.header);
            this.Name = "frmShowPermissionHieararchy";
            this.ShowIcon = false;
            ((System.ComponentModel.ISupportInitialize)(this.treeviewItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageEdit1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
