/*
 * Shows the permissions of one user, group, role, shared role or permission set in a hosted
 * ucViewPermissions control. The constructor picks the window icon and the type label from the
 * editor type and fills the title format. It then gives the control its type and runtime before
 * asking it to load the entity's permissions.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
  using System;
  using System.Windows.Forms;

  using Talmerex.VisualGuard.Security;
  using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;
  using Talmerex.VisualGuard.Security.Permission;
  using Talmerex.VisualGuard.Security.Membership;
  using Talmerex.VisualGuard.Common.UI;

  internal class frmViewPermissions : Form
  {
    private System.ComponentModel.IContainer components;
    private ucViewPermissions ucViewPermissions;
    private System.Windows.Forms.ImageList imageList1;

    public frmViewPermissions(ViewPermissionControlType controlType, VGSecurityRuntime runtime, VGIPermissionAuditSupported entity, string entityName)
    {
      this.InitializeComponent();

      // Any failure during setup is shown in UnhandledExceptionForm and swallowed, so the
      // constructor still returns and the caller's ShowDialog opens the form with whatever was set
      // before the failure.
      try
      {
        this.Icon = this.GetIcon(controlType);

        string entityType = GetEntityType(controlType);
        // The resource title is a format string: {0} takes the type label and {1} the entity name.
        this.Text = String.Format(this.Text, entityType, entityName);

        this.ucViewPermissions.SetControlType(controlType);
        this.ucViewPermissions.SetRuntime(runtime);
        this.ucViewPermissions.RefreshPermissions(entity);
      }
      catch (Exception ex)
      {
        UnhandledExceptionForm unhandled = new UnhandledExceptionForm(ex, true);

        unhandled.MessageText = ex.Message;
        unhandled.ShowDialog();
      }
    }

    #region Private Methods

    /// <summary>
    /// An unlisted control type keeps the form's current icon, which InitializeComponent loaded
    /// from resources.
    /// </summary>
    private System.Drawing.Icon GetIcon(ViewPermissionControlType controlType)
    {
      switch (controlType)
      {
        case ViewPermissionControlType.EditUserDialog:
          {
            return ImageResource.VGUserNode;
          }
        case ViewPermissionControlType.GroupEditor:
          {
            return ImageResource.GroupNode;
          }
        case ViewPermissionControlType.RoleEditor:
          {
            return ImageResource.RoleNode;
          }
        case ViewPermissionControlType.PermissionSetEditor:
          {
            return ImageResource.PermissionSetNode;
          }
        case ViewPermissionControlType.SharedRoleEditor:
          {
            return ImageResource.SharedRoleNode;
          }
        default:
          {
            return this.Icon;
          }
      }
    }


    /// <summary>
    /// Unlike the audit header's labels, this one distinguishes a shared role from an ordinary
    /// role; any other type gives an empty string.
    /// </summary>
    private string GetEntityType(ViewPermissionControlType controlType)
    {
      switch (controlType)
      {
        case ViewPermissionControlType.EditUserDialog:
          {
            return PermissionResources.UserEntity;
          }
        case ViewPermissionControlType.GroupEditor:
          {
            return PermissionResources.GroupEntity;
          }
        case ViewPermissionControlType.RoleEditor:
          {
            return PermissionResources.RoleEntity;
          }
        case ViewPermissionControlType.PermissionSetEditor:
          {
            return PermissionResources.PermissionSetEntity;
          }
        case ViewPermissionControlType.SharedRoleEditor:
          {
            return PermissionResources.SharedRoleEntity;
          }

        default:
          {
            return string.Empty;
          }
      }
    }
    #endregion


    /// <summary>
    /// Disposes the designer container, which owns imageList1, and then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmViewPermissions));
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.ucViewPermissions = new ucViewPermissions();
      this.SuspendLayout();
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "VGUserNode.ico");
      this.imageList1.Images.SetKeyName(1, "GroupNode.ico");
      this.imageList1.Images.SetKeyName(2, "PermissionSetNode.ico");
      this.imageList1.Images.SetKeyName(3, "SubPermissionSetNode.ico");
      this.imageList1.Images.SetKeyName(4, "RoleNode.ico");
      this.imageList1.Images.SetKeyName(5, "SharedRoleNode.ico");
      // 
      // ucViewPermissions
      // 
      resources.ApplyResources(this.ucViewPermissions, "ucViewPermissions");
      this.ucViewPermissions.Name = "ucViewPermissions";
      // 
      // frmViewPermissions
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.White;
      this.Controls.Add(this.ucViewPermissions);
      this.Name = "frmViewPermissions";
      this.ShowInTaskbar = false;
      this.ResumeLayout(false);
    }

  }
}
