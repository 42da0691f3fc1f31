/*
 * Filters event logs by user name. Draw places an empty TextBox in the parent panel, and
 * SearchEventLogs reads its trimmed text as the user name. It combines that name with the optional
 * paging, date, application and sort inputs from the parameters. The user editor auditing form
 * writes the name into the parameters and queries with transformed arguments. Every other context
 * calls GetAllEventLogByUsername, with or without an application. The search throws when the
 * panel's first control is not a TextBox.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Logging;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    /// <summary>
    /// This class allows the user to search the Event Log by user name.
    /// </summary>
    class SearchByUserName : BaseEventlogSearchCriteria
    {
        #region Internal Methods

        /// <summary>
        /// This function performs the search event log by username
        /// </summary>
        internal override List<VGEventLog> SearchEventLogs(EventLogSearchCriteriaInputParams parameters,out int TotalRecords)
        {
            // Only the TextBox at index 0 of the panel, added by Draw, is examined.
            if (pnlParent.Controls.Count > 0)
            {
                TextBox txtUserName = pnlParent.Controls[0] as TextBox;
                if (txtUserName != null)
                {
                    // These defaults match the other criteria: the full date range, page 0 of
                    // int.MaxValue rows, and a descending sort on Edit_Date.
                    DateTime startDate = DateTime.MinValue;
                    DateTime endDate = DateTime.MaxValue;
                    VGApplication application = null;
                    ucAuditingType auditingType = ucAuditingType.LoggingForm;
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
                                // The trimmed name is stored as a string in the caller's parameter
                                // object before the transformation, and it stays there after the
                                // call. An empty text box stores an empty string.
                                parameters.SetParam<string>(EventLogSearchInputParameterTypes.UserName, txtUserName.Text.Trim());
                                VGEventLogArgs vgEventLogArgs = TransformInputParamsToVGEventLogArgs(parameters);
                                lstEventlogs = Runtime.EventLogs.GetAllEventLog(vgEventLogArgs, out TotalRecords);
                            }
                            break;
                        default:
                            {
                                // Both calls pass the same trimmed text. The application overload
                                // limits the search to that application.
                                if (application != null)
                                {
                                    lstEventlogs = Runtime.EventLogs.GetAllEventLogByUsername(application, txtUserName.Text.Trim(), startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out TotalRecords);
                                }
                                else
                                {
                                    lstEventlogs = Runtime.EventLogs.GetAllEventLogByUsername(txtUserName.Text.Trim(), startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out TotalRecords);
                                }
                            }
                            break;
                    }
                    return lstEventlogs;

                }
            }
            // This is reached when the panel is empty or its first control is not a TextBox.
            throw new Exception("Invalid Search Inputs !!!");
        }

        /// <summary>
        /// This function draws the Search Criteria
        /// </summary>
        internal override void Draw()
        {
            base.Draw();
            // The TextBox starts empty; it is added to the panel, configured, and then given its
            // default value.
            TextBox txtUserName = new TextBox();
            pnlParent.Controls.Add(txtUserName);
            SetBehaviorForSearchControl(txtUserName);
            SetDefaultValueForSearchControl();
        }

        #endregion
    }
}
