namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users.SearchUsers {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Membership;
    using Talmerex.VisualGuard.Security.Common;

    /// <summary>
    ///  Class to have an advance search operation for user management.
    /// </summary>
    abstract class BaseSearchCriteria {

        #region Abstract method

        /// <summary>
        /// Abstract method implemented by each type of search control.
        /// Get the list of user that match the search criteria.
        /// </summary>
        /// <param name="PageSize">The search returns at most <paramref name="PageSize"/> users.</param>
        /// <param name="PageIndex">The index of the page of results to return. PageIndex is zero-based.</param>
        /// <param name="SortBy"><see cref="VGPrincipalSortByColumnType"/> enumaretion comtains the column names by which we need to sort the search results.</param>
        /// <param name="SortOrder">Specifies the order in which to sort.</param>
        /// <param name="TotalRecords">The total number of records corresponding to this search</param>
        /// <returns>Returns the list of <see cref="VGMembershipUser"/> users</returns>
        public abstract List<VGMembershipUser> Search(int PageSize, int PageIndex, VGPrincipalSortByColumnType SortBy, VGSortOrderType SortOrder, out int TotalRecords);

        #endregion

        #region Internal members

        /// <summary>
        /// Assigned only through SetParentPanel, so it is null until that call is made.
        /// </summary>
        internal FlowLayoutPanel pnlParent { get; private set; }

        /// <summary>
        /// Assigned only through SetRuntime; searches that query the security runtime need it set
        /// first.
        /// </summary>
        internal VGSecurityRuntime runtime { get; private set; }

        /// <summary>
        /// Assigned only through SetLastSearchedValuesObject; it stays null until then.
        /// </summary>
        internal LastUserSearchValues objLastSearchedValue { get; private set; }

        #endregion

        #region Protected members

        /// <summary>
        /// Draw the search control.
        /// </summary>
        public virtual void Draw() {
            // This removes every control already in the parent panel, so overrides call it before
            // adding their own controls. The panel must be set before drawing.
            this.pnlParent.Controls.Clear();
        }

        /// <summary>
        /// Set default values for the search controls
        /// </summary>
        protected virtual void SetDefaultValueForSearchControl() {}
        #endregion

        #region Internal methods

        /// <summary>
        /// Set behavior for control.
        /// i.e Load data from database if any are bindable components.
        /// </summary>
        /// <param name="control">The control</param>
        internal virtual void SetBehaviorForSearchControl(Control control) {
            // Each search control gets the same 250 by 21 size so the flow panel lines them up
            // evenly. Overrides that load bindable data still rely on this base call for sizing.
            control.Size = new Size(250, 21);
        }

        /// <summary>
        /// Sets the runtime.
        /// </summary>
        /// <param name="_runtime">The _runtime.</param>
        internal void SetRuntime(VGSecurityRuntime _runtime) {
            this.runtime = _runtime;
        }

        /// <summary>
        /// Sets the search panel of control which is invoking the moethods
        /// </summary>
        /// <param name="_panel"></param>
        internal void SetParentPanel(FlowLayoutPanel _panel) {
            this.pnlParent = _panel;
        }

        /// <summary>
        /// Sets last searched values
        /// </summary>
        /// <param name="lastSearchedValuesObject"></param>
        internal void SetLastSearchedValuesObject(LastUserSearchValues lastSearchedValuesObject) {
                this.objLastSearchedValue = lastSearchedValuesObject;
        }

        #endregion
    }
}
