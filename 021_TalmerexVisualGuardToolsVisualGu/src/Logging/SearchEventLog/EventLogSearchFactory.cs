/*
 * Builds the criterion choices shown in a ComboBox and turns a chosen EventLogSearchCriteria into
 * a search-criteria object. The list shows localized texts from SR in enum order, and the user
 * name entry is left out for the user editor auditing form. CreateEventLogSearchCriteria gives the
 * new object its parent panel and runtime before returning it. The object's Draw and
 * SearchEventLogs read those two values through pnlParent and Runtime.
 */
#region Using Directives

using System.Windows.Forms;
using System.ComponentModel;
using Talmerex.VisualGuard.Security;

#endregion

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog
{
    /// <summary>
    /// This class allows the user to create various types of EventLog Search Criteria
    /// </summary>
    public class EventLogSearchFactory
    {
        /// <summary>
        ///  This enum defines the various types of EventLog Search Criterias
        /// </summary>
        public enum EventLogSearchCriteria
        {
            /// <summary>
            /// GetDescription does not read these attributes; the displayed texts come from SR.
            /// </summary>
            [Description("Display All")]
            SearchAll,
            [Description("Event Category")]
            SearchByEventCategory,
            [Description("Event ID")]
            SearchByEventID,
            [Description("User Name")]
            SearchByUserName,
            [Description("Date")]
            SearchByDate

        }

        /// <summary>
        /// Function to Fill the Search Criteria
        /// </summary>
        internal static void FillEventLogSearchCriteria(ComboBox cboSearchCriteria)
        {
            // The list is cleared first, so calling this again does not duplicate entries. Items
            // are added in enum declaration order, so each item's index equals the criterion's
            // numeric value, 0 to 3. SearchByDate is not offered.
            cboSearchCriteria.Items.Clear();
            cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchAll));
            cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchByEventCategory));
            cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchByEventID));
            cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchByUserName));
            // Index 0 preselects the no-filter entry.
            cboSearchCriteria.SelectedIndex = 0;
        }

        /// <summary>
        /// Function to Fill the Search Criteria
        /// </summary>
        internal static void FillEventLogSearchCriteria(ComboBox cboSearchCriteria, ucAuditingType auditingType)
        {
            cboSearchCriteria.Items.Clear();
            cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchAll));
            cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchByEventCategory));
            cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchByEventID));
            
            // Only the UserEditorAuditingForm context drops the user name criterion, leaving three
            // items. Any other value gets all four.
            if(auditingType != ucAuditingType.UserEditorAuditingForm)
            {
            	cboSearchCriteria.Items.Add(GetDescription(EventLogSearchCriteria.SearchByUserName));
            }
            cboSearchCriteria.SelectedIndex = 0;
        }
        

        /// <summary>
        /// Function to Create the Event Log Search Criteria
        /// </summary>
        internal static BaseEventlogSearchCriteria CreateEventLogSearchCriteria(EventLogSearchCriteria searchBy, FlowLayoutPanel pnl,
            VGSecurityRuntime runtime)
        {
            // Only four criteria are mapped to a class here.
            BaseEventlogSearchCriteria eventlogSearchCriteria = null;
            switch (searchBy)
            {
                case EventLogSearchCriteria.SearchByEventCategory:
                    eventlogSearchCriteria = new SearchByEventCategory();
                    break;
                case EventLogSearchCriteria.SearchAll:
                    eventlogSearchCriteria = new SearchAllEventLogs();
                    break;
                case EventLogSearchCriteria.SearchByEventID:
                    eventlogSearchCriteria = new SearchByEventID();
                    break;
                case EventLogSearchCriteria.SearchByUserName:
                    eventlogSearchCriteria = new SearchByUserName();
                    break;
                default:
                    break;
            }
            // The panel and runtime are set before the object is handed back. Draw adds its input
            // control to pnlParent, and SearchEventLogs queries through Runtime.EventLogs.
            eventlogSearchCriteria.SetParentPanel(pnl);
            eventlogSearchCriteria.SetRuntime(runtime);
            return eventlogSearchCriteria;
        }

        /// <summary>
        /// This function gets the Description for the given enum
        /// </summary>
        private static string GetDescription(EventLogSearchCriteria criteria)
        {
            // Maps a criterion to its localized SR text. Any value outside the listed cases falls
            // back to the no-filter text.
            string description = string.Empty;
            switch (criteria)
            {
                case EventLogSearchCriteria.SearchAll:
                    description = SR.LogFilterTypeNoFilterText;
                    break;
                case EventLogSearchCriteria.SearchByDate:
                    description = SR.LogFilterTypeByDateText;
                    break;
                case EventLogSearchCriteria.SearchByEventCategory:
                    description = SR.LogFilterTypeByCategoryText;
                    break;
                case EventLogSearchCriteria.SearchByEventID:
                    description = SR.LogFilterTypeByEventIdText;
                    break;
                case EventLogSearchCriteria.SearchByUserName:
                    description = SR.LogFilterTypeByUserNameText;
                    break;
                default:
                    description = SR.LogFilterTypeNoFilterText;
                    break;
            }
            return description;
        }

    }
}
