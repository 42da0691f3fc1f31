/*
 * A dialog that lists every event id known to the runtime's event logs in a multi-select grid and
 * lets the user pick which ones a historical or real-time monitoring chart should show. The
 * constructor loads all ids, binds them to the grid and pre-selects rows. The pre-selection comes
 * from the list stored in VGApplicationStorage under the chart type's key, plus the ids the caller
 * passes in. The two check boxes narrow the grid to predefined or custom events, and each change
 * reapplies the selection. Pressing OK writes the checked rows back under the same key and exposes
 * them through lstSelectedVGEventIds.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using global::Talmerex.VisualGuard.Security;
    using global::Talmerex.VisualGuard.Security.Action.Design.Wizard;
    using global::Talmerex.VisualGuard.Security.Common;
    using global::Talmerex.VisualGuard.Security.Logging;
    using global::Talmerex.VisualGuard.Security.Membership;
    using global::Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

    internal class FilterChartLegends : Form
    {
        /// <summary>
        /// The key to get the list of EventIds to monitor in Historical chart
        /// </summary>
        internal const string FILTERED_EVENTIDS_HISTORICAL = "HistoricalChart_FilteredEvents";
        /// <summary>
        /// The key to get the list of EventIds to monitor in RealTime chart
        /// </summary>
        internal const string FILTERED_EVENTIDS_REALTIME = "RealTimeChart_FilteredEvents";

        /// <summary>
        /// Source of the full event id list, read once when the dialog is constructed.
        /// </summary>
        private VGSecurityRuntime _runtime;
        /// <summary>
        /// Every event id from the runtime, unfiltered; the check-box handlers filter this list
        /// rather than the grid's current data source.
        /// </summary>
        private List<VGEventId> _lstEvents;
        /// <summary>
        /// Chooses the storage key in SelectEvents; a value other than Historical or RealTime makes
        /// SelectEvents throw.
        /// </summary>
        private MonitoringChartType _chartType;

        private IContainer components;
        private CheckEdit chkVGEvents;
        private CheckEdit chkCustomEvents;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private GridControl grdEvents;
        private GridView grdviewEvents;
        private GridColumn grdcolEventDescription;
        private GridColumn grdcolEventId;
        private GridView gridView1;
        private GridColumn grdcolIsPredefined;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel1;
        private Panel panel2;
        private Panel pnlHeader;
        private Header header;

        /// <summary>
        /// Assigned only when OK is pressed, so after Cancel it stays null.
        /// </summary>
        public List<VGEventId> lstSelectedVGEventIds { get; private set; }

        /// <summary>
        /// Ids supplied by the caller that are merged into the stored selection each time
        /// SelectEvents runs.
        /// </summary>
        private List<Int32> _currentlySelectedVGEventIds { get; set; }

        public FilterChartLegends(
            VGSecurityRuntime runtime,
            MonitoringChartType chartType,
            List<int> currentlySelectedEvents)
        {
            // The grid must exist before the cosmetic helper and the data load below can touch it.
            this.InitializeComponent();

            // Apply our UI Helper
            CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(this.grdEvents);

            // These fields are set before loading because LoadFilteredEventsFromStorage and
            // SelectEvents read the runtime, the chart type and the caller's ids.
            this._currentlySelectedVGEventIds = currentlySelectedEvents;
            this._runtime = runtime;
            this._chartType = chartType;

            this.LoadFilteredEventsFromStorage(chartType);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Saving happens before DialogResult is set, so the caller sees lstSelectedVGEventIds
            // filled once ShowDialog returns OK.
            this.SaveFilteredEventsToStorage(this._chartType);
            this.DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Rebinding replaces the grid's rows, so SelectEvents runs again to check the stored
        /// events that are still visible; FindAll keeps the runtime's order, not the EventId order
        /// used on first load.
        /// </summary>
        private void chkVGEvents_CheckedChanged(object sender, EventArgs e)
        {
            var predicatePredefinedEvents = this.PrepareFilterForRecords();
            var Customers = this._lstEvents.FindAll(predicatePredefinedEvents);
            this.grdEvents.DataSource = Customers;

            SelectEvents();
        }

        private void chkCustomEvents_CheckedChanged(object sender, EventArgs e)
        {
            var predicateCustomEvents = this.PrepareFilterForRecords();
            var Customers = this._lstEvents.FindAll(predicateCustomEvents);
            this.grdEvents.DataSource = Customers;

            SelectEvents();
        }

        /// <summary>
        /// Load all the EventIds in the repository
        /// And auto-select those which are already selected
        /// </summary>
        /// <param name="chartType"></param>
        private void LoadFilteredEventsFromStorage(MonitoringChartType chartType)
        {
            // 1/ Load all the EventIds
            this._lstEvents = this._runtime.EventLogs.GetAllEventIds();
            // Sorted by EventId for display only; _lstEvents itself keeps the runtime's order.
            this.grdEvents.DataSource = this._lstEvents.OrderBy(x => x.EventId).ToList();

            // Now proceed to select the rows which are currently monitored
            this.SelectEvents();
        }

        /// <summary>
        /// Builds the set of events to check, from storage plus the caller's ids, and selects each
        /// one that has a row in the current grid data.
        /// </summary>
        private void SelectEvents()
        {
            // 2/ Load all the currently monitored events
            List<VGEventId> lstEvents = new List<VGEventId>();
            switch (_chartType)
            {
                case MonitoringChartType.Historical:
                    lstEvents =
                        VGApplicationStorage.GetValue<List<VGEventId>>(
                            FILTERED_EVENTIDS_HISTORICAL,
                            new List<VGEventId>());
                    break;

                case MonitoringChartType.RealTime:
                    lstEvents =
                        VGApplicationStorage.GetValue<List<VGEventId>>(
                            FILTERED_EVENTIDS_REALTIME,
                            new List<VGEventId>());
                    break;

                // Reached from the constructor as well, so an unsupported chart type fails while
                // the dialog is being built.
                default:
                    throw new InvalidOperationException("Not supported this chart type");
            }

            // For those events not in the repository, add them at the bottom of the list
            foreach (var eventId in this._currentlySelectedVGEventIds)
            {
                // Ids are compared by EventId only, so a stored entry with the same number keeps
                // its own description and flags.
                var found = lstEvents.Find(x => x.EventId == eventId);

                if (found == null)
                {
                    VGPredefinedMessageId PredefinedMessageId;
                    // eventId.ToString() is numeric text, and Enum.TryParse accepts any integer
                    // string, so an id not defined in VGPredefinedMessageId still parses and its
                    // ToString gives the digits, e.g. 42 gives "42".
                    var isOK = Enum.TryParse(eventId.ToString(), out PredefinedMessageId);
                    if (isOK)
                    {
                        // Entries added here are marked as predefined, with the enum name as their
                        // description.
                        var evt = new VGEventId(eventId, PredefinedMessageId.ToString(), true);

                        lstEvents.Add(evt);
                    }
                }
            }


            // 3/ Select the rows based on the number of eventIds
            foreach (var item in lstEvents)
            {
                // A negative handle means the event is not among the current rows, for example
                // when filtered out by the check boxes, and it is skipped.
                int rowFind = this.grdviewEvents.FindRow(item);
                if (rowFind >= 0)
                {
                    this.grdviewEvents.SelectRow(rowFind);
                }
            }
        }

        /// <summary>
        /// Collects the VGEventId objects behind the checked rows, stores them under the chart
        /// type's key and keeps them in lstSelectedVGEventIds.
        /// </summary>
        private void SaveFilteredEventsToStorage(MonitoringChartType chartType)
        {
            List<VGEventId> lstEvents = new List<VGEventId>();

            // First identify the filtered events
            int[] rows = this.grdviewEvents.GetSelectedRows();
            foreach (int rowHandle in rows)
            {
                // Rows are bound to VGEventId lists, so each selected row handle maps back to one
                // VGEventId.
                VGEventId vgEvtId = (VGEventId)this.grdviewEvents.GetRow(rowHandle);

                lstEvents.Add(vgEvtId);
            }

            switch (chartType)
            {
                case MonitoringChartType.Historical:
                    VGApplicationStorage.SetValue(FILTERED_EVENTIDS_HISTORICAL, lstEvents);
                    break;

                case MonitoringChartType.RealTime:
                    VGApplicationStorage.SetValue(FILTERED_EVENTIDS_REALTIME, lstEvents);
                    break;

                default:
                    throw new InvalidOperationException("Not supported this chart type");
            }

            // Set only after the storage write succeeds; an unsupported chart type throws before
            // reaching this point.
            this.lstSelectedVGEventIds = lstEvents;
        }

        /// <summary>
        /// Both boxes checked shows all events, neither shows none, only chkVGEvents shows
        /// predefined events, and only chkCustomEvents shows the others.
        /// </summary>
        private Predicate<VGEventId> PrepareFilterForRecords()
        {
            Predicate<VGEventId> predicate = (x) => { return true; };

            // This outer test is false only when both boxes are checked, which keeps the
            // accept-all predicate.
            if (!this.chkVGEvents.Checked || !this.chkCustomEvents.Checked)
            {
                if ((!this.chkVGEvents.Checked) && (!this.chkCustomEvents.Checked))
                {
                    predicate = (x) => { return false; };
                }
                else if (this.chkVGEvents.Checked && (!this.chkCustomEvents.Checked))
                {
                    predicate = (x) => { return x.IsPredefined; };
                }
                else if ((!this.chkVGEvents.Checked) && this.chkCustomEvents.Checked)
                {
                    predicate = (x) => { return !x.IsPredefined; };
                }
            }

            return predicate;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is set up for check-box row multi-selection, with editing, column moving and
        /// sorting turned off. OK and Cancel are wired as the form's accept and cancel buttons.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FilterChartLegends));
            var levelNode1 = new GridLevelNode();
            this.chkVGEvents = new CheckEdit();
            this.chkCustomEvents = new CheckEdit();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.grdEvents = new GridControl();
            this.grdviewEvents = new GridView();
            this.grdcolEventId = new GridColumn();
            this.grdcolEventDescription = new GridColumn();
            this.grdcolIsPredefined = new GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridView1 = new GridView();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.pnlHeader = new Panel();
            this.header = new Header();
            ((ISupportInitialize)(this.chkVGEvents.Properties)).BeginInit();
            ((ISupportInitialize)(this.chkCustomEvents.Properties)).BeginInit();
            ((ISupportInitialize)(this.grdEvents)).BeginInit();
            ((ISupportInitialize)(this.grdviewEvents)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkVGEvents
            // 
            resources.ApplyResources(this.chkVGEvents, "chkVGEvents");
            this.chkVGEvents.Name = "chkVGEvents";
            this.chkVGEvents.Properties.Caption = resources.GetString("chkVGEvents.Properties.Caption");
            this.chkVGEvents.CheckedChanged += new EventHandler(this.chkVGEvents_CheckedChanged);
            // 
            // chkCustomEvents
            // 
            resources.ApplyResources(this.chkCustomEvents, "chkCustomEvents");
            this.chkCustomEvents.Name = "chkCustomEvents";
            this.chkCustomEvents.Properties.Caption = resources.GetString("chkCustomEvents.Properties.Caption");
            this.chkCustomEvents.CheckedChanged += new EventHandler(this.chkCustomEvents_CheckedChanged);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // grdEvents
            // 
            resources.ApplyResources(this.grdEvents, "grdEvents");
            levelNode1.RelationName = "Level1";
            this.grdEvents.LevelTree.Nodes.AddRange(new[] { levelNode1 });
            this.grdEvents.LookAndFeel.SkinName = "Office 2010 Blue";
            this.grdEvents.LookAndFeel.UseDefaultLookAndFeel = false;
            this.grdEvents.MainView = this.grdviewEvents;
            this.grdEvents.Name = "grdEvents";
            this.grdEvents.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdEvents.ViewCollection.AddRange(new BaseView[] {
            this.grdviewEvents,
            this.gridView1});
            // 
            // grdviewEvents
            // 
            this.grdviewEvents.Appearance.FocusedRow.BackColor = ((Color)(resources.GetObject("grdviewEvents.Appearance.FocusedRow.BackColor")));
            this.grdviewEvents.Appearance.FocusedRow.Options.UseBackColor = true;
            this.grdviewEvents.Appearance.GroupRow.BackColor = ((Color)(resources.GetObject("grdviewEvents.Appearance.GroupRow.BackColor")));
            this.grdviewEvents.Appearance.GroupRow.Options.UseBackColor = true;
            this.grdviewEvents.Appearance.HideSelectionRow.BackColor = ((Color)(resources.GetObject("grdviewEvents.Appearance.HideSelectionRow.BackColor")));
            this.grdviewEvents.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.grdviewEvents.Appearance.OddRow.BackColor = ((Color)(resources.GetObject("grdviewEvents.Appearance.OddRow.BackColor")));
            this.grdviewEvents.Appearance.OddRow.Options.UseBackColor = true;
            this.grdviewEvents.Appearance.SelectedRow.BackColor = ((Color)(resources.GetObject("grdviewEvents.Appearance.SelectedRow.BackColor")));
            this.grdviewEvents.Appearance.SelectedRow.Options.UseBackColor = true;
            this.grdviewEvents.Columns.AddRange(new GridColumn[] {
            this.grdcolEventId,
            this.grdcolEventDescription,
            this.grdcolIsPredefined});
            this.grdviewEvents.GridControl = this.grdEvents;
            this.grdviewEvents.Name = "grdviewEvents";
            this.grdviewEvents.OptionsBehavior.AutoExpandAllGroups = true;
            this.grdviewEvents.OptionsBehavior.AutoSelectAllInEditor = false;
            this.grdviewEvents.OptionsBehavior.Editable = false;
            this.grdviewEvents.OptionsCustomization.AllowColumnMoving = false;
            this.grdviewEvents.OptionsCustomization.AllowSort = false;
            this.grdviewEvents.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.grdviewEvents.OptionsSelection.MultiSelect = true;
            this.grdviewEvents.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
            this.grdviewEvents.OptionsView.EnableAppearanceEvenRow = true;
            this.grdviewEvents.OptionsView.ShowAutoFilterRow = true;
            this.grdviewEvents.OptionsView.ShowGroupPanel = false;
            this.grdviewEvents.PaintStyleName = "Skin";
            // 
            // grdcolEventId
            // 
            this.grdcolEventId.AppearanceCell.Options.UseTextOptions = true;
            this.grdcolEventId.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.grdcolEventId.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolEventId.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolEventId, "grdcolEventId");
            this.grdcolEventId.FieldName = "EventId";
            this.grdcolEventId.Name = "grdcolEventId";
            // 
            // grdcolEventDescription
            // 
            resources.ApplyResources(this.grdcolEventDescription, "grdcolEventDescription");
            this.grdcolEventDescription.FieldName = "Description";
            this.grdcolEventDescription.Name = "grdcolEventDescription";
            // 
            // grdcolIsPredefined
            // 
            this.grdcolIsPredefined.AppearanceHeader.Options.UseTextOptions = true;
            this.grdcolIsPredefined.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.grdcolIsPredefined, "grdcolIsPredefined");
            this.grdcolIsPredefined.ColumnEdit = this.repositoryItemCheckEdit1;
            this.grdcolIsPredefined.FieldName = "IsPredefined";
            this.grdcolIsPredefined.Name = "grdcolIsPredefined";
            // 
            // repositoryItemCheckEdit1
            // 
            resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gridView1
            // 
            this.gridView1.GridControl = this.grdEvents;
            this.gridView1.Name = "gridView1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.grdEvents, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlHeader, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.chkVGEvents);
            this.panel1.Controls.Add(this.chkCustomEvents);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.header);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // header
            // 
            this.header.BackColor = SystemColors.Control;
            this.header.CausesValidation = false;
            resources.ApplyResources(this.header, "header");
            this.header.Image = global::Talmerex.VisualGuard.Tools.VisualGuardConsole.Monitoring.ImageResource.magnifyglass;
            this.header.Name = "header";
            // 
            // FilterChartLegends
            // 
            this.AcceptButton = this.btnOK;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "FilterChartLegends";
            this.ShowIcon = false;
            ((ISupportInitialize)(this.chkVGEvents.Properties)).EndInit();
            ((ISupportInitialize)(this.chkCustomEvents.Properties)).EndInit();
            ((ISupportInitialize)(this.grdEvents)).EndInit();
            ((ISupportInitialize)(this.grdviewEvents)).EndInit();
            ((ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
