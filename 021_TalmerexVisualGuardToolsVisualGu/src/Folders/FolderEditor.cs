/*
 * Shows the children of a folder node as rows in a details list view, under a header whose text
 * and image depend on the kind of folder node. The constructor builds the controls, fills the
 * header, subscribes to the node's ChildAdded event and then lists the current children. Children
 * added later arrive through OnNodeAdded and may be selected. Dispose removes the subscription and
 * clears the list. A separate holder class carries a folder's display data, and a label-edit
 * handler renames the underlying node.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Talmerex.VisualGuard.Common.UI.Nodes;

// Suppressing code analysis warnings
#pragma warning disable 0618

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders
{
    /// <summary>
    /// This class holds information for the display of various folders, which is generic
    /// enough to be used across all Administartion Sections, like Resources, Roles, PermissionSets and Perrmissions
    /// </summary>
    public class VGFolderUIInformationHolder
    {
        /// <summary>
        /// Set by the constructor, or overwritten from the permission folder by
        /// SetVGPermissionFolder.
        /// </summary>
        internal string Name { get; private set; }

        /// <summary>
        /// Optional Field. Set this field only when you need to display this object on UI
        /// </summary>
        internal string Description { get; private set; }

        /// <summary>
        /// Optional Field. Set this field only when you need to display this object on UI
        /// </summary>
        internal bool IsPermissionFolder { get; private set; }

        /// <summary>
        /// ID of the object. (must be unique)
        /// </summary>
        internal Guid Id { get; private set; }

        /// <summary>
        /// Parent(Folder) Id of the node
        /// </summary>
        internal Guid Parent { get; set; }

        /// <summary>
        /// Permission Folder object reference. Only valid for Permission Subfolders
        /// </summary>
        internal Talmerex.VisualGuard.Security.Membership.VGPermissionFolder objVGPermissionFolder { get; private set; }

        //Setter for the Permission Folder and related display based info
        internal void SetVGPermissionFolder(Talmerex.VisualGuard.Security.Membership.VGPermissionFolder folder)
        {
            // Reads folder.Name and folder.Description, so folder must not be null. Id and Parent
            // keep their earlier values; only the name, description, flag and reference change.
            this.objVGPermissionFolder = folder;
            //Set relatively generic information
            this.Name = folder.Name;
            this.IsPermissionFolder = true;
            this.Description = folder.Description;
        }

        /// <summary>
        /// Parent is not set here and stays Guid.Empty until a caller assigns it.
        /// </summary>
        public VGFolderUIInformationHolder(string strFolderName, string strDescription,
                                            Guid id, Talmerex.VisualGuard.Security.Membership.VGPermissionFolder permissionFolder = null)
        {
            this.Name = strFolderName;
            this.Description = strDescription;
            this.Id = id;

            this.objVGPermissionFolder = permissionFolder;
            // IsPermissionFolder mirrors whether a permission folder reference was given, so the
            // flag and the reference stay consistent.
            if (permissionFolder != null)
            {
                this.IsPermissionFolder = true;
            }
            else
            {
                this.IsPermissionFolder = false;
            }
        }
    }

    internal class FolderEditor : Talmerex.VisualGuard.Common.UI.Editor.VGEditor
    {
        private System.ComponentModel.IContainer components;
        private Talmerex.VisualGuard.Common.UI.Nodes.VGListView listView;
        private System.Windows.Forms.ColumnHeader nameColumnHeader;
        private System.Windows.Forms.ColumnHeader descriptionColumnHeader;
        private System.Windows.Forms.ColumnHeader idColumnHeader;

        private Talmerex.VisualGuard.Security.Action.Design.Wizard.Header header;
        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// The folder whose children are listed. Its ChildAdded subscription made in the
        /// constructor must be removed in Dispose.
        /// </summary>
        FolderNode manager;

        public FolderEditor(FolderNode node)
        {
            this.InitializeComponent();
            this.manager = node;
            // Uses the same image list as UINodeFactory, which builds each row in AddNode.
            this.listView.SmallImageList = Talmerex.VisualGuard.Common.UI.Nodes.UINodeFactory.ImageList;
            
            //get values for header
            this.SetValuesForHeader();

            // The subscription is made before the current children are listed. Later additions
            // then go through OnNodeAdded, which appends rows without clearing the list.
            manager.ChildAdded += this.OnNodeAdded;
            this.DisplayNodes(node.Nodes);
            // ParentNode is null from InitializeComponent until this point.
            this.listView.ParentNode = node;
        }

        /// <summary>
        /// Chooses the header description and image by the runtime type of the manager node. The
        /// shared role check comes first, so a node matching both role types takes the shared text.
        /// A node of none of these types leaves the description empty and the image null.
        /// </summary>
        private void SetValuesForHeader()
        {
            //get header description based on the school of this manager
            string strEditorHeaderDesc = string.Empty;
            System.Drawing.Image imgHeaderImage = null;

            if (this.manager is Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.SharedRoleFolderNode)
            {
                strEditorHeaderDesc = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles.CommonResources.SharedRoleFolderEditorHeaderDesc;
                imgHeaderImage = this.imageList1.Images["SharedFolderNode.png"];
            }
            else if (this.manager is Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles.RoleFolderNode)
            {
                strEditorHeaderDesc = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles.CommonResources.RoleFolderEditorHeaderDesc;
                imgHeaderImage = this.imageList1.Images["RoleFolderNode.png"];
            }
            else if (this.manager is Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets.PermissionSetFolderNode)
            {
                strEditorHeaderDesc = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles.CommonResources.PSFolderEditorHeaderDesc;
                imgHeaderImage = this.imageList1.Images["PermissionSetFolderNode.png"];
            }
            else if (this.manager is Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.PermissionFolderNode)
            {
                strEditorHeaderDesc = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles.CommonResources.PermissionFolderEditorHeaderDesc;
                imgHeaderImage = this.imageList1.Images["PermissionFolderNode.png"];
            }
            else if (this.manager is Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.PermissionSubFolderNode)
            {
                strEditorHeaderDesc = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles.CommonResources.PermissionSubFolderEditorHeaderDesc;
                imgHeaderImage = this.imageList1.Images["PermissionSubFolderNode.png"];
            }

            // The title is built from the Folder entity type and the node's current name, whatever
            // its type.
            this.header.Title = Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.CommonUIHelperFunctions.GetEntityEditorHeaderTitle(Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.VGUIEntityTypes.Folder, this.manager.Name);
            this.header.Description = strEditorHeaderDesc;
            this.header.Image = imgHeaderImage;
        }

        /// <summary>
        /// With a null node, selects and focuses the first row only when nothing is already
        /// selected. Otherwise it searches for the row whose Node is that same node and selects it,
        /// optionally clearing the old selection first. It returns early on an empty list or a
        /// hidden node, since AddNode never gives hidden nodes a row.
        /// </summary>
        private void SelectNode(Node node, bool clearSelection)
        {
            if (this.listView.Items.Count == 0 || (node != null && node.IsVisible == false))
                return;
            if (node == null)
            {
                if (this.listView.SelectedItems.Count == 0)
                {
                    this.listView.Items[0].Selected = true;
                    this.listView.Items[0].Focused = true;
                }
            }
            else
            {
                foreach (VGListViewItem item in this.listView.Items)
                {
                    if (item.Node == node)
                    {
                        if (clearSelection)
                        {
                            // MultiSelect is false, so this mainly deselects the old row before
                            // the new one is selected.
                            this.listView.SelectedItems.Clear();
                        }

                        item.Selected = true;
                        item.Focused = true;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// The row is always added. Selection is skipped when the node asks for no UI refresh, so
        /// bulk additions do not move the selection each time.
        /// </summary>
        public void OnNodeAdded(object sender, NodeChangedEventArgs e)
        {
            AddNode(e.Node);

            if (e.Node.DoNotRefreshUI)
                return;

            SelectNode(e.Node, true);
        }

        /// <summary>
        /// Rebuilds the list from scratch, so calling it again does not duplicate rows. Null or
        /// disposed entries are skipped.
        /// </summary>
        public void DisplayNodes(NodeCollection nodes)
        {
            this.listView.Items.Clear();

            foreach (Node node in nodes)
            {
                if ((node == null) || (node.IsDisposed == true))
                    continue;

                AddNode(node);
            }
        }

        /// <summary>
        /// This helper function adds node.
        /// </summary>
        /// <param name="node">Referance to the node to be added</param>
        private void AddNode(Node node)
        {
            // Hidden nodes get no row, so later lookups by node in SelectNode will not find them.
            if (node.IsVisible == false)
                return;

            //Create ListViewItem
            VGListViewItem objViewItem = UINodeFactory.CreateListViewItem(node);

            // Add second column item for id
            objViewItem.SubItems.Add(node.Id.ToString());

            // With Sorting set to Ascending, the list view places the row in sorted order rather
            // than at the end.
            this.listView.Items.Add(objViewItem); // add listViewItem to listView
        }

        protected override void Dispose(bool disposing)
        {
            // The IsDisposed check keeps a second call from unsubscribing again or touching the
            // cleared manager.
            if (disposing && IsDisposed == false)
            {
                // Without this, the folder node would keep a reference to this editor and call
                // OnNodeAdded after disposal.
                manager.ChildAdded -= this.OnNodeAdded;

                //Clean up all nodes.
                manager = null;
                // Rows are cleared after manager is set to null; the components container is
                // disposed next.
                this.listView.Items.Clear();

                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FolderEditor));
            this.listView = new Talmerex.VisualGuard.Common.UI.Nodes.VGListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.descriptionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.panel2 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.descriptionColumnHeader,
            this.idColumnHeader});
            this.listView.DefaultActionEnabled = true;
            this.listView.DeleteActionEnabled = true;
            this.listView.DisplayContextMenu = true;
            resources.ApplyResources(this.listView, "listView");
            this.listView.FullRowSelect = true;
            this.listView.HideSelection = false;
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.ParentNode = null;
            this.listView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            // 
            // nameColumnHeader
            // 
            resources.ApplyResources(this.nameColumnHeader, "nameColumnHeader");
            // 
            // descriptionColumnHeader
            // 
            resources.ApplyResources(this.descriptionColumnHeader, "descriptionColumnHeader");
            // 
            // idColumnHeader
            // 
            resources.ApplyResources(this.idColumnHeader, "idColumnHeader");
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource.SharedRoleEditorHeader;
            this.header.Name = "header";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.listView);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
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
            // FolderEditor
            // 
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.header);
            resources.ApplyResources(this, "$this");
            this.Name = "FolderEditor";
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// This method is called when the label editing have ended.
        /// Updates the name of the object to modified label
        /// </summary>
        /// <param name="sender">Referance to the listview</param>
        /// <param name="e">LabelEditEventArgs</param>
        private void listView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // Applies an accepted label edit to the row's node. A null label means the text was
            // not changed, so nothing happens. A label that is empty after trimming is refused.
            // The edit is cancelled, a message is shown and editing reopens. For example, typing
            // three spaces leads to this path.
            if (!e.CancelEdit)
            {
                // Only VGListViewItem rows carry a Node to rename; any other item is ignored.
                VGListViewItem item = this.listView.Items[e.Item] as VGListViewItem;
                if (item == null)
                    return;

                string newLabel = e.Label;

                if (newLabel != null)
                {
                    if (newLabel.Trim().Length == 0)
                    {
                        e.CancelEdit = true;
                        System.Windows.Forms.MessageBox.Show(SR.NodeLabelEditText, SR.NodeLabelEditCaption);
                        // Edit for another try.
                        item.BeginEdit();
                    }
                    else
                    {
                        // Setting Name may throw InvalidOperationException. In that case the edit
                        // is cancelled, the exception message is appended to the shown text, and
                        // editing reopens so the user can try another name.
                        try
                        {
                            // Try to edit label
                            item.Node.Name = newLabel;
                        }
                        catch (InvalidOperationException nodeIsNotFirstException)
                        {
                            e.CancelEdit = true;
                            System.Windows.Forms.MessageBox.Show(SR.NodeLabelEditFailedText + nodeIsNotFirstException.Message,
                                SR.NodeLabelEditCaption);
                            // Edit for another try.
                            item.BeginEdit();
                        }
                    }
                }
            }
        }
    }
}
