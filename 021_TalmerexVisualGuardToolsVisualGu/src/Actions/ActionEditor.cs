/*
 * Shows one action node in an editor: a property grid bound to the node, a header whose title is
 * built from the node's display name, and a read-only box holding its description. The constructor
 * subscribes to the node's Changed event, so every change rewrites the header and description and
 * repaints the grid. The designer's Dispose detaches that handler, clears the grid selection and
 * drops the node.
 */
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI.PropertyGrid;
using Talmerex.VisualGuard.Common.UI.Editor;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions
{
    public partial class ActionEditor : VGEditor
    {
        string initialHeaderTitle;
        string initialHeaderDescription;
        ActionNode node;

        public ActionEditor(ActionNode node)
            : base(node)
        {
            this.InitializeComponent();
            this.node = node;

            // The header's designer-set title and description are captured here, before
            // SetHeaderText overwrites them.
            this.initialHeaderTitle = this.header.Title;
            this.initialHeaderDescription = this.header.Description;
            node.Changed += new NodeChangedEventHandler(this.OnChanged);

            this.propertyGrid.Site = new PropertyGridSite(this.propertyGrid);
            this.propertyGrid.SelectedObject = node;

            SetHeaderText();
        }

        private void SetHeaderText()
        {
            this.header.Title = CommonUIHelper.CommonUIHelperFunctions.GetEntityEditorHeaderTitle(CommonUIHelper.VGUIEntityTypes.Action, this.node.DisplayName);
            this.header.Description = "";
            this.descriptionTextBox.Text = this.node.Description;
        }
        private void OnChanged(object sender, NodeChangedEventArgs e)
        {
            // Skips change events that arrive after Dispose has set node to null or after the node
            // itself was disposed.
            if (this.node == null || node.IsDisposed)
            {
                return;
            }
            SetHeaderText();
            this.propertyGrid.Refresh();
        }
    }
}
