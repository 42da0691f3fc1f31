/*
 * Shows event-log records in a paged, filterable grid with the focused record's message in a pane
 * below it, and lets the user group, sort, page, clear the log, edit event descriptions and export
 * to PDF or Excel. One of the internal InitializeControls overloads must run first: it stores the
 * repository and target, applies permissions, fills the search-type, group-by and application
 * combos, then loads the first page. RefreshList calls SearchEventLogs, which builds a criteria
 * object from the pickers, paging fields, sort state, user and application and hands it to
 * objSearchCriteria. The result passes through the lstEventLogs setter and SetLogEntries into the
 * grid, where SetGroupBy reapplies grouping. Toolbar, combo and grid handlers change pageIndex,
 * numberOfRecords, sortOrder, sortBy or SelectedGroupBy and then call RefreshList again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using SearchEventLog = Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraPrinting;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    /// <summary>
    /// audit control
    /// </summary>
    public partial class ucAuditing : UserControl
    {
        #region Fields
        /// <summary>
        /// Key-name constants for persisted viewer state such as grouping, paper size and the date
        /// filters.
        /// </summary>
        internal const string LastGroupBy = "LastGroupByForEventViewer";
        internal const string LastCustomGroupByColumns = "LastCustomGroupByColumns";
        /// <summary>
        /// Which host the control sits in, set by InitializeControls. It decides which buttons and
        /// columns are shown, whether UserName is offered for grouping, whether the search is
        /// limited to one user, and how the "All" export gathers its records.
        /// </summary>
        private ucAuditingType AuditingUserControlType;
        internal const string DefaultPaperSizeKey = "LastPaperSize";
        internal const string StartDateKey = "StartDate";
        internal const string StartDateCheckedKey = "StartDateChecked";
        internal const string EndDateKey = "EndDate";
        internal const string EndDateCheckedKey = "EndDateChecked";
        /// <summary>
        /// Set true only at the end of InitializeControls, so a search-type change raised while the
        /// combos are being filled does not trigger an extra load before setup finishes.
        /// </summary>
        private bool flagAuditDataLoaded;
        /// <summary>
        /// True only while SetLogEntries rebinds the grid. It makes grdviewEventLogs_EndGrouping_1
        /// ignore grouping events caused by the code's own ClearGrouping and GroupIndex changes, so
        /// SelectedGroupBy is not overwritten by them.
        /// </summary>
        private bool flagFromSetLogEntries;
        /// <summary>
        /// Source of permissions, applications, event ids, log queries and log clearing. It stays
        /// null until InitializeControls runs, and RefreshList returns false while it is null.
        /// </summary>
        private RepositoryNode repository;
        /// <summary>
        /// Node the log is shown for. When it is an ApplicationNode, the application combo is
        /// locked to that application, and clearing and "All" export act on that application only.
        /// </summary>
        private Node target;
        /// <summary>
        /// Active search strategy created from cboSearchFilter's selected index. It draws its own
        /// inputs into pnlControls and runs the query, so SearchEventLogs cannot search until it
        /// has been created.
        /// </summary>
        private Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging.SearchEventLog.BaseEventlogSearchCriteria objSearchCriteria;
        /// <summary>
        /// Count of matching records across all pages, reported by the last search. It drives
        /// pageCount, the total label and the export dialog.
        /// </summary>
        private int totalRecords;
        /// <summary>
        /// Ceiling of totalRecords divided by numberOfRecords. It is 0 when nothing matches, and
        /// ClearList sets it to 1.
        /// </summary>
        private int pageCount;
        /// <summary>
        /// Text of countToolStripLabel as captured at initialization; it is used as a format string
        /// whose {0} is replaced with pageCount on every refresh.
        /// </summary>
        private string initialCountText;
        private string initialTitleText;
        /// <summary>
        /// Server-side sort state, starting newest first by timestamp. ApplySortingOnLogs changes
        /// it when a header is clicked in ungrouped mode.
        /// </summary>
        private VGSortOrderType sortOrder = Security.Common.VGSortOrderType.Descending;
        private VGEventLogSortByColumnType sortBy = Security.Logging.VGEventLogSortByColumnType.TimeStamp;
        /// <summary>
        /// 1-based page number shown to the user. SearchEventLogs subtracts one before querying.
        /// </summary>
        private int pageIndex = 1;
        /// <summary>
        /// Page size, kept within 1..9999 by CalculatePosition, so the page-count division never
        /// divides by zero.
        /// </summary>
        private int numberOfRecords = 100;
        private EventLogsGroupByType _selectedGroupBy;
        /// <summary>
        /// Field names of the grouped columns, in group order, used when SelectedGroupBy is Custom.
        /// SetGroupBy turns the list position into the GroupIndex.
        /// </summary>
        private List<string> _listColumnsGroupByForCustomMode = new List<string>();
        /// <summary>
        /// Every event id with its description, loaded once during initialization.
        /// grdviewEventLogs_CustomDrawGroupRow reads it to label EventId group rows.
        /// </summary>
        private List<VGEventId> lstEventIds = new List<VGEventId>();
        private bool isForSelectedApplication;
        /// <summary>
        /// Backing field for EnableCustomSorting.
        /// </summary>
        private bool _enableCustomSorting;
        /// <summary>
        /// Hit-test result at the last mouse position, replaced on every MouseMove and read by
        /// MouseDown to find which header was clicked.
        /// </summary>
        private GridHitInfo downHitInfo = null;
        /// <summary>
        /// Backing list for lstEventLogs; it holds the rows currently bound to the grid.
        /// </summary>
        private List<VGEventLog> _entries = new List<VGEventLog>();
        /// <summary>
        /// Pixel heights of the filter panel when expanded and collapsed, and the step used by the
        /// toggle animation. For example, collapsing from 125 goes to 100, 75 and 50, then clamps
        /// to 35.
        /// </summary>
        int Expand_Height = 125;
        int Collapse_Height = 35;
        int CollapsibleInterval = 25;
        #endregion

        #region Constructor
        /// <summary>
        /// initializes a new instance of ucAudit
        /// </summary>
        public ucAuditing()
        {
            // Builds the layout and wires the event handlers; InitializeControls relies on these
            // controls, so it must run afterwards.
            InitializeComponent();
        }
        #endregion

        #region Methods

        /// <summary>
        /// initialize audit userControl
        /// </summary>
        /// <param name="objTarget"></param>
        /// <param name="strText"></param>
        /// <param name="userId"></param>
        /// <param name="objRepositoryNode"></param>
        /// <param name="auditingType"></param>
        private void InitializeControls(Node objTarget, string strText, string userId, RepositoryNode objRepositoryNode, ucAuditingType auditingType)
        {
            // The filter panel starts collapsed; toggleSwitch1 expands it.
            pnlTop.Height = Collapse_Height;
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdEventLogs);

            // UserId is only used in UserEditorAuditingForm mode, where it limits the search and
            // the "All" export to that user.
            UserId = userId;
            AuditingUserControlType = auditingType;
            this.target = objTarget;
            // In the user editor the records already belong to one user, so the username column is
            // hidden and cannot be grouped, and the admin buttons and their panel are removed.
            if (AuditingUserControlType == ucAuditingType.UserEditorAuditingForm)
            {
                clearLogButton.Visible = false;
                editEventDescriptionsButton.Visible = false;
                pnlRight_Buttons.Size = new Size(0, 0);
                grdviewEventLogs.Columns["Username"].OptionsColumn.AllowGroup = DefaultBoolean.False;
                grdviewEventLogs.Columns["Username"].Visible = false;
            }
            else if (AuditingUserControlType == ucAuditingType.MoniotringDataPointLogEntries)
            {
                clearLogButton.Visible = false;
                editEventDescriptionsButton.Visible = false;
                pnlRight_Buttons.Size = new Size(0, 0);
                tableLayoutPanel1.Size = new Size(0, 0);
            }
            else if (AuditingUserControlType == ucAuditingType.LoggingForm)
            {
                clearLogButton.Visible = true;
                editEventDescriptionsButton.Visible = true;
            }
            // Captured before the first refresh, because RefreshList replaces
            // countToolStripLabel.Text with the formatted result and the placeholder would
            // otherwise be lost.
            this.initialCountText = countToolStripLabel.Text;
            this.initialTitleText = this.Text;
            repository = objRepositoryNode;
            clearLogButton.Enabled = repository.IsConnectedAsMasterAdmin;
            clearLogButton.Enabled = repository.Runtime.Administration.CanCleanEventLog();

            // The edit and PDF-export buttons follow the repository's permission checks;
            // EnableDisableExportButton re-evaluates the export button whenever the list changes.
            editEventDescriptionsButton.Enabled = repository.Runtime.Administration.CanEditEventLogCategory();
            exportToolStripButton.Enabled = repository.Runtime.Administration.CanGenerateDocumentation();
            // Fills the search-type combo for this host type. objSearchCriteria is created by
            // filterTypeComboBox_SelectedIndexChanged when this combo's selection changes, and
            // SearchEventLogs needs it.
            EventLogSearchFactory.FillEventLogSearchCriteria(cboSearchFilter, auditingType);

            //Fill group by dropdownlist
            FillEventLogGroupbyDropDownlist();
            //Fill application combobox
            lstEventIds = repository.Runtime.EventLogs.GetAllEventIds();
            // The application combo must be bound before RefreshList, because SearchEventLogs
            // reads its selected item to decide the application filter.
            FillApplications();
            // The first load shows any error to the user. flagAuditDataLoaded is set only after
            // this call.
            RefreshList(true);
            this.flagAuditDataLoaded = true;
        }

        
        /// <summary>
        /// initializes control
        /// </summary>
        /// <param name="app"></param>
        /// <param name="auditingType"></param>
        internal void InitializeControls(ApplicationNode app, ucAuditingType auditingType)
        {
            // The application node serves as both target and repository source, and its name is
            // passed as the display text.
            isForSelectedApplication = true;
            InitializeControls(app, app.DisplayName, string.Empty, app.Repository, auditingType);
        }

        /// <summary>
        /// initializes control
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="auditingType"></param>
        internal void InitializeControls(RepositoryNode repository, ucAuditingType auditingType)
        {
            // The repository node is the target, so FillApplications lists every application plus
            // "All" when permitted.
            InitializeControls(repository, repository.DisplayName, string.Empty, repository, auditingType);
        }

        /// <summary>
        /// initializes control
        /// </summary>
        /// <param name="repository"></param>
        /// <param name="userId"></param>
        /// <param name="auditingType"></param>
        internal void InitializeControls(RepositoryNode repository, string userId, ucAuditingType auditingType)
        {
            // The userId is passed through so that user-editor searches and exports can filter on
            // it.
            InitializeControls(repository, repository.DisplayName, userId, repository, auditingType);
        }

        /// <summary>
        /// fills applications
        /// </summary>
        private void FillApplications()
        {
            // An application target gives a single, disabled entry. Otherwise the list starts with
            // an "All" entry when the user may read all applications, followed by each application
            // from the repository.
            List<ApplicationComboBoxItem> applications = new List<ApplicationComboBoxItem>();
            if (target is ApplicationNode)
            {
                ApplicationComboBoxItem item = new ApplicationComboBoxItem(((ApplicationNode)target).objVGApplication);
                applications.Add(item);
                cboApplication.Enabled = false;
            }
            else
            {
                cboApplication.Enabled = true;
                // Add the All application choice :
                if (repository.Runtime.Administration.CanReadAllApplication())
                {
                    // Guid.Empty marks the "All" choice; SearchEventLogs adds no application
                    // parameter for it.
                    ApplicationComboBoxItem itemAll = new ApplicationComboBoxItem(Applications.ResourcesFiles.ApplicationResources.AllApplications, Guid.Empty);
                    applications.Add(itemAll);
                }
                foreach (VGApplication objApplication in repository.Runtime.Application.GetAllApplications())
                {
                    ApplicationComboBoxItem item = new ApplicationComboBoxItem(objApplication);
                    applications.Add(item);
                }
            }
            // The member names must match ApplicationComboBoxItem properties. DataSource is
            // assigned last so binding uses them.
            cboApplication.ValueMember = "ApplicationId";
            cboApplication.DisplayMember = "ApplicationName";
            cboApplication.DataSource = applications;
        }

        /// <summary>
        /// enables/disables export button
        /// </summary>
        private void EnableDisableExportButton()
        {
            // Export stays disabled unless the current list has rows. When it does, both the PDF
            // and Excel buttons take the documentation permission.
            exportToolStripButton.Enabled = false;
            if ((this.lstEventLogs != null) && lstEventLogs.Count > 0)
            {
                exportToolStripButton.Enabled = exportAsExcelbtn.Enabled = repository.Runtime.Administration.CanGenerateDocumentation();
            } 
        }

        /// <summary>
        /// fills group by dropdownlist
        /// </summary>
        private void FillEventLogGroupbyDropDownlist()
        {
            try
            {
                // Unbinds first so the combo can be rebound from the enum values.
                cboGroupby.DataSource = null;
                var eventLogGroupByTypes = Enum.GetValues(typeof(EventLogsGroupByType));
                List<EventLogsGroupbyItem> list = new List<EventLogsGroupbyItem>();
                foreach (EventLogsGroupByType type in eventLogGroupByTypes)
                {
                    // UserName is left out in user-editor mode because that column is hidden
                    // there.
                    if (AuditingUserControlType != ucAuditingType.UserEditorAuditingForm || type != EventLogsGroupByType.UserName)
                    {
                        EventLogsGroupbyItem item = new EventLogsGroupbyItem(type, GetDescription(type));
                        list.Add(item);
                    }
                }
                cboGroupby.DisplayMember = "ItemName";
                cboGroupby.ValueMember = "Type";
                cboGroupby.DataSource = list;
                // Selects the stored choice. None means header clicks re-query the server
                // (EnableCustomSorting true); any grouping leaves sorting to the grid itself.
                cboGroupby.SelectedValue = SelectedGroupBy;

                if (SelectedGroupBy == EventLogsGroupByType.None)
                    EnableCustomSorting = true;
                else
                {
                    EnableCustomSorting = false;
                }
                // The handler is attached only after binding and selection, so filling the combo
                // does not raise an extra RefreshList.
                cboGroupby.SelectedValueChanged += cboGroupby_SelectedValueChanged;
            }
            catch (Exception exception)
            {
                // Load errors are shown in a dialog that offers to quit.
                new UnhandledExceptionForm(exception, true) { MessageText = SR.ErrorOnLoadingEvents(exception.Message), AllowsToQuit = true }.ShowDialog(this);
            }
        }

        /// <summary>
        /// refreshes auditing list
        /// </summary>
        /// <param name="showError"></param>
        /// <returns></returns>
        internal bool RefreshAuditingListForCurrentUser(bool showError)
        {
            // Entry point for the host to reload the current page with the current filters.
            return RefreshList(showError);
        }
        /// <summary>
        /// refreshes list
        /// </summary>
        /// <param name="showError"></param>
        /// <returns></returns>
        bool RefreshList(bool showError)
        {
            // Before initialization there is no repository, so the grid is left untouched and
            // false is returned.
            if (repository == null)
            {
                return false;
            }

            try
            {
                // The wait cursor is restored on disposal, even when the search throws.
                using (WaitCursor cursor = new WaitCursor())
                {
                    string error;

                    lstEventLogs = SearchEventLogs(false, out totalRecords, out error);

                    // Ceiling division: 250 records at 100 per page gives 250 % 100 = 50, so 2 + 1
                    // = 3 pages; 200 records give 2 pages; 0 records give 0 pages.
                    if (totalRecords % numberOfRecords == 0)
                    {
                        pageCount = totalRecords / numberOfRecords;
                    }
                    else
                    {
                        pageCount = (totalRecords / numberOfRecords) + 1;
                    }

                    // The grid is rebound even on the error path, so an invalid date range shows
                    // an empty grid.
                    SetLogEntries(lstEventLogs);

                    this.countToolStripLabel.Text = string.Format(this.initialCountText, pageCount);
                    positionToolStripTextBox.Text = pageIndex.ToString();

                    // A validation error, such as a start date after the end date, is shown only
                    // when showError is true, and the method returns false either way.
                    if (!string.IsNullOrEmpty(error))
                    {
                        if (showError)
                        {
                            MessageBox.Show(this, error, this.Text);
                        }
                        return false;
                    }
                }
                return true;
            }
            catch (System.Exception exception)
            {
                // Unexpected exceptions, including one from a missing objSearchCriteria, are
                // reported without a quit option, and false is returned.
                new UnhandledExceptionForm(exception, true) { MessageText = SR.ErrorOnLoadingEvents(exception.Message), AllowsToQuit = false }.ShowDialog(this);
                return false;
            }
        }

        /// <summary>
        /// sets entries
        /// </summary>
        /// <param name="lstEventLogs"></param>
        private void SetLogEntries(List<VGEventLog> lstEventLogs)
        {
            // The flag surrounds the rebind so grouping events raised by ClearGrouping and
            // GroupIndex are not taken as user grouping.
            flagFromSetLogEntries = true;
            // Setting null first makes the grid reread the list even when the same instance is
            // assigned again.
            this.grdEventLogs.DataSource = null;
            this.grdEventLogs.DataSource = lstEventLogs;
            // Grouping is reapplied after binding, because the cleared and reset columns rebuild
            // the groups over the new rows.
            SetGroupBy();
            flagFromSetLogEntries = false;
        }

        /// <summary>
        /// set groupby
        /// </summary>
        private void SetGroupBy()
        {
            //Diable GroupBy on grid
            grdviewEventLogs.ClearGrouping();

            //Enable Groupby on grid
            if (SelectedGroupBy == EventLogsGroupByType.Custom)
            {
                // Custom mode assigns group indexes in list order and skips names with no matching
                // column, so the indexes stay contiguous. For example, ["Severity", "Foo",
                // "EventId"] gives Severity 0 and EventId 1.
                int i = 0;
                foreach (string groupByColumns in ListColumnsGroupByForCustomMode)
                {
                    if (grdviewEventLogs.Columns.ColumnByFieldName(groupByColumns) != null)
                    {
                        grdviewEventLogs.Columns[groupByColumns].GroupIndex = i;
                        i += 1;
                    }
                }
            }
            else
            {
                // Single-column modes map to one field name. None has no case, so the grid stays
                // ungrouped after ClearGrouping.
                switch (SelectedGroupBy)
                {
                    case EventLogsGroupByType.Date:
                        grdviewEventLogs.Columns["TimeStampLT"].GroupIndex = 0;
                        break;
                    case EventLogsGroupByType.EventId:
                        grdviewEventLogs.Columns["EventId"].GroupIndex = 0;
                        break;
                    case EventLogsGroupByType.MachineName:
                        grdviewEventLogs.Columns["MachineName"].GroupIndex = 0;
                        break;
                    case EventLogsGroupByType.Severity:
                        grdviewEventLogs.Columns["Severity"].GroupIndex = 0;
                        break;
                    case EventLogsGroupByType.UserName:
                        grdviewEventLogs.Columns["Username"].GroupIndex = 0;
                        break;
                }
            }
        }
        

        /// <summary>
        /// convert eventlog collection to logentry collection
        /// </summary>
        /// <param name="lstEventLogs"></param>
        /// <returns></returns>
        private VGLogEntryCollection ConvertEventLogCollectionToLogEntryCollection(List<VGEventLog> lstEventLogs)
        {
            // Copies each grid record into the report entry type used by the PDF generator.
            // TimeStamp takes the local-time TimeStampLT, and identity fields go through setter
            // methods.
            VGLogEntryCollection collection = new VGLogEntryCollection();
            var cache = repository.Runtime.Cache;

            foreach (VGEventLog objEntry in lstEventLogs)
            {
                VGLogEntry entry = new VGLogEntry();
                entry.EventId = objEntry.EventId;
                entry.Message = objEntry.Message;
                entry.SetApplicationId(objEntry.ApplicationId);
                entry.SetMachineName(objEntry.MachineName);
                entry.SetUserName(objEntry.Username);
                entry.SetUserId(objEntry.UserId);
                entry.Severity = objEntry.Severity;
                entry.TimeStamp = objEntry.TimeStampLT;
                entry.Title = objEntry.Title;
                collection.Add(entry);
            }
            return collection;
        }

        /// <summary>
        /// searches event logs
        /// </summary>
        /// <param name="allEntries"></param>
        /// <param name="totalRecords"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private List<VGEventLog> SearchEventLogs(bool allEntries, out int totalRecords, out string error)
        {
            // Chekc Start & End Date :
            if (startDateTimePicker.Checked && endDateTimePicker.Checked && startDateTimePicker.Value > endDateTimePicker.Value)
            {
                // When both pickers are checked and the start is later than the end, no query
                // runs: the result is an empty list with an error and totalRecords set to 0.
                error = Talmerex.VisualGuard.Tools.VisualGuardConsole.SR.StartDateCannotBeGreaterThanEndDate;
                totalRecords = 0;
                return new List<VGEventLog>();
            }
            error = string.Empty;
            // allEntries is used by the filtered export: it requests the first page with
            // int.MaxValue as the size, so every match comes back in one call.
            int newPageIndex = allEntries ? 1 : this.pageIndex;
            int newPageSize = allEntries ? int.MaxValue : this.numberOfRecords;
            // Converts the 1-based page number to the 0-based index placed in the criteria.
            newPageIndex--;
            lblMsgGroupBySelected.Visible = false;

            // While grouped, paging controls are disabled, the notice panel is shown, and the
            // query fetches page 0 with 5000 rows, so the grid groups up to 5000 records at once.
            // This also overrides allEntries, so a filtered export while grouped returns at most
            // 5000 rows.
            if (SelectedGroupBy != EventLogsGroupByType.None)
            {
                nextToolStripButton.Enabled = false;
                previousToolStripButton.Enabled = false;
                firstToolStripButton.Enabled = false;
                lastToolStripButton.Enabled = false;
                numberOfRecordsToolStripTextBox.Enabled = false;
                positionToolStripTextBox.Enabled = false;
                pnlGroupByMessage.Show();
                newPageIndex = 0;
                newPageSize = 5000;
                lblMsgGroupBySelected.Visible = true;
            }
            else
            {
                // Ungrouped mode re-enables paging and hides the grouping notice.
                nextToolStripButton.Enabled = true;
                previousToolStripButton.Enabled = true;
                firstToolStripButton.Enabled = true;
                lastToolStripButton.Enabled = true;
                numberOfRecordsToolStripTextBox.Enabled = true;
                positionToolStripTextBox.Enabled = true;
                pnlGroupByMessage.Hide();
            }

            // The dates come from StartDateTime and EndDateTime, which fall back to 1901-01-01 and
            // the end of today when their pickers are unchecked.
            EventLogSearchCriteriaInputParams criteria = new EventLogSearchCriteriaInputParams();
            criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.StartDate, StartDateTime);
            criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.EndDate, EndDateTime);
            criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.PageIndex, newPageIndex);
            criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.PageSize, newPageSize);
            criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.SortOrder, sortOrder);
            criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.SortBy, this.sortBy);
            criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.AuditingUserControlType, this.AuditingUserControlType);

            // The user filter is applied only in user-editor mode.
            if (AuditingUserControlType == ucAuditingType.UserEditorAuditingForm)
            {
                criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.UserId, UserId);
            }
            // The application filter is added only for a real application; the "All" entry carries
            // Guid.Empty and adds nothing.
            if ((cboApplication.SelectedIndex >= 0) && (cboApplication.SelectedItem != null))
            {
                ApplicationComboBoxItem app = (ApplicationComboBoxItem)cboApplication.SelectedItem;
                if (app.ApplicationId != Guid.Empty)
                {
                    criteria.SetParam(SearchEventLog.EventLogSearchInputParameterTypes.VGApplication, app.objApplication);
                }
            }

            // The active strategy runs the query, possibly adding values from its own inputs in
            // pnlControls, and reports the full match count through totalRecords.
            var lstEventLogs = this.objSearchCriteria.SearchEventLogs(criteria, out totalRecords);
            // The total label shows the count across all pages, not the rows on the current page.
            lblTotalRecords.Text = String.Format(Applications.ResourcesFiles.ApplicationResources.TotalRecords, totalRecords.ToString());
            error = string.Empty;
            return lstEventLogs;
        }

        /// <summary>
        /// refreshes position
        /// </summary>
        /// <returns></returns>
        bool RefreshPosition()
        {
            // Short-circuits so the list reloads only when CalculatePosition actually changed the
            // page or the page size; leaving an unedited box does not query again.
            return CalculatePosition() && RefreshList(true);
        }

        /// <summary>
        /// calculates position
        /// </summary>
        /// <returns></returns>
        bool CalculatePosition()
        {
            int newValue;
            bool modified = false;

            // The page number is clamped to 1..pageCount: "7" with 3 pages becomes 3, and "-2"
            // becomes 1. Non-numeric text is ignored and left in the box.
            if (int.TryParse(positionToolStripTextBox.Text, out newValue))
            {
                if (newValue <= 1)
                {
                    newValue = 1;
                }
                else if (newValue > pageCount)
                {
                    newValue = pageCount;
                }
                if (pageIndex != newValue)
                {
                    pageIndex = newValue;
                    positionToolStripTextBox.Text = pageIndex.ToString();
                    modified = true;
                }
            }

            // The page size is clamped to 1..9999: "0" becomes 1 and "20000" becomes 9999.
            // Changing it resets pageIndex to 1, so the next load starts at the first page.
            if (int.TryParse(numberOfRecordsToolStripTextBox.Text, out newValue))
            {
                if (newValue < 1)
                {
                    newValue = 1;
                }
                else if (newValue > 9999)
                {
                    newValue = 9999;
                }
                if (numberOfRecords != newValue)
                {
                    pageIndex = 1;
                    numberOfRecords = newValue;
                    numberOfRecordsToolStripTextBox.Text = numberOfRecords.ToString();
                    modified = true;
                }
            }

            // True when either the page number or the page size changed.
            return modified;
        }

        /// <summary>
        /// clears list
        /// </summary>
        private void ClearList()
        {
            // Resets to one empty page locally without querying; assigning the property also
            // disables export.
            lstEventLogs = new List<VGEventLog>();
            pageCount = 1;
            pageIndex = 1;
            SetLogEntries(lstEventLogs);
            this.countToolStripLabel.Text = string.Format(this.initialCountText, pageCount);
            positionToolStripTextBox.Text = pageIndex.ToString();
        }
        /// <summary>
        /// gets description
        /// </summary>
        /// <param name="criteria"></param>
        /// <returns></returns>
        private string GetDescription(EventLogsGroupByType criteria)
        {
            // Maps each grouping type to its localized caption; any unknown value falls back to
            // the None caption.
            string description = string.Empty;
            switch (criteria)
            {
                case EventLogsGroupByType.Date:
                    description = EventLogResource.Date;
                    break;
                case EventLogsGroupByType.EventId:
                    description = EventLogResource.EventId;
                    break;
                case EventLogsGroupByType.MachineName:
                    description = EventLogResource.MachineName;
                    break;
                case EventLogsGroupByType.Severity:
                    description = EventLogResource.Severity;
                    break;
                case EventLogsGroupByType.UserName:
                    description = EventLogResource.UserName;
                    break;
                case EventLogsGroupByType.None:
                    description = EventLogResource.None;
                    break;
                case EventLogsGroupByType.Custom:
                    description = EventLogResource.Custom;
                    break;
                default:
                    description = EventLogResource.None;
                    break;

            }
            return description;
        }

        #endregion

        /// <summary>
        /// Restore form state
        /// </summary>
        /// <param name="form">Form context</param>
        internal void RestoreValuesFromApplicationStorage(System.Windows.Forms.Form form)
        {
            try
            {
                // Puts the filters back to defaults and does not read the form's storage: MinValue
                // puts the start picker at 1 Jan 1901, MaxValue puts the end picker at the current
                // time, and grouping becomes None with no custom columns.
                this.StartDateTime = DateTime.MinValue;
                this.EndDateTime = DateTime.MaxValue;

                EventLogsGroupByType type = EventLogsGroupByType.None;
                this.SelectedGroupBy = type;
                ListColumnsGroupByForCustomMode = new List<string>();
            }
            catch (System.Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// Save form state
        /// </summary>
        /// <param name="form">Form context</param>
        internal void SaveValuesToApplicationStorage(System.Windows.Forms.Form form)
        {
            try
            {
                // Each value is saved against the form under AuditingConstants keys, including
                // whether each date picker was checked.
                VGApplicationStorageExtended.SetValue(form, AuditingConstants.StartDateKey, this.StartDateTime);
                VGApplicationStorageExtended.SetValue(form, AuditingConstants.StartDateCheckedKey, this.StartDateTimePickerChecked);

                VGApplicationStorageExtended.SetValue(form, AuditingConstants.EndDateKey, this.EndDateTime);
                VGApplicationStorageExtended.SetValue(form, AuditingConstants.EndDateCheckedKey, this.EndDateTimePickerChecked);

                // The grouping type is stored as its enum name.
                string type = this.SelectedGroupBy.ToString();
                VGApplicationStorageExtended.SetValue(form, AuditingConstants.LastGroupByTypeString, type);
                // The custom column list is stored only in Custom mode; otherwise an empty list
                // overwrites any earlier one.
                if (SelectedGroupBy == EventLogsGroupByType.Custom)
                {
                    VGApplicationStorageExtended.SetValue(form, AuditingConstants.LastCustomGroupByColumns, ListColumnsGroupByForCustomMode);
                }
                else
                {
                    VGApplicationStorageExtended.SetValue(form, AuditingConstants.LastCustomGroupByColumns, new List<string>());
                }
            }
            catch (System.Exception exception)
            {
                throw exception;
            }
        }

        /// <summary>
        /// user id
        /// </summary>
        private string UserId { get; set; }

        /// <summary>
        /// Groupby property
        /// </summary>
        internal EventLogsGroupByType SelectedGroupBy
        {
            // A plain field: setting it does not regroup the grid, so callers must run
            // RefreshList, which calls SetGroupBy, for the view to follow.
            get
            {
                return _selectedGroupBy;
            }
            set
            {
                _selectedGroupBy = value;
            }
        }

        /// <summary>
        /// groupBy column list
        /// </summary>
        internal List<String> ListColumnsGroupByForCustomMode
        {
            // The list is stored by reference; grdviewEventLogs_EndGrouping_1 assigns a newly
            // built list rather than editing this one.
            get
            {
                return _listColumnsGroupByForCustomMode;
            }
            set
            {
                _listColumnsGroupByForCustomMode = value;
            }
        }

        /// <summary>
        /// Properties to handle the user filter.
        /// </summary>
        /// <value>The start date time.</value>
        internal bool StartDateTimePickerChecked
        {
            // A checked picker means the start-date filter is active. When it is unchecked,
            // StartDateTime returns the fixed lower bound.
            get { return this.startDateTimePicker.Checked; }
            set { this.startDateTimePicker.Checked = value; }
        }

        #region Event Log
        private List<Talmerex.VisualGuard.Security.Membership.VGEventLog> lstEventLogs
        {
            // The setter refreshes the export buttons on every assignment, so list changes should
            // go through this property rather than through _entries.
            get
            {
                return _entries;
            }
            set
            {
                _entries = value;
                EnableDisableExportButton();
            }
        }


        /// <summary>
        /// Properties to handle the user filter.
        /// </summary>
        /// <value>The end date time picker checked.</value>
        internal bool EndDateTimePickerChecked
        {
            get { return this.endDateTimePicker.Checked; }
            set { this.endDateTimePicker.Checked = value; }
        }

        /// <summary>
        /// Properties to handle the user filter.
        /// </summary>
        /// <value>The start date time.</value>
        internal DateTime StartDateTime
        {
            get
            {
                // An unchecked picker gives 1 Jan 1901. A checked picker gives its date at
                // midnight, so 5 March at 14:30 becomes 5 March at 00:00.
                if (!(this.startDateTimePicker.Checked))
                {
                    return new DateTime(1901, 1, 1);
                }
                return new DateTime(startDateTimePicker.Value.Year, startDateTimePicker.Value.Month, startDateTimePicker.Value.Day, 0, 0, 0);
            }
            set
            {
                // MinValue is mapped to 1 Jan 1901, because a DateTimePicker rejects dates below
                // its MinDate.
                if (value == DateTime.MinValue)
                {
                    startDateTimePicker.Value = new DateTime(1901, 1, 1);
                }
                else
                {
                    // Values outside the picker's range throw here and are handled in the catch.
                    try
                    {
                        startDateTimePicker.Value = value;
                    }
                    catch (System.Exception exception)
                    {
                        // This line is here in case the year passed in is outside of the 
                        // accepted range of the datetime control (1900 - 9000).
                        startDateTimePicker.Value = DateTime.MinValue;
                    }
                }
            }
        }

        /// <summary>
        /// Properties to handle the user filter.
        /// </summary>
        /// <value>The end date time.</value>
        internal DateTime EndDateTime
        {
            get
            {
                // An unchecked picker gives the end of today. A checked picker gives its date at
                // 23:59:59, so choosing 5 March includes all of that day.
                if (!(this.endDateTimePicker.Checked))
                {

                    DateTime currDate = DateTime.Now;
                    return new DateTime(currDate.Year, currDate.Month, currDate.Day, 23, 59, 59);
                }
                return new DateTime(endDateTimePicker.Value.Year, endDateTimePicker.Value.Month, endDateTimePicker.Value.Day, 23, 59, 59);
            }
            set
            {
                // MaxValue puts the end picker on the current date and time.
                if (value == DateTime.MaxValue)
                {
                    this.endDateTimePicker.Value = DateTime.Now;
                }
                else
                {
                    try
                    {
                        this.endDateTimePicker.Value = value;
                    }
                    catch (System.Exception exception)
                    {
                        // This line is here in case the year passed in is outside of the 
                        // accepted range of the datetime control (1900 - 9000).
                        this.endDateTimePicker.Value = DateTime.Now;
                    }
                }
            }
        }

        #endregion

        #region EventHandlers

        /// <summary>
        /// processes dialog key
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter in either paging box applies both boxes and reloads even when nothing changed,
            // unlike the Leave handlers. Returning true keeps the key from reaching the parent
            // form.
            if ((positionToolStripTextBox.Focused || numberOfRecordsToolStripTextBox.Focused) && (keyData == Keys.Enter))
            {
                CalculatePosition();
                RefreshList(true);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// clicks filter button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void filterButton_Click(object sender, System.EventArgs e)
        {
            // Picks up a typed page size, then forces page 1 because the filter changed. After the
            // load, the first row is selected when there are rows.
            CalculatePosition();
            pageIndex = 1;
            RefreshList(true);
            grdEventLogs.Focus();
            if (grdviewEventLogs.DataRowCount > 0)
            {
                grdviewEventLogs.SelectRow(0);
            }
        }

        /// <summary>
        /// clicks export button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void exportButton_Click(object sender, System.EventArgs e)
        {
            // Export flow: make sure a list exists, let the dialog choose which records and which
            // file, gather the records, generate the PDF, then open it.
            int totalDisplayedEntryLogsCount, totalResultEntryLogsCount, totalExistingEntryLogsCount;
            GenerateLogReportForm form;
            using (new WaitCursor())
            {
                // A page is loaded first only when there is no list; if that load fails, the
                // export stops.
                if (lstEventLogs == null && !RefreshList(true))
                {
                    return;
                }
            }

            // The dialog receives the rows on the current page, the rows in the current result,
            // and the total matches, using -1 for the last two when there is no list.
            totalDisplayedEntryLogsCount = _entries.Count;
            totalResultEntryLogsCount = lstEventLogs == null ? -1 : lstEventLogs.Count;
            totalExistingEntryLogsCount = lstEventLogs == null ? -1 : this.totalRecords;

            form = new GenerateLogReportForm(totalDisplayedEntryLogsCount, totalExistingEntryLogsCount,
                                            totalResultEntryLogsCount);

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                string error;
                string fileName = null;
                List<VGEventLog> lstEventLogs = new List<VGEventLog>();
                try
                {
                    using (new WaitCursor())
                    {
                        // "All" ignores the filters. In user-editor mode it fetches every event of
                        // that user, newest first, in one page of int.MaxValue. In logging mode it
                        // fetches every event for the application target or for the whole
                        // repository. Other hosts get an empty list. "Filtered" reruns the current
                        // filters without paging, and any other choice uses the current page.
                        switch (form.SelectionMode)
                        {
                            case GenerateLogReportForm.EventSelectionMode.All:
                                if (AuditingUserControlType == ucAuditingType.UserEditorAuditingForm)
                                {
                                    VGEventLogArgs eventLogArgs = new VGEventLogArgs();
                                    eventLogArgs.SetUserId(UserId);
                                    eventLogArgs.SetStartDate(DateTime.MinValue);
                                    eventLogArgs.SetEndDate(DateTime.MaxValue);
                                    eventLogArgs.SetPageIndex(0);
                                    eventLogArgs.SetPageSize(int.MaxValue);
                                    eventLogArgs.SetSortBy(VGEventLogSortByColumnType.TimeStamp);
                                    eventLogArgs.SetSortOrder(VGSortOrderType.Descending);
                                    int TotalRecords = 0;
                                    lstEventLogs = repository.Runtime.EventLogs.GetAllEventLog(eventLogArgs, out TotalRecords);
                                }
                                else if (AuditingUserControlType == ucAuditingType.LoggingForm)
                                {
                                    if (target != null && target is ApplicationNode)
                                        lstEventLogs = repository.Runtime.EventLogs.GetAllEventLogByApplication(((ApplicationNode)target).objVGApplication, DateTime.MinValue, DateTime.MaxValue);
                                    else
                                        lstEventLogs = repository.Runtime.EventLogs.GetAllEventLog(DateTime.MinValue, DateTime.MaxValue);
                                }
                                break;

                            case GenerateLogReportForm.EventSelectionMode.Filtered:
                                lstEventLogs = SearchEventLogs(true, out totalResultEntryLogsCount, out error);
                                break;


                            default:
                                lstEventLogs = this.lstEventLogs;
                                break;
                        }
                    }
                    if (this.lstEventLogs.Count > 0)
                    {
                        try
                        {
                            // The chosen records are converted and written as a PDF titled with
                            // the target's name. Generator errors are rewrapped as a warning-level
                            // exception for the outer catch.
                            fileName = Security.Tools.Documentation.iTextSharp.iTextSharpHelper.GenerateReportForLog(form.FileName, form.PaperSize, target.Name, ConvertEventLogCollectionToLogEntryCollection(lstEventLogs), string.Empty);
                        }
                        catch (Exception exception)
                        {
                            throw new VGInvalidOperationException(exception.Message, TraceLevel.Warning);
                        }
                    }
                    else
                    {
                        // With no rows, only the export button state is refreshed and no file is
                        // produced.
                        EnableDisableExportButton();
                    }
                }
                catch (System.Exception exception)
                {
                    // Any failure clears fileName, so the open step below is skipped.
                    fileName = null;
                    new UnhandledExceptionForm(exception, true) { AllowsToQuit = false, MessageText = SR.UnableToExportEventLog(exception.Message), Text = this.Text }.ShowDialog(this);
                }

                if (fileName != null)
                {
                    try
                    {
                        // Opens the generated file. An error while opening is reported with the
                        // file name and does not undo the export.
                        Security.Tools.Documentation.iTextSharp.iTextSharpHelper.LaunchPDFDoc(fileName);
                    }
                    catch (Exception exception)
                    {
                        UnhandledExceptionForm.ShowException(this, exception, false, true, SR.ErrorWhileOpeningGeneratedReport(fileName), this.Text);
                    }

                }
            }
        }

        /// <summary>
        /// clicks clear log button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void clearLogButton_Click(object sender, System.EventArgs e)
        {
            // The dialog supplies an age cutoff. An application target clears only that
            // application's entries older than the cutoff; otherwise the cutoff applies to the
            // whole repository. The list then returns to page 1 and reloads without showing
            // errors.
            ClearLogForm form = new ClearLogForm(target);
            if (form.ShowDialog() == DialogResult.OK)
            {
                if (target is ApplicationNode)
                {
                    repository.Runtime.EventLogs.ClearLog(((ApplicationNode)target).objVGApplication, form.OlderThan);
                }
                else
                {
                    repository.Runtime.EventLogs.ClearLog(form.OlderThan);
                }
                pageIndex = 1;
                RefreshList(false);
            }
        }

        /// <summary>
        /// moves to previous item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bindingNavigatorMovePreviousItem_Click(object sender, System.EventArgs e)
        {
            // The page stays at 1 when already on the first page, but the list is still reloaded.
            if (pageIndex > 1)
            {
                pageIndex--;
            }
            RefreshList(true);
        }

        /// <summary>
        /// moves to first item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bindingNavigatorMoveFirstItem_Click(object sender, System.EventArgs e)
        {
            pageIndex = 1;
            RefreshList(true);
        }

        /// <summary>
        /// moves to next item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bindingNavigatorMoveNextItem_Click(object sender, System.EventArgs e)
        {
            // The page is capped at pageCount, and the list is reloaded either way.
            if (pageIndex < pageCount)
            {
                pageIndex++;
            }
            RefreshList(true);
        }

        /// <summary>
        /// moves to last item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bindingNavigatorMoveLastItem_Click(object sender, System.EventArgs e)
        {
            // Jumps to the last page by count.
            pageIndex = pageCount;
            RefreshList(true);
        }
        /// <summary>
        /// selected index chaged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void filterTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Switching the search type empties the grid and replaces pnlControls' inputs with the
            // new strategy's own. Only date search reloads immediately, and only after
            // initialization; other types wait for the filter button.
            pageIndex = 1;
            ClearList();

            if (cboSearchFilter.SelectedItem != null)
            {
                // The selected index is cast straight to the enum, so the combo's item order must
                // match the enum's order.
                EventLogSearchFactory.EventLogSearchCriteria searchCriteria = (EventLogSearchFactory.EventLogSearchCriteria)cboSearchFilter.SelectedIndex;
                objSearchCriteria = EventLogSearchFactory.CreateEventLogSearchCriteria(searchCriteria, this.pnlControls, repository.Runtime);
                objSearchCriteria.Draw();

                if (flagAuditDataLoaded && searchCriteria == EventLogSearchFactory.EventLogSearchCriteria.SearchByDate)
                {
                    RefreshList(true);
                }
            }

        }

        /// <summary>
        /// clicks refresh button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void refreshToolStripButton_Click(object sender, EventArgs e)
        {
            // Reloads from page 1 with the current filters and sort.
            pageIndex = 1;
            RefreshList(true);

        }

        /// <summary>
        /// value changedks  start date time picker
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
        }

        private void editEventDescriptionsButton_Click(object sender, EventArgs e)
        {
            // The repository is refreshed before the dialog opens; if the refresh left it
            // disposed, the dialog is skipped.
            this.repository.Refresh();
            if (!this.repository.IsDisposed)
            {
                EditEventDescriptionsForm form = new EditEventDescriptionsForm(this.repository);
                form.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reloads only if the typed page size or page number changed (see RefreshPosition).
        /// </summary>
        private void numberOfRecordsToolStripTextBox_Leave(object sender, EventArgs e)
        {
            RefreshPosition();
        }

        /// <summary>
        /// Same rule as the page-size box: no query unless a value changed.
        /// </summary>
        private void positionToolStripTextBox_Leave(object sender, EventArgs e)
        {
            RefreshPosition();
        }

        private void filterButton_EnabledChanged(object sender, EventArgs e)
        {
            // While the filter button is enabled it is the parent form's default button, so Enter
            // runs the filter.
            this.ParentForm.AcceptButton = filterButton.Enabled ? filterButton : null;
        }
        private void cboGroupby_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 during rebinding, and that case is ignored. None turns on
                // server sorting, any grouping turns it off, and the reload applies the grouping
                // through SetGroupBy.
                if (cboGroupby.SelectedIndex >= 0)
                {
                    SelectedGroupBy = (EventLogsGroupByType)cboGroupby.SelectedValue;

                    if (SelectedGroupBy == EventLogsGroupByType.None)
                        EnableCustomSorting = true;
                    else
                    {
                        EnableCustomSorting = false;
                    }
                    RefreshList(true);
                }
            }
            catch (Exception exception)
            {
                throw exception;
            }
        }

        private bool EnableCustomSorting
        {
            get { return _enableCustomSorting; }
            set
            {

                // When true, the grid's own header sorting is disabled and cleared inside
                // BeginSort/EndSort, so the view re-sorts once. Header clicks then reach
                // grdviewEventLogs_MouseDown, which re-queries the server. When false, the grid
                // sorts the loaded rows itself.
                _enableCustomSorting = value;
                {
                    if (value)
                    {
                        //
                        // Disable built-in sorting on headers
                        //
                        grdviewEventLogs.OptionsCustomization.AllowSort = false;
                        colUserName.OptionsColumn.AllowSort = DefaultBoolean.False;
                        colDate.OptionsColumn.AllowSort = DefaultBoolean.False;
                        colTitle.OptionsColumn.AllowSort = DefaultBoolean.False;
                        colSeverity.OptionsColumn.AllowSort = DefaultBoolean.False;
                        colEventId.OptionsColumn.AllowSort = DefaultBoolean.False;
                        colMachineName.OptionsColumn.AllowSort = DefaultBoolean.False;

                        //
                        // Disable Sorting
                        //
                        colUserName.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                        colDate.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                        colTitle.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                        colSeverity.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                        colMachineName.SortOrder = DevExpress.Data.ColumnSortOrder.None;
                        colEventId.SortOrder = DevExpress.Data.ColumnSortOrder.None;


                        grdviewEventLogs.BeginSort();
                        try
                        {
                            this.grdviewEventLogs.SortInfo.Clear();
                            this.grdviewEventLogs.ClearSorting();
                        }
                        finally
                        {
                            grdviewEventLogs.EndSort();
                        }
                    }
                    else
                    {
                        //
                        // Enable sorting on headers
                        //
                        grdviewEventLogs.OptionsCustomization.AllowSort = true;
                        colDate.OptionsColumn.AllowSort = DefaultBoolean.True;
                        colTitle.OptionsColumn.AllowSort = DefaultBoolean.True;
                        colEventId.OptionsColumn.AllowSort = DefaultBoolean.True;
                        colSeverity.OptionsColumn.AllowSort = DefaultBoolean.True;
                        colMachineName.OptionsColumn.AllowSort = DefaultBoolean.True;
                        colUserName.OptionsColumn.AllowSort = DefaultBoolean.True;
                    }
                }
            }
        }

        private void grdviewEventLogs_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            try
            {
                using (new WaitCursor())
                {
                    VGEventLog vglog = null;

                    // Negative handles, such as no focused row or a group row, clear the message
                    // pane.
                    if (e.FocusedRowHandle <= -1)
                    {
                        txtMessage.Text = String.Empty;
                        return;
                    }
                    if (e.FocusedRowHandle > -1)
                    {
                        // GetRow returns the bound record; a null result leaves the pane empty.
                        vglog = (VGEventLog)grdviewEventLogs.GetRow(e.FocusedRowHandle);

                        if (vglog != null)
                        {
                            txtMessage.Text = vglog.Message;
                        }
                        else
                        {
                            txtMessage.Text = String.Empty;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        private void grdviewEventLogs_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
        {
            // Only when the view has no rows, a localized notice is drawn in dark red, centred in
            // the empty area.
            if ((sender as GridView).RowCount != 0) return; 
            var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            e.Graphics.DrawString(EventLogResource.NoRecordsMessage, e.Appearance.Font, Brushes.DarkRed, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), sf);
        }

        private void grdviewEventLogs_EndGrouping_1(object sender, EventArgs e)
        {
            // Skipped while SetLogEntries regroups, so only user dragging is recorded.
            if (flagFromSetLogEntries)
            {
                return;
            }
            GridView view = (GridView)sender;
            List<String> groupByColumn = new List<string>();

            // Two or more grouped columns become Custom, with field names in group order. One
            // column maps to its type, and an unmapped field such as Title keeps the previous
            // value. Zero columns give None. No reload or combo update happens here.
            if (view.GroupCount > 1)
            {
                foreach (GridColumn item in view.GroupedColumns)
                {
                    groupByColumn.Add(item.FieldName);
                }
                SelectedGroupBy = EventLogsGroupByType.Custom;
                ListColumnsGroupByForCustomMode = groupByColumn;
            }
            else if (view.GroupCount == 1)
            {
                switch (view.GroupedColumns[0].FieldName)
                {
                    case "TimeStampLT":
                        SelectedGroupBy = EventLogsGroupByType.Date;
                        break;
                    case "EventId":
                        SelectedGroupBy = EventLogsGroupByType.EventId;
                        break;
                    case "MachineName":
                        SelectedGroupBy = EventLogsGroupByType.MachineName;
                        break;
                    case "Severity":
                        SelectedGroupBy = EventLogsGroupByType.Severity;
                        break;
                    case "Username":
                        SelectedGroupBy = EventLogsGroupByType.UserName;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                SelectedGroupBy = EventLogsGroupByType.None;
            }
        }

        private void grdviewEventLogs_CustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            GridGroupRowInfo gr_info = e.Info as GridGroupRowInfo;
            // EventId group rows read "caption: id (description)", with the description looked up
            // in lstEventIds and left empty when the id is not found. For example, caption "Event
            // Id", value 12 and description "Login" give "Event Id: 12 (Login)".
            if (gr_info.Column.FieldName == "EventId")
            {
                string eventDescription = string.Empty;

                Talmerex.VisualGuard.Security.Membership.VGEventId vgEventId = lstEventIds.Find(x => x.EventId == Convert.ToInt32(gr_info.GroupValueText));
                if (vgEventId != null)
                {
                    eventDescription = vgEventId.Description;
                }
                gr_info.GroupText = string.Format("{0}: {1} ({2})", gr_info.Column.Caption, gr_info.GroupValueText, eventDescription);
            }
        }

        private void GroupByCustomActivated()
        {
            // The handler is detached so that setting SelectedValue does not reload a second time,
            // and it is reattached after the reload.
            cboGroupby.SelectedValueChanged -= cboGroupby_SelectedValueChanged;
            cboGroupby.SelectedValue = SelectedGroupBy;
            if (SelectedGroupBy == EventLogsGroupByType.None)
                EnableCustomSorting = false;
            RefreshList(true);
            cboGroupby.SelectedValueChanged += cboGroupby_SelectedValueChanged;
        }

        private void grdviewEventLogs_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Acts only in server-sort mode. A left click on a column header, or on a grouped
                // column's header, uses the hit info captured by the last MouseMove.
                if (!EnableCustomSorting) return;
                if (e.Button == MouseButtons.Left && downHitInfo != null)
                {
                    if (downHitInfo.InColumn || downHitInfo.InGroupColumn)
                    {
                        ApplySortingOnLogs(downHitInfo.Column);
                    }
                }

            }
            catch (Exception ex)
            {
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        private void ApplySortingOnLogs(GridColumn gridColumn)
        {
            // The focused row's expanded state is saved before the reload and restored afterwards.
            var isExpanded = grdviewEventLogs.GetRowExpanded(grdviewEventLogs.FocusedRowHandle);
            VGEventLogSortByColumnType eventLogSortByColumnType = VGEventLogSortByColumnType.TimeStamp;
            // The order flips on every click whatever the column, so clicking Severity while
            // sorted descending by timestamp gives ascending by Severity.
            if (sortOrder == VGSortOrderType.Descending)
                sortOrder = VGSortOrderType.Ascending;
            else
                sortOrder = VGSortOrderType.Descending;

            // The field name is parsed as a sort-column name; a field with no matching member
            // leaves sortBy unchanged.
            if (Enum.TryParse(gridColumn.FieldName, out eventLogSortByColumnType))
            {
                sortBy = eventLogSortByColumnType;
            }
            RefreshList(true);
            grdviewEventLogs.SetRowExpanded(grdviewEventLogs.FocusedRowHandle, isExpanded);
        }

        private void grdviewEventLogs_MouseMove(object sender, MouseEventArgs e)
        {
            GridView view = sender as GridView;
            // Hit info is recomputed on every move, so MouseDown always sees the element under the
            // cursor.
            downHitInfo = null;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            downHitInfo = hitInfo;
        }

        private void toggleSwitch1_Toggled(object sender, EventArgs e)
        {
            // Grows the panel by CollapsibleInterval per step, with DoEvents so each step
            // repaints, clamped at Expand_Height: 35, 60, 85, 110, then 125.
            if (toggleSwitch1.IsOn)
            {
                while (pnlTop.Height < Expand_Height)
                {
                    var tmpHeight = pnlTop.Height + CollapsibleInterval;
                    if (tmpHeight > Expand_Height)
                    {
                        tmpHeight = Expand_Height;
                    }
                    pnlTop.Height = tmpHeight;
                    Application.DoEvents();
                }
            }
            else
            {
                // Collapses in the same steps down to Collapse_Height, then resets the filters.
                while (pnlTop.Height > Collapse_Height)
                {
                    var tmpHeight = pnlTop.Height - CollapsibleInterval;
                    if (tmpHeight < Collapse_Height)
                    {
                        tmpHeight = Collapse_Height;
                    }
                    pnlTop.Height = tmpHeight;
                    Application.DoEvents();

                }

                ResetSearchCriteriaFilters();
            }
        }

        private void ResetSearchCriteriaFilters()
        {
            // Selects the first search type, which raises the index-change handler if the index
            // changed, puts the start picker at 1 Jan 1901 and puts the end picker at midnight of
            // today's UTC date. The pickers' checked states are left as they are.
            cboSearchFilter.SelectedIndex = 0;
            startDateTimePicker.Value = new DateTime(1901, 1, 1);
            endDateTimePicker.Value = new DateTime(DateTime.UtcNow.Year, DateTime.UtcNow.Month, DateTime.UtcNow.Day);
        }

        private void exportAsExcelbtn_Click(object sender, EventArgs e)
        {
            try
            {
                // Exports the grid as currently displayed (the loaded rows with their grouping) to
                // the chosen .xlsx file with values as display text, then opens the file with its
                // associated program.
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.FilterIndex = 1;
                dlg.RestoreDirectory = true;
                dlg.Filter = "Excel files (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    grdEventLogs.ExportToXlsx(dlg.FileName, new XlsxExportOptions(TextExportMode.Text, true, false));
                    Process.Start(dlg.FileName);
                }
            }
            catch (Exception ex)
            {
                // Dialog cancellation does nothing; failures while saving or opening are shown in
                // an error dialog.
                new UnhandledExceptionForm(ex, true) { MessageText = ex.Message }.ShowDialog();
            }
        }

        #endregion EventHandlers
    }
}
