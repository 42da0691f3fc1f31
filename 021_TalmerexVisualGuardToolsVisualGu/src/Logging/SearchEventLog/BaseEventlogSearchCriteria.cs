/*
 * Base class for one kind of event log search. A subclass draws its input controls into a shared
 * FlowLayoutPanel and runs the search against a VGSecurityRuntime. SetParentPanel and SetRuntime
 * must be called before Draw or the search, because those members use the panel and runtime.
 * TransformInputParamsToVGEventLogArgs turns the key-based search parameters into a VGEventLogArgs
 * for the subclass's SearchEventLogs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;
using System.Data;
using System.Drawing;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    internal abstract class BaseEventlogSearchCriteria
    {
        internal FlowLayoutPanel pnlParent { get; private set; }

        internal VGSecurityRuntime Runtime { get; private set; }

        /// <summary>
        /// Clears the shared panel so an override can add its own controls to an empty panel. It
        /// throws NullReferenceException if SetParentPanel has not been called.
        /// </summary>
        internal virtual void Draw()
        {
            //Remove all the previous control
            this.pnlParent.Controls.Clear();
        }

        /// <summary>
        /// Gives a search control the common size of 250 by 21 pixels; overrides can add to or
        /// replace it.
        /// </summary>
        internal virtual void SetBehaviorForSearchControl(Control control)
        {
            control.Size = new System.Drawing.Size(250, 21);
        }

        internal virtual void SetDefaultValueForSearchControl()
        {

        }

        /// <summary>
        /// Returns the matching event logs and reports a total count through TotalRecords.
        /// </summary>
        internal abstract List<VGEventLog> SearchEventLogs(EventLogSearchCriteriaInputParams parameters,
                                                            out int TotalRecords);

        /// <summary>
        /// Copies only the parameters whose key is present; fields for absent keys keep whatever
        /// default VGEventLogArgs has.
        /// </summary>
        internal VGEventLogArgs TransformInputParamsToVGEventLogArgs(EventLogSearchCriteriaInputParams parameters)
        {
            VGEventLogArgs objVGEventLogArgs = new VGEventLogArgs();

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.StartDate))
            {
                // Start and end dates are converted to UTC before they are set, so the entered
                // times are passed as universal time.
                objVGEventLogArgs.SetStartDate(parameters.StartDate.ToUniversalTime());
            }
            
            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.EndDate))
            {
                objVGEventLogArgs.SetEndDate(parameters.EndDate.ToUniversalTime());        
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.VGApplication))
            {
                // Only the application's Id is passed, not the application object.
                objVGEventLogArgs.SetApplicationId(parameters.objVGApplication.Id);
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.EventID))
            {
                objVGEventLogArgs.SetEventId(parameters.EventId);
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.VGLogCategory))
            {
                objVGEventLogArgs.SetCategory(parameters.objVGLogCategory);
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.UserId))
            {
                objVGEventLogArgs.SetUserId(parameters.GetValue<string>(EventLogSearchInputParameterTypes.UserId));
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.UserName))
            {
                objVGEventLogArgs.SetUserName(parameters.GetValue<string>(EventLogSearchInputParameterTypes.UserName));
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.PageIndex))
            {
                objVGEventLogArgs.SetPageIndex(parameters.GetValue<int>(EventLogSearchInputParameterTypes.PageIndex));
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.PageSize))
            {
                objVGEventLogArgs.SetPageSize(parameters.GetValue<int>(EventLogSearchInputParameterTypes.PageSize));
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.SortBy))
            {
                objVGEventLogArgs.SetSortBy(parameters.GetValue<VGEventLogSortByColumnType>(EventLogSearchInputParameterTypes.SortBy));
            }

            if (parameters.ContainsKey(EventLogSearchInputParameterTypes.SortOrder))
            {
                objVGEventLogArgs.SetSortOrder(parameters.GetValue<Talmerex.VisualGuard.Security.Common.VGSortOrderType>(EventLogSearchInputParameterTypes.SortOrder));
            }

            return objVGEventLogArgs;

        }


        internal void SetParentPanel(FlowLayoutPanel _panel)
        {
            this.pnlParent = _panel;
        }

        internal void SetRuntime(VGSecurityRuntime runtime)
        {
            this.Runtime = runtime;
        }
    }
}
