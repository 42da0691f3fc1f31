/*
 * An editor panel that shows a GrantedPermissionNode in a categorized property grid under a
 * header. The header's title and description are format strings filled with the node's display
 * name and description. It listens to the node's Changed and PropertyAttributesChanged events to
 * refresh the header and the grid, and it detaches those handlers on dispose. After a grid edit,
 * it asks the node to refresh itself whenever the node reports that it must be refreshed.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions {
    using System.ComponentModel;
    using System.Windows.Forms;
    using Talmerex.VisualGuard.Common.UI.Editor;
    using Talmerex.VisualGuard.Common.UI.Nodes;
    using Talmerex.VisualGuard.Security.Action.Design.Wizard;

  /// <summary>
  /// Allows to edit the GrantedPermission.
  /// </summary>
  public class GrantedPermissionEditor : VGEditor {
    private string initialHeaderTitle, initialHeaderDescription;
    private GrantedPermissionNode node;
    private Header header;
    private PropertyGrid propertyGrid;

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// The user control constructor.
    /// </summary>
    public GrantedPermissionEditor(GrantedPermissionNode node) : base(node) {
      InitializeComponent();
      this.node = node;
      // The header text loaded from resources is kept as format templates so SetHeaderText can
      // reapply them. Reading it after SetHeaderText had run would lose the placeholders.
      initialHeaderTitle = this.header.Title;
      initialHeaderDescription = this.header.Description;

      node.Changed += new NodeChangedEventHandler(this.OnChanged);
      node.PropertyAttributesChanged += new NodeChangedEventHandler(this.OnPropertyAttributesChanged);
      this.propertyGrid.SelectedObject = null;
      this.propertyGrid.SelectedObject = node;

      this.propertyGrid.Site = new PropertyGridSite(this.propertyGrid);
      this.propertyGrid.Refresh();
      this.propertyGrid.Invalidate();
      this.propertyGrid.Update();
      SetHeaderText();
    }

    /// <summary>
    /// Refresh the user interface.
    /// </summary>
    public override void Refresh() {
      this.propertyGrid.Refresh();
      SetHeaderText();
    }

    private void SetHeaderText() {
      this.header.Title = string.Format(initialHeaderTitle, node.DisplayName);
      this.header.Description = string.Format(initialHeaderDescription, node.Description);
    }

    private void OnChanged(object sender, NodeChangedEventArgs e) {
      SetHeaderText();
      this.propertyGrid.Refresh();
    }

    private void OnPropertyAttributesChanged(object sender, NodeChangedEventArgs e) {
      this.propertyGrid.Refresh();
    }

    /// <summary>
    /// Clear resources.
    /// </summary>
    /// <param name="disposing">True to release managed and unmanaged ressources, false to release only unmanaged ressources.</param>
    protected override void Dispose(bool disposing) {
      // The IsDisposed check keeps a second dispose from detaching handlers through node after it
      // has been set to null.
      if (disposing && !IsDisposed) {
        node.Changed -= new NodeChangedEventHandler(this.OnChanged);
        node.PropertyAttributesChanged -= new NodeChangedEventHandler(this.OnPropertyAttributesChanged);
        node = null;
        this.propertyGrid.SelectedObject = null;
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GrantedPermissionEditor));
      this.header = new Header();
      this.propertyGrid = new PropertyGrid();
      this.SuspendLayout();
      // 
      // header
      // 
      this.header.BackColor = System.Drawing.SystemColors.Control;
      this.header.CausesValidation = false;
      resources.ApplyResources(this.header, "header");
      this.header.Name = "header";
      // 
      // propertyGrid
      // 
      resources.ApplyResources(this.propertyGrid, "propertyGrid");
      this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
      this.propertyGrid.Name = "propertyGrid";
      this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
      this.propertyGrid.ToolbarVisible = false;
      this.propertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid_PropertyValueChanged);
      // 
      // GrantedPermissionEditor
      // 
      this.Controls.Add(this.propertyGrid);
      this.Controls.Add(this.header);
      resources.ApplyResources(this, "$this");
      this.Name = "GrantedPermissionEditor";
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Returns early after disposal, because node has been cleared by then.
    /// </summary>
    private void propertyGrid_PropertyValueChanged(object s, System.Windows.Forms.PropertyValueChangedEventArgs e) {
      if (this.IsDisposed) {
        return;
      }
      if (this.node.MustBeRefreshed) {
        this.node.Refresh();
      }
    }
  }
}
