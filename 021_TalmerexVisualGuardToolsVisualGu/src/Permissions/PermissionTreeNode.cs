using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <summary>
    /// PermissionTreeNode
    /// </summary>
    class PermissionTreeNode : VGTreeNode
    {
        /// <summary>
		/// Construct
        /// </summary>
        /// <param name="node">Node</param>
        public PermissionTreeNode(PermissionNode node) : base(node)
        {
        }

        /// <summary>
		/// Register Event handlers
        /// </summary>
        protected override void RegisterEventHandlers()
        {
            // Subscribes after the base handlers; the cast relies on the constructor only
            // accepting a PermissionNode.
            base.RegisterEventHandlers();

            ((PermissionNode)this.Node).PermissionSaved += OnSaved;
        }

        /// <summary>
        /// On PermissionSaved Event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">NodeChangedEventArgs</param>
        void OnSaved(object sender, NodeChangedEventArgs e)
        {
            // Only the displayed text is refreshed on save; a renamed permission shows its new
            // name without rebuilding the tree.
            this.Text = Node.DisplayName;
        }

        /// <summary>
		/// UnRegister Event handlers
        /// </summary>
        protected override void UnRegisterEventHandlers()
        {
            // Detaches the same method group attached in RegisterEventHandlers, so the node stops
            // updating this tree entry once unregistered.
            base.UnRegisterEventHandlers();

            ((PermissionNode)this.Node).PermissionSaved -= OnSaved;
        }
    }
}
