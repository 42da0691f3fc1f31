using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    /// <summary>
    /// PermissionList View
    /// </summary>
    sealed class PermissionListViewItem : VGListViewItem
    {
        /// <summary>
        /// PermissionListViewItem constructor
        /// </summary>
        /// <param name="node">PermissionNode</param>
        public PermissionListViewItem(PermissionNode node)
			: base(node)
        {
		}
              
        /// <summary>
        /// Register Event handler
        /// </summary>
        protected override void RegisterEventHandlers()
        {
            // The cast assumes Node is always the PermissionNode passed to the constructor.
            // OnChanged comes from the base class, so this item refreshes itself whenever the
            // permission is saved.
            base.RegisterEventHandlers();
			((PermissionNode)this.Node).PermissionSaved += new NodeChangedEventHandler(OnChanged);			
        }

        /// <summary>
        /// UnRegister Event Handler
        /// </summary>
		protected override void UnRegisterEventHandlers()
        {
            // Removing a new delegate instance works because delegates compare by target and
            // method, so this detaches the handler added in RegisterEventHandlers.
            base.UnRegisterEventHandlers();
			((PermissionNode)this.Node).PermissionSaved -= new NodeChangedEventHandler(OnChanged);
        }		
    }
}
