/*
 * Shows a permission node in a property grid under a header and keeps both in step with the node.
 * The constructor builds the controls, keeps the header's resource-loaded description as a format
 * pattern, subscribes to three node events and binds the grid to the node. The event handlers
 * redraw the header and grid, and `Dispose` detaches the grid and removes the same three handlers.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Action.Design.Wizard;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <summary>
    /// Editor displaying the properties of a permission.
    /// </summary>
    public class PermissionEditor : VGEditor
    {
        /// <summary>
        /// Header texts as loaded from resources, captured before `SetHeaderText` first overwrites
        /// them.
        /// </summary>
        private string initialHeaderTitle;
        private string initialHeaderDescription;
        private PermissionNode node;
        private Header header;
        private PropertyGrid propertyGrid;
        private IContainer components;

        /// <summary>
        /// Constructor of <see cref="PermissionEditor"/>.
        /// </summary>
        /// <param name="node">Node edited.</param>
        public PermissionEditor(PermissionNode node)
            :base(node)
        {
            InitializeComponent();
            this.node = node;

            // Save initial headers
            this.initialHeaderTitle = header.Title;
            // Must be read before the call at the end of the constructor replaces
            // `header.Description`, because it is reused as the format pattern on every refresh.
            this.initialHeaderDescription = header.Description;

            // `Changed` and `PermissionSaved` share one handler, so a save redraws the editor just
            // like an edit does.
            node.Changed += new NodeChangedEventHandler(this.OnChanged);
            node.PermissionSaved += new NodeChangedEventHandler(this.OnChanged);
            node.PropertyAttributesChanged += new NodeChangedEventHandler(this.OnPropertyAttributesChanged);

            // For the HelpAttribute to work, we must provide a custom ISite!
            propertyGrid.Site = new PropertyGridSite(propertyGrid);

            propertyGrid.SelectedObject = node;
            this.SetHeaderText();
        }

        /// <summary>
        /// Force refreshing the permission editor.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();
            propertyGrid.Refresh();
            this.SetHeaderText();
        }

        private void SetHeaderText()
        {
            header.Title = CommonUIHelperFunctions.GetEntityEditorHeaderTitle(VGUIEntityTypes.Permission, node.DisplayName);
            // The node's description is formatted into the saved pattern; if the pattern has no
            // placeholder, the description is not shown.
            header.Description = string.Format(this.initialHeaderDescription, node.Description);
        }

        private void OnChanged(object sender, NodeChangedEventArgs e)
        {
            // Checked before switching threads, since `Invoke` cannot marshal onto a disposed
            // control.
            if (IsDisposed || this.node.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // Runs this handler again synchronously on the UI thread, where `InvokeRequired`
                // is false, then stops the background-thread pass.
                this.Invoke(new NodeChangedEventHandler(this.OnChanged), new object[] { sender, e });
                return;
            }

            // Checked again after marshalling; on a Delete action nothing is redrawn.
            if (this.node == null ||
                this.node.IsDisposed ||
                e.Action == NodeChangedAction.Delete)
            {
                return;
            }

            this.SetHeaderText();
            this.propertyGrid.Refresh();
        }

        /// <summary>
        /// Only the grid is refreshed here, because attribute changes affect how properties are
        /// shown, not the header.
        /// </summary>
        private void OnPropertyAttributesChanged(object sender, NodeChangedEventArgs e)
        {
            if (this.node == null ||
                this.node.IsDisposed)
            {
                return;
            }

            this.propertyGrid.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                // The grid lets go of the node before the handlers are removed.
                this.propertyGrid.SelectedObject = null;

                if (components != null)
                {
                    components.Dispose();
                }

                // Removing with a new delegate works because delegates compare equal when target
                // and method match.
                this.node.Changed -= new NodeChangedEventHandler(this.OnChanged);
                this.node.PermissionSaved -= new NodeChangedEventHandler(this.OnChanged);
                this.node.PropertyAttributesChanged -= new NodeChangedEventHandler(this.OnPropertyAttributesChanged);
                // Once this is null, any late call to the handlers returns at their null checks.
                this.node = null;
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PermissionEditor));
            this.header = new Talmerex.VisualGuard.Security.Action.Design.Wizard.Header();
            this.propertyGrid = new System.Windows.Forms.PropertyGrid();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackColor = System.Drawing.SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Name = "header";
            this.header.TabStop = false;
            // 
            // propertyGrid
            // 
            resources.ApplyResources(this.propertyGrid, "propertyGrid");
            this.propertyGrid.LineColor = System.Drawing.SystemColors.ScrollBar;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid_PropertyValueChanged);
            // 
            // PermissionEditor
            // 
            this.Controls.Add(this.propertyGrid);
            this.Controls.Add(this.header);
            resources.ApplyResources(this, "$this");
            this.Name = "PermissionEditor";
            this.ResumeLayout(false);

        }

        private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }
            // A grid edit only reloads the node when the node itself reports that it needs it.
            if (node.MustBeRefreshed)
            {
                node.Refresh();
            }
        }
    }
}
