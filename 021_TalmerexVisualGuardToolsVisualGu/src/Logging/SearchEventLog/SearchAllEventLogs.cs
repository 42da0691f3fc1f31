/*
 * Runs an event log search that adds no criterion of its own. It reads optional paging, date
 * range, application, auditing context and sort settings from the parameters, and uses defaults
 * for any that are absent. The auditing context then chooses the runtime call. The user editor
 * form passes the whole parameter set through TransformInputParamsToVGEventLogArgs. Every other
 * context calls GetAllEventLog or GetAllEventLogByApplication, depending on whether an application
 * was given.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Logging;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    /// <summary>
    /// This class allows the user to search all Event Logs.
    /// </summary>
    class SearchAllEventLogs : BaseEventlogSearchCriteria
    {
        #region Internal Methods

        /// <summary>
        /// This function performs the Search all Logs operation
        /// </summary>
        internal override List<VGEventLog> SearchEventLogs(EventLogSearchCriteriaInputParams parameters,out int totalRecords)
        {
            // The defaults of MinValue and MaxValue make the range cover every date when no bounds
            // are given. Only bounds that were supplied are converted to UTC.
            DateTime startDate = DateTime.MinValue;
            DateTime endDate = DateTime.MaxValue;
            VGApplication application = null;
            ucAuditingType auditingType = ucAuditingType.LoggingForm;
            VGSortOrderType orderType = VGSortOrderType.Descending;
            VGEventLogSortByColumnType sortByColumn = VGEventLogSortByColumnType.Edit_Date;
            int pageIndex = 0;
            // With page 0 and a size of int.MaxValue, a search without paging asks for all records
            // in one page.
            int pageSize = int.MaxValue;
            // Each optional value is read only after ContainsKey, because the typed getters throw
            // when a key is missing.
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

            // The default branch repeats the LoggingForm branch, so any context other than
            // UserEditorAuditingForm is searched the same way.
            switch (auditingType)
            {
                case ucAuditingType.LoggingForm:
                    if (application == null)
                    {
                        // A null application means the search is not limited to one application.
                        lstEventlogs = Runtime.EventLogs.GetAllEventLog(startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out totalRecords);
                    }
                    else
                    {
                        lstEventlogs = Runtime.EventLogs.GetAllEventLogByApplication(application, startDate, endDate,pageIndex,pageSize, sortByColumn, orderType, out totalRecords);
                    }
                    break;
                case ucAuditingType.UserEditorAuditingForm:
                    {
                        // This branch does not use the locally defaulted values;
                        // TransformInputParamsToVGEventLogArgs builds its arguments from the
                        // parameter set itself.
                        VGEventLogArgs vgEventLogArgs = TransformInputParamsToVGEventLogArgs(parameters);
                        lstEventlogs = Runtime.EventLogs.GetAllEventLog(vgEventLogArgs, out totalRecords);
                    }
                    break;
                default:
                    if (application == null)
                    {
                        lstEventlogs = Runtime.EventLogs.GetAllEventLog(startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out totalRecords);
                    }
                    else
                    {
                        lstEventlogs = Runtime.EventLogs.GetAllEventLogByApplication(application, startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out totalRecords);
                    }
                    break;
            }
            return lstEventlogs;
        }

        #endregion

    }
}
