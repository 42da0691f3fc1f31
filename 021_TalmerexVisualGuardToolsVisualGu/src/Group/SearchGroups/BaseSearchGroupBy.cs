/*
 * Abstract base for one way of searching groups. A subclass draws its input controls into a shared
 * FlowLayoutPanel in Draw, then reads them back in SearchGroups to return one page of groups and
 * the total count. SearchGroupFactory.CreateSearchBy sets the panel, the shared last-search object
 * and the runtime before handing the searcher out. Draw and SearchGroups both use these members,
 * so they are set first.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security;
using System.Drawing;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;


namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group.SearchGroups
{
    public abstract class BaseSearchGroupBy
    {
        #region public methods

        public abstract List<VGGroup> SearchGroups(int PageSize, int PageIndex, VGSortOrderType sortOrder, VGGroupSortByColumnType sortBy, out int TotalRecords);

        public virtual void Draw()
        {
            // Clearing the panel first lets each subclass find its own single control at
            // Controls[0].
            pnlParent.Controls.Clear();
        }

        #endregion

        #region private methods
        protected virtual void SetDefaultValueForSearchControl()
        {
            // do nothing
        }
        #endregion

        #region Internal properties

        internal FlowLayoutPanel pnlParent { get; private set; }

        internal virtual void SetBehaviorForSearchControl(Control control)
        {
            control.Size = new Size(250, 21);
        }

        internal VGSecurityRuntime runtime { get; private set; }
       
        internal LastGroupSearchValues objLastSearchedValue { get; private set; }

        #endregion

        #region Internal methods

        internal void SetRuntime(VGSecurityRuntime _runtime)
        {
            this.runtime = _runtime;
        }

        internal void SetParentPanel(FlowLayoutPanel _panel)
        {
            this.pnlParent = _panel;       
        }

        internal void SetLastSearchedValuesObject(LastGroupSearchValues lastSearchedValuesObject)
        {
            this.objLastSearchedValue = lastSearchedValuesObject;
        }

        #endregion  
    }
}
