/*
 * Filters event logs by category. Draw places a drop-down list of localized category names in the
 * parent panel, and SearchEventLogs reads the selected text back. It maps that text to a
 * VGLogCategory by comparing it with the same SR strings, then gathers the optional paging, date,
 * application and sort inputs and queries the runtime. SearchEventLogs depends on Draw having put
 * the ComboBox at index 0 of pnlParent.Controls. It throws when the panel is empty, the first
 * control is not a ComboBox, or nothing is selected.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Common;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    /// <summary>
    /// This Class allows the user to Search Event Log By Event Category
    /// </summary>
    class SearchByEventCategory : BaseEventlogSearchCriteria
    {
        #region Internal Methods

        /// <summary>
        /// This function performs the Search Event Log By Event Category
        /// </summary>
        internal override List<VGEventLog> SearchEventLogs(EventLogSearchCriteriaInputParams parameters,out int totalRecords)
        {
            // Only the first control in the panel is examined.
            if (pnlParent.Controls.Count > 0)
            {
                ComboBox cboCategory = pnlParent.Controls[0] as ComboBox;
                if (cboCategory != null && cboCategory.SelectedItem != null)
                {
                    // The mapping goes by display text. Any text that matches none of the four
                    // checks becomes RepositoryManagement, and that includes the
                    // RepositoryManagement text itself. For example, selecting the
                    // SR.LogCategoryAccountLogonText entry gives VGLogCategory.AccountLogon.
                    VGLogCategory category = VGLogCategory.RepositoryManagement;
                    if (cboCategory.SelectedItem.ToString() == SR.LogCategoryApplicationText)
                    {
                        category = VGLogCategory.Application;
                    }
                    else if (cboCategory.SelectedItem.ToString() == SR.LogCategoryAccountLogonText)
                    {
                        category = VGLogCategory.AccountLogon;
                    }
                    else if (cboCategory.SelectedItem.ToString() == SR.LogCategoryAccountManagementText)
                    {
                        category = VGLogCategory.AccountManagement;
                    }
                    else if (cboCategory.SelectedItem.ToString() == SR.LogCategoryWorkFlowManagementText)
                    {
                        category = VGLogCategory.WorkflowManagement;
                    }
                    else
                    {
                        category = VGLogCategory.RepositoryManagement;
                    }

                    // These defaults match the other criteria: the full date range, page 0 of
                    // int.MaxValue rows, and a descending sort on Edit_Date.
                    DateTime startDate = DateTime.MinValue;
                    DateTime endDate = DateTime.MaxValue;
                    VGApplication application = null;
                    VGSortOrderType orderType = VGSortOrderType.Descending;
                    VGEventLogSortByColumnType sortByColumn = VGEventLogSortByColumnType.Edit_Date; 
                    int pageIndex = 0;
                    int pageSize = int.MaxValue;
                    // Optional values are read only when present, because the getters throw on a
                    // missing key.
                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.PageIndex))
                    {
                        pageIndex = parameters.PageIndex;
                    }
                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.PageSize))
                    {
                        pageSize = parameters.PageSize;
                    }
                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.StartDate))
                    {
                        startDate = parameters.StartDate.ToUniversalTime();
                    }
                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.EndDate))
                    {
                        endDate = parameters.EndDate.ToUniversalTime();
                    }
                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.VGApplication))
                    {
                        application = parameters.objVGApplication;
                    }
                    // The auditing context defaults to LoggingForm, which takes the category query
                    // path below.
                    ucAuditingType auditingType = ucAuditingType.LoggingForm;
                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.AuditingUserControlType))
                    {
                        auditingType = parameters.GetValue<ucAuditingType>(EventLogSearchInputParameterTypes.AuditingUserControlType);
                    }

                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.SortOrder))
                    {
                        orderType = parameters.GetValue<VGSortOrderType>(EventLogSearchInputParameterTypes.SortOrder);
                    }

                    if (parameters.ContainsKey(EventLogSearchInputParameterTypes.SortBy))
                    {
                        sortByColumn = parameters.GetValue<VGEventLogSortByColumnType>(EventLogSearchInputParameterTypes.SortBy);
                    }
                    List<VGEventLog> lstEventlogs = new List<VGEventLog>();

                    switch (auditingType)
                    {
                        case ucAuditingType.UserEditorAuditingForm:
                            {
                                // The category is written into the caller's parameter object
                                // before it is transformed, so the arguments carry it. This
                                // overwrites any earlier category, and the value stays in the
                                // object after the call.
                                parameters.SetParam<VGLogCategory>(EventLogSearchInputParameterTypes.VGLogCategory, category);
                                VGEventLogArgs vgEventLogArgs = TransformInputParamsToVGEventLogArgs(parameters);
                                lstEventlogs = Runtime.EventLogs.GetAllEventLog(vgEventLogArgs, out totalRecords);
                            }
                            break;
                        default:
                            // A null application searches the category across all applications.
                            // Otherwise the search is limited to that application.
                            if (application != null)
                            {
                                lstEventlogs = Runtime.EventLogs.GetAllEventLogByCategory(application, category, startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out totalRecords);
                            }
                            else
                            {
                                lstEventlogs = Runtime.EventLogs.GetAllEventLogByCategory(category, startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out totalRecords);
                            }
                            break;
                    }
                    return lstEventlogs;
                }
            }
            // This is reached when there is no ComboBox at index 0 or no item is selected.
            throw new Exception("Invalid Search Inputs !!!");
        }


        /// <summary>
        /// This function draws the Search Criteria
        /// </summary>
        internal override void Draw()
        {
            // base.Draw runs first. The ComboBox is then configured, added, and given its default
            // selection, in that order.
            base.Draw();
            ComboBox cmbVGLogCategory = new ComboBox();
            cmbVGLogCategory.DropDownStyle = ComboBoxStyle.DropDownList;
            // The item texts are the same SR strings that SearchEventLogs compares against, so a
            // change to one side must be made on the other.
            cmbVGLogCategory.Items.AddRange(GetVGLogCategories().ToArray());
            SetBehaviorForSearchControl(cmbVGLogCategory);
            pnlParent.Controls.Add(cmbVGLogCategory);
            // Called after the add so that Controls[0] holds the new ComboBox.
            SetDefaultValueForSearchControl();
        }

        /// <summary>
        /// This function makes the first item in the Category as the default selection.
        /// </summary>
        internal override void SetDefaultValueForSearchControl()
        {
            // The control at index 0 is assumed to be the category ComboBox.
            if (pnlParent.Controls.Count > 0)
            {
                ComboBox cmbCategory = pnlParent.Controls[0] as ComboBox;
                if (cmbCategory.Items.Count > 0)
                {
                    cmbCategory.SelectedIndex = 0;
                }
                else
                    cmbCategory.SelectedIndex = -1;

            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// This function gets the VG Log Categories 
        /// </summary>
        private List<string> GetVGLogCategories()
        {
            // Enum.GetValues returns every member in numeric order. Only the five members with a
            // case get text, and any other member is skipped because its description stays empty.
            List<string> lstCategories = new List<string>();
            foreach (VGLogCategory category in Enum.GetValues(typeof(VGLogCategory)))
            {
                string description = string.Empty;
                switch (category)
                {
                    case VGLogCategory.AccountLogon:
                        description = SR.LogCategoryAccountLogonText;
                        break;
                    case VGLogCategory.AccountManagement:
                        description = SR.LogCategoryAccountManagementText;
                        break;
                    case VGLogCategory.Application:
                        description = SR.LogCategoryApplicationText;
                        break;
                    case VGLogCategory.RepositoryManagement:
                        description = SR.LogCategoryRepositoryManagementText;
                        break;
                    case VGLogCategory.WorkflowManagement:
                        description = SR.LogCategoryWorkFlowManagementText;
                        break;
                    default:
                        break;
                }
                if (!string.IsNullOrEmpty(description))
                {
                    lstCategories.Add(description);
                }

            }
            return lstCategories;
        }

        #endregion
    }
}
