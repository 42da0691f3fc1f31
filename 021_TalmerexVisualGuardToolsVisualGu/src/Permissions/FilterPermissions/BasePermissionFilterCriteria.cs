using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Properties;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions.FilterPermissions
{
    /// <summary>
    /// Base for filters over the permission audit list. Before Draw or filtering, the factory must
    /// set the parent panel, the last saved values and the source list.
    /// </summary>
    public abstract class BasePermissionFilterCriteria
    {
        /// <summary>
        /// Method to apply filter to a collection and return the filtered collection
        /// </summary>
        /// <returns></returns>
        public abstract List<VGPermissionAudit> GetFilteredPermissions();
        
        /// <summary>
        /// Flowlayout panel whch will act as parent for the filter control to be added
        /// </summary>
        internal FlowLayoutPanel pnlParent { get; private set; }

        /// <summary>
        /// Permission collecion to be filtered
        /// </summary>
        internal List<VGPermissionAudit> lstPermissions { get; private set; }

        /// <summary>
        /// Shared with the caller, so a selection made here is remembered when the filter is drawn
        /// again.
        /// </summary>
        internal LastSavedPermissionFilterValues lastFilterValues { get; private set;}

        /// <summary>
        /// Raised when the ReloadData event of the filter is called.
        /// </summary>
        public virtual event EventHandler PermissionReloadRequired;
      
        /// <summary>
        /// Raises ReloadData event
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnPermissionReloadRequired(EventArgs e)
        {
            if (PermissionReloadRequired != null)
                PermissionReloadRequired(this, e);
        }
       
        /// <summary>
        /// Method to reload the filter cktriteria when Data is Changed 
        /// </summary>
        public virtual void Refresh()
        {
        }
        
        /// <summary>
        /// Method to draw the filter controls
        /// </summary>
        public virtual void Draw()
        {
            // Subclasses find their combo box at Controls[0], so the panel is cleared before the
            // single control is added.
            pnlParent.Controls.Clear();
        }

        /// <summary>
        /// Method to set default filter control value
        /// </summary>
        public virtual void SetDefaultValueForFilterControl()
        {
        }

        /// <summary>
        /// Method to set the design properties of a filter control
        /// </summary>
        /// <param name="control"></param>
        internal virtual void SetDesignParametersForFilterControl(Control control)
        {
            control.Size = new System.Drawing.Size
                ( 250, 21);
        }

        /// <summary>
        /// Method to set the parent panel
        /// </summary>
        /// <param name="_panel"></param>
        internal void SetParentPanel( FlowLayoutPanel _panel)
        {
            pnlParent = _panel;
        }

        internal void SetPermissionAuditSource(List<VGPermissionAudit> lst)
        {
            lstPermissions = lst;
        }

        internal void SetLastSelectedValues(LastSavedPermissionFilterValues lastselectedValues)
        {
            this.lastFilterValues = lastselectedValues;
        }
    }
}
