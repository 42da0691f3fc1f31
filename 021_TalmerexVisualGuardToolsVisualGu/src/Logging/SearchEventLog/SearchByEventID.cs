/*
 * Filters event logs by event id. Draw fills a drop-down list with the ToString text of each
 * VGEventId from the runtime. SearchEventLogs splits the selected text on spaces and converts the
 * first token to an int. It looks up the single VGEventId with that number, reads the optional
 * paging, date, application and sort inputs, and queries the runtime. With no selection it warns
 * the user and returns an empty result; a missing or wrong control leads to an exception.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Membership;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Logging;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    /// <summary>
    /// This clas allows the user to search Event Log by EventId.
    /// </summary>
    class SearchByEventID : BaseEventlogSearchCriteria
    {
        #region Internal Methods

        /// <summary>
        /// This function Search Event Log By Event Id
        /// </summary>
        internal override List<VGEventLog> SearchEventLogs(EventLogSearchCriteriaInputParams parameters, out int TotalRecords)
        {
            // Only the ComboBox at index 0 of the panel, added by Draw, is examined.
            if (pnlParent.Controls.Count > 0)
            {

                ComboBox cboEventId = pnlParent.Controls[0] as ComboBox;
                if (cboEventId != null)
                {
                    if (cboEventId.SelectedItem != null)
                    {
                        // Splitting on spaces with RemoveEmptyEntries drops repeated spaces. For a
                        // selected text of "1002 x", the tokens are "1002" and "x", and only
                        // "1002" is used.
                        string[] lstEventIDs = cboEventId.SelectedItem.ToString().Split(
                            new[] { ' ' },
                            StringSplitOptions.RemoveEmptyEntries);

                        // Text made only of spaces yields no tokens, and control falls through to
                        // the exception at the end.
                        if (lstEventIDs.Count() > 0)
                        {

                            // The id list is fetched from the runtime again here. Single throws if
                            // no id, or more than one, has the parsed number. Convert.ToInt32
                            // throws FormatException if the first token is not numeric.
                            VGEventId eventLogID = Runtime.EventLogs.GetAllEventIds().Single(e =>
                                e.EventId == Convert.ToInt32(lstEventIDs[0]));
                            // These defaults match the other criteria: the full date range, page 0
                            // of int.MaxValue rows, and a descending sort on Edit_Date.
                            ucAuditingType auditingType = ucAuditingType.LoggingForm;
                            DateTime startDate = DateTime.MinValue;
                            DateTime endDate = DateTime.MaxValue;
                            VGApplication application = null;
                            int pageIndex = 0;
                            int pageSize = int.MaxValue;
                            VGSortOrderType orderType = VGSortOrderType.Descending;
                            VGEventLogSortByColumnType sortByColumn = VGEventLogSortByColumnType.Edit_Date;
                            // Optional values are read only when present, because the getters
                            // throw on a missing key.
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
                                        // The numeric id is written into the caller's parameter
                                        // object as an int, which is the type the EventId getter
                                        // unboxes. The value stays there after the call.
                                        parameters.SetParam<int>(EventLogSearchInputParameterTypes.EventID, eventLogID.EventId);
                                        VGEventLogArgs vgEventLogArgs = TransformInputParamsToVGEventLogArgs(parameters);
                                        lstEventlogs = Runtime.EventLogs.GetAllEventLog(vgEventLogArgs, out TotalRecords);
                                    }
                                    break;
                                default:
                                    {
                                        // A null application searches all applications for the id.
                                        // Otherwise the search is limited to that application.
                                        if (application != null)
                                        {
                                            lstEventlogs = Runtime.EventLogs.GetEventLogByEventId(eventLogID, application, startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out TotalRecords);
                                        }
                                        else
                                        {
                                            lstEventlogs = Runtime.EventLogs.GetEventLogByEventId(eventLogID, startDate, endDate, pageIndex, pageSize, sortByColumn, orderType, out TotalRecords);
                                        }
                                    }
                                    break;
                            }
                            return lstEventlogs;
                        }
                    }
                    else
                    {
                        // A missing selection produces a warning and an empty result with a total
                        // of 0, not an exception.
                        MessageBox.Show(SR.InvalidEventIdMessage, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        TotalRecords = 0;
                        return new List<VGEventLog>();
                    }
                }
            }
            // This is reached when the panel is empty, the first control is not a ComboBox, or the
            // selected text has no tokens.
            throw new Exception("Invalid Search Inputs !!!");
        }

        /// <summary>
        /// This function draws the Search Criteria
        /// </summary>
        internal override void Draw()
        {
            base.Draw();
            ComboBox cmbVGEventId = new ComboBox();
            cmbVGEventId.DropDownStyle = ComboBoxStyle.DropDownList;
            // Each id's ToString text becomes an item, in the order the runtime returns them.
            // SearchEventLogs relies on the text starting with the numeric id.
            foreach (VGEventId id in Runtime.EventLogs.GetAllEventIds())
            {
                cmbVGEventId.Items.Add(id.ToString());
            }
            SetBehaviorForSearchControl(cmbVGEventId);
            pnlParent.Controls.Add(cmbVGEventId);
            // Runs after the add, so the default selection applies to the ComboBox at index 0.
            SetDefaultValueForSearchControl();
        }

        #endregion
    }
}
