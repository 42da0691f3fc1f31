using System;
using System.Windows.Forms;
using System.ComponentModel;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
  /// <summary>
  /// Class that allow to manage a list view of roles
  /// </summary>
  public class RolesList : UserControl
  {
    /// <summary>
    /// Roles list
    /// </summary>
    public System.Collections.Generic.List<VGRole> Roles
    {
      get
      {
        System.Collections.Generic.List<VGRole> roles = new System.Collections.Generic.List<VGRole>();
        // A new list is built on every read. Adding to it or removing from it does not change the
        // list view.
        foreach (VGRoleItem item in _roleListView.Items)
        {
          roles.Add(item.Role);
        }
        return roles;
      }
    }
    /// <summary>
    /// Selected Roles
    /// </summary>
    public System.Collections.Generic.List<VGRole> RolesSelected
    {
      get
      {
        System.Collections.Generic.List<VGRole> roles = new System.Collections.Generic.List<VGRole>();
        // Follows the current selection order of the list view, and is empty when nothing is
        // selected.
        foreach (VGRoleItem item in _roleListView.SelectedItems)
        {
          roles.Add(item.Role);
        }
        return roles;
      }
    }
    /// <summary>
    /// Constructor that initialize methods
    /// </summary>
    public RolesList()
    {
      this.InitializeComponent();
      _roleListView.ColumnClick += _roleListView_ColumnClick;
      //Add Image to The form
      Common.UI.Nodes.NamedImage imageApplication = Common.UI.Nodes.NamedImage.CreateImage(typeof(Applications.ApplicationNode), Common.UI.Nodes.NamedImage.SubIcons.OpenState);
      // These bitmaps are appended after the images loaded from the resource stream, so they take
      // the indexes after those. ImageInfo values used by VGRoleItem must line up with this order.
      this._imageList.Images.Add(imageApplication.Bitmap);
      imageApplication = Common.UI.Nodes.NamedImage.CreateImage(typeof(RoleNode), Common.UI.Nodes.NamedImage.SubIcons.OpenState);
      this._imageList.Images.Add(imageApplication.Bitmap);
      
    }
    /// <summary>
    /// Sorting when column is sorted
    /// </summary>
    /// <param name="sender">Object sender</param>
    /// <param name="e">Arguments</param>
    void _roleListView_ColumnClick(object sender, ColumnClickEventArgs e)
    {
      try
      {
        // Sorting is done on the control that raised the event, using the clicked column.
        CommonUIHelperFunctions.SortListView((ListView)sender, e);
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }
    /// <summary>
    /// Add a role in the list
    /// </summary>
    /// <param name="role">Role to add</param>
    public void AddRole(VGRole role, bool isheritage, string applicationName)
    {
      // Duplicates are not checked, so adding the same role twice shows two rows.
      this._roleListView.Items.Add(new VGRoleItem(role, isheritage, applicationName));
    }
    /// <summary>
    /// Remove a role from the list
    /// </summary>
    /// <param name="role">Role to remove</param>
    public void RemoveRole(VGRole role)
    {
      VGRoleItem roleItem = null;
      foreach (VGRoleItem item in _roleListView.Items)
      {
        // Matching is by RepositoryId, not by reference, so a different VGRole instance with the
        // same id removes the row.
        if (role.RepositoryId == item.Role.RepositoryId)
        {
          roleItem = item;
          // Only the first matching row is removed, even if the role was added more than once.
          break;
        }
      }
      // A role not in the list is ignored.
      if (roleItem != null)
      {
        _roleListView.Items.Remove(roleItem);
      }
    }
    /// <summary>
    /// Clean used ressources
    /// </summary>
    /// <param name="disposing">Indicate if some managed componants must be disposed</param>
    protected override void Dispose(bool disposing)
    {
      // components may be null if InitializeComponent never ran.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #region Component Designer generated code

    /// <summary>
    /// Method required for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RolesList));
      this._roleListView = new System.Windows.Forms.ListView();
      this._columnName = new System.Windows.Forms.ColumnHeader();
      this.columnAppName = new System.Windows.Forms.ColumnHeader();
      this._columnDescription = new System.Windows.Forms.ColumnHeader();
      this._columnHeritage = new System.Windows.Forms.ColumnHeader();
      this._imageList = new System.Windows.Forms.ImageList(this.components);
      this.SuspendLayout();
      // 
      // _roleListView
      // 
      this._roleListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this._columnName,
            this.columnAppName,
            this._columnDescription,
            this._columnHeritage});
      resources.ApplyResources(this._roleListView, "_roleListView");
      this._roleListView.FullRowSelect = true;
      this._roleListView.Name = "_roleListView";
      this._roleListView.SmallImageList = this._imageList;
      this._roleListView.UseCompatibleStateImageBehavior = false;
      this._roleListView.View = System.Windows.Forms.View.Details;
      // 
      // _columnName
      // 
      resources.ApplyResources(this._columnName, "_columnName");
      // 
      // columnAppName
      // 
      resources.ApplyResources(this.columnAppName, "columnAppName");
      // 
      // _columnDescription
      // 
      resources.ApplyResources(this._columnDescription, "_columnDescription");
      // 
      // _columnHeritage
      // 
      resources.ApplyResources(this._columnHeritage, "_columnHeritage");
      // 
      // _imageList
      // 
      this._imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("_imageList.ImageStream")));
      this._imageList.TransparentColor = System.Drawing.Color.Transparent;
      this._imageList.Images.SetKeyName(0, "MembershipRoleNode.ico");
      this._imageList.Images.SetKeyName(1, "RoleNode.ico");
      this._imageList.Images.SetKeyName(2, "SharedRoleNode.ico");
      // 
      // RolesList
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this._roleListView);
      this.Name = "RolesList";
      this.ResumeLayout(false);

    }

    #endregion
    /// <summary>
    /// Control that contains components if any
    /// </summary> 
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// List view for roles 
    /// </summary>
    private ListView _roleListView;
    /// <summary>
    /// Column for name
    /// </summary>
    private ColumnHeader _columnName;
    /// <summary>
    /// Column for Description
    /// </summary>
    private ColumnHeader _columnDescription;
    /// <summary>
    /// List view image
    /// </summary>
    private ImageList _imageList;
    /// <summary>
    /// Column for heritage
    /// </summary>
    private ColumnHeader _columnHeritage;
    /// <summary>
    /// Column for Application Name
    /// </summary>
    private ColumnHeader columnAppName;

    /// <summary>
    /// Item for list view, used for roles
    /// </summary>
    class VGRoleItem : ListViewItem
    {
      /// <summary>
      /// Role for current item
      /// </summary>
      public VGRole Role;

      /// <summary>
      /// Constructor that initialize parameters
      /// </summary>
      /// <param name="role">Role</param>
      /// <param name="isheritage">If yes, is inherited from ancestors</param>
      public VGRoleItem(VGRole role, bool isheritage, string applicationName)
      {
        Role = role;

        if (isheritage)
        {
          // Inherited rows are marked by background colour only, and the heritage column also
          // shows the flag.
          BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
        }

        // Same precedence as the relation entity's icon: shared, then membership manager, then
        // built-in.
        if (role.IsSharedRole)
        {
          ImageIndex = (int)ImageInfo.SharedRole;
        }
        else if (role.IsMembershipManagerRole)
        {
          ImageIndex = (int)ImageInfo.MembershipRole;
        }
        else if (role.IsBuiltIn)
        {
          ImageIndex = (int)ImageInfo.Built;
        }
        else
        {
          ImageIndex = (int)ImageInfo.Role;
        }

        Text = role.Name;
        // Subitems must be added in column order: application name, description, heritage.
        SubItems.Add(applicationName);
        SubItems.Add(role.Comment);
        // Shows the bool as "True" or "False", and column sorting works on that text.
        SubItems.Add(isheritage.ToString());
      }
    }
  }
}
