/*
 * Shows a paged list of event log entries for one graph data point, optionally limited to a start
 * and end time. The constructor builds the window and loads page 1. The navigation buttons and the
 * page-size box change pageIndex or pageSize and then call RefreshList, which queries the runtime
 * for one page, works out the page count and binds the grid. Sorting is done by the query, not by
 * the grid: EnableCustomSorting turns off the grid's own sorting, and a click on a column header
 * toggles sortOrder, sets sortBy and reloads. Focusing a row shows its Message in the text box
 * below the grid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

using DevExpress.XtraGrid.Columns;

using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Talmerex.VisualGuard.Security.Monitoring.Graphs.VGGraphDataPoint;
using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
   /// <summary>
   /// Form is used to diaplly detail of Point.
   /// </summary>
   public partial class frmMonitoringEventLogs : Form
   {
      #region Attributes
      VGSecurityRuntime _runtime;
      VGIGraphDataPoint _PointDetail;
      /// <summary>
      /// When both _startTime and _EndTime are DateTime.MinValue, RefreshList queries without a
      /// time range.
      /// </summary>
      DateTime _startTime;
      DateTime _EndTime;


      /// <summary>
      /// Filled by the out parameter of each query and used to work out pageCount.
      /// </summary>
      private int totalRecords;
      public VGSortOrderType sortOrder = VGSortOrderType.Descending;
      public VGEventLogSortByColumnType sortBy = VGEventLogSortByColumnType.Date;
      /// <summary>
      /// One-based page number; RefreshList passes pageIndex - 1 to the query.
      /// </summary>
      private int pageIndex = 1;
      /// <summary>
      /// Kept between 1 and 9999 by CalculatePosition.
      /// </summary>
      private int pageSize = 30;
      private int pageCount;
      /// <summary>
      /// The count label's designer text, kept as a format template so that each refresh can fill
      /// in the current page count.
      /// </summary>
      private string initialCountText = string.Empty;
      private bool _enableCustomSorting;
      #endregion

      #region Commands
      /// <summary>
      /// Initializes a new instance of the <see cref="frmMonitoringEventLogs"/> class.
      /// </summary>
      /// <param name="runtime"> VGSecurityRuntime object </param>
      public frmMonitoringEventLogs(VGSecurityRuntime runtime, VGIGraphDataPoint pointDetail, DateTime startTime, DateTime endTime, Color symbolicColor, string eventDescription)
      {
         InitializeComponent();

         // The Close button gives a way to shut the window; setting CancelButton also lets Escape
         // close it.
         CommonUIHelperFunctions.ApplyGridControlCosmeticChanges(grdEventLogs);
         // A Close button under the list (also Escape), for windows shown without a title bar.
         Button close = new Button { Text = SR.Keys.GetString("LogCloseButtonText"), Size = new Size(90, 25) };
         close.Click += (sender, e) => Close();
         FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 33, FlowDirection = FlowDirection.RightToLeft };
         buttons.Controls.Add(close);
         Controls.Add(buttons);
         CancelButton = close;

         // Both labels sit inside header, so bringing them forward draws them on top of the
         // header's own content.
         label1.BringToFront();
         Rectangle.BringToFront();

         Rectangle.BackColor = symbolicColor;

         // The header's designer text is used as a format string, with eventDescription filling
         // its first placeholder.
         header.Title = string.Format(header.Title, eventDescription);
         header.Description = string.Format(header.Description, eventDescription);
         // Set before the first load so that the grid never re-sorts the rows that the query
         // returns.
         this.EnableCustomSorting = true;

         this._runtime = runtime;
         this._PointDetail = pointDetail;
         this._startTime = startTime;
         this._EndTime = endTime;

         // Setting this text raises TextChanged before any data is loaded. The value equals
         // pageSize, so the page-size check in CalculatePosition finds no change.
         numberOfRecordsToolStripTextBox.Text = pageSize.ToString();

         // This must be read before RefreshList, because RefreshList overwrites the label with the
         // formatted count.
         initialCountText = this.countToolStripLabel.Text;

         RefreshList();
      }
      #endregion

      #region Toolstrip Commands

      private void previousToolStripButton_Click(object sender, EventArgs e)
      {
         // Page 1 is the floor. RefreshList still runs and reloads the same page.
         if (this.pageIndex > 1)
         {
            this.pageIndex--;
         }

         RefreshList();
      }

      private void firstToolStripButton_Click(object sender, EventArgs e)
      {
         this.pageIndex = 1;

         RefreshList();
      }

      private void nextToolStripButton_Click(object sender, EventArgs e)
      {
         // pageCount comes from the most recent RefreshList.
         if (this.pageIndex < this.pageCount)
         {
            this.pageIndex++;
         }

         RefreshList();
      }

      private void lastToolStripButton_Click(object sender, EventArgs e)
      {
         this.pageIndex = this.pageCount;

         RefreshList();
      }

      private void numberOfRecordsToolStripTextBox_TextChanged(object sender, EventArgs e)
      {
         // CalculatePosition also reads the page-number box, so a typed page number is applied
         // here too. The list reloads only when the page or the page size actually changed.
         if (CalculatePosition())
         {
            RefreshList();
         }
      }

      private void exportToolStripButton_Click(object sender, EventArgs e)
      {
      }

      #endregion

      #region private methods
      /// <summary>
      /// This method calculates data to display in the Page navigation control.
      /// </summary>
      private void RefreshList()
      {
         try
         {
            using (new WaitCursor())
            {
               List<VGEventLog> logs = new List<VGEventLog>();
               ///Read raw data
               if (this._startTime == DateTime.MinValue && this._EndTime == DateTime.MinValue)
               {
                  // The time-range overload is used only when at least one bound has been set.
                  logs = this._runtime.EventLogs.GetEventLogsEntriesForDataPoint(this._PointDetail, this.pageIndex - 1,
                     this.pageSize, this.sortBy, this.sortOrder, out totalRecords);
               }
               else
               {
                  logs = this._runtime.EventLogs.GetEventLogsEntriesForDataPoint(this._PointDetail, this._startTime, this._EndTime, this.pageIndex - 1,
                     this.pageSize, this.sortBy, this.sortOrder, out totalRecords);
               }

               // Calculate the total page count.
               if (totalRecords % this.pageSize == 0)
               {
                  this.pageCount = this.totalRecords / this.pageSize;
               }
               else
               {
                  this.pageCount = this.totalRecords / this.pageSize + 1;
               }

               this.countToolStripLabel.Text = string.Format(this.initialCountText, this.pageCount);

               //bind to grid
               this.positionToolStripTextBox.Text = this.pageIndex.ToString();
               // Shows the total across all pages, not the count on the current page.
               this.lblTotalRecords.Text = string.Format(Applications.ResourcesFiles.ApplicationResources.TotalRecords, this.totalRecords.ToString());

               this.grdEventLogs.DataSource = logs;

               //synchronyze the combos
               this.numberOfRecordsToolStripTextBox.Text = this.pageSize.ToString();
            }// try
         }
         catch (Exception ex)
         {
            // The page state set by the caller is kept even when the load fails.
            new UnhandledExceptionForm(ex, true) { MessageText = SR.ErrorOnLoadingEvents(ex.Message), AllowsToQuit = true }.ShowDialog(this);
         }
      }

      /// <summary>
      /// This method computes the page index and display the page index in the result.
      /// </summary>
      private bool CalculatePosition()
      {
         int value;
         bool requestNewData = false;

         // check if user selects a different page
         if (int.TryParse(this.positionToolStripTextBox.Text, out value))
         {
            // A typed page number is clamped to the known range. For example, "7" with 3 pages
            // becomes 3, and "-2" becomes 1.
            if (value <= 1)
            {
               value = 1;
            }
            else if (value > this.pageCount)
            {
               value = this.pageCount;
            }

            if (this.pageIndex != value)
            {
               this.pageIndex = value;

               // The clamped value is written back so that the box shows the page that will load.
               this.positionToolStripTextBox.Text = this.pageIndex.ToString();

               requestNewData = true;
            }
         }

         // check if user changes the count of records in one page.
         if (int.TryParse(this.numberOfRecordsToolStripTextBox.Text, out value))
         {
            // The page size is clamped. For example, "0" becomes 1 and "20000" becomes 9999. Text
            // that does not parse leaves pageSize unchanged.
            if (value < 1)
            {
               value = 1;
            }
            else if (value > 9999)
            {
               value = 9999;
            }

            if (this.pageSize != value)
            {
               // reset the page index to the ne PageCount
               this.pageIndex = 1;

               this.pageSize = value;

               // Writing the value back raises TextChanged again and re-enters this method through
               // that handler.
               this.numberOfRecordsToolStripTextBox.Text = this.pageSize.ToString();

               requestNewData = true;
            }
         }

         // Returns true when the page number, the page size or both changed.
         return requestNewData;
      }

      /// <summary>
      /// Toggles the sort order, takes the sort column from the clicked grid column
      /// and reloads the logs.
      /// </summary>
      /// <param name="gridColumn"></param>
      private void ApplySortingOnLogs(GridColumn gridColumn)
      {
         // The focused row's expanded state is saved here and restored after the reload.
         bool rowExpandedState = grdviewEventLogs.GetRowExpanded(grdviewEventLogs.FocusedRowHandle);
         VGEventLogSortByColumnType sortType = VGEventLogSortByColumnType.Date;

         // Every header click flips the order, including a click that moves the sort to a
         // different column.
         if (this.sortOrder == VGSortOrderType.Ascending)
         {
            this.sortOrder = VGSortOrderType.Descending;
         }
         else
         {
            this.sortOrder = VGSortOrderType.Ascending;
         }

         // The column's FieldName must match a member name of the sort enum. If it does not,
         // sortBy keeps its previous column, but the order has still flipped.
         if (Enum.TryParse<VGEventLogSortByColumnType>(gridColumn.FieldName, out sortType))
         {
            this.sortBy = sortType;
         }

         RefreshList();

         grdviewEventLogs.SetRowExpanded(grdviewEventLogs.FocusedRowHandle, rowExpandedState);
      }

      /// <summary>
      /// Hit information from the latest MouseMove over the grid, read by the MouseDown handler.
      /// </summary>
      private GridHitInfo downHitInfo;
      #endregion

      #region properties
      /// <summary>
      /// If true: we use manually sortBy/SortOrder properties for sorting grid.
      /// if False: we use property sort of gridView.
      /// </summary>
      private Boolean EnableCustomSorting
      {
         get
         {
            return _enableCustomSorting;
         }
         set
         {
            _enableCustomSorting = value;
            // True makes the query's order final. Sorting is switched off on the view and on every
            // column, and any existing column sort is cleared.
            if (value == true)//no native sort
            {
               this.grdviewEventLogs.OptionsCustomization.AllowSort = false;
               this.colUserName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
               this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
               this.colTitle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
               this.colSeverity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
               this.colEventId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
               this.colMachineName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;

               colUserName.SortOrder = DevExpress.Data.ColumnSortOrder.None;
               colDate.SortOrder = DevExpress.Data.ColumnSortOrder.None;
               colTitle.SortOrder = DevExpress.Data.ColumnSortOrder.None;
               colSeverity.SortOrder = DevExpress.Data.ColumnSortOrder.None;
               colMachineName.SortOrder = DevExpress.Data.ColumnSortOrder.None;
               colEventId.SortOrder = DevExpress.Data.ColumnSortOrder.None;

               this.grdviewEventLogs.BeginSort();
               try
               {
                  this.grdviewEventLogs.SortInfo.Clear();
                  this.grdviewEventLogs.ClearSorting();
               }
               finally
               {
                  // EndSort is in a finally block so that the view leaves its sort update even if
                  // clearing throws.
                  this.grdviewEventLogs.EndSort();
               }
            }
            else
            {
               // False turns the grid's own header sorting back on for the view and all six
               // columns.
               this.grdviewEventLogs.OptionsCustomization.AllowSort = true;
               this.colDate.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
               this.colTitle.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
               this.colEventId.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
               this.colSeverity.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
               this.colMachineName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
               this.colUserName.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            }
         }
      }
      #endregion

      #region event handlers
      /// <summary>
      /// This method reacts to Grid Event Logs row focus changed events.
      /// </summary>
      /// <param name="sender">Grid control</param>
      /// <param name="e">EventArgs</param>
      private void grdviewEventLogs_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
      {
         try
         {
            using (new WaitCursor())
            {
               VGEventLog logCurrentRow = null;

               //When no row is selected
               if (e.FocusedRowHandle <= -1)
               {
                  this.txtMessage.Text = string.Empty;
               }

               //We are selecting row
               if (e.FocusedRowHandle > -1)
               {
                  // The grid's data source is a List<VGEventLog>, so each data row casts back to
                  // one entry.
                  logCurrentRow = (VGEventLog)this.grdviewEventLogs.GetRow(e.FocusedRowHandle);

                  if (logCurrentRow != null)
                     this.txtMessage.Text = logCurrentRow.Message;
                  else
                     this.txtMessage.Text = string.Empty;
               }
            } //Using 
         }
         catch (Exception exception)
         {
            (new UnhandledExceptionForm(exception, true)
            {
               MessageText = exception.Message
            }).ShowDialog();
         }
      }
      #endregion

      /// <summary>
      /// This method reacts to  MouseDown events.
      /// </summary>
      /// <param name="sender">Grid control</param>
      /// <param name="e">MouseEventArgs</param>
      private void grdviewEventLogs_MouseDown(object sender, MouseEventArgs e)
      {
         try
         {
            // With native sorting, the grid handles header clicks itself.
            if (!this.EnableCustomSorting)
            {
               return;
            }

            // Uses the hit information stored by the last MouseMove rather than the click
            // position, so it depends on MouseMove having fired over the same spot.
            if (e.Button == MouseButtons.Left && downHitInfo != null)
            {
               // A click on a column header or on a group column sorts the query by that column.
               if (downHitInfo.InColumn || downHitInfo.InGroupColumn)
               {
                  ApplySortingOnLogs(downHitInfo.Column);
               }
            }
         }
         catch (Exception exception)
         {
            (new UnhandledExceptionForm(exception, true)
            {
               MessageText = exception.Message
            }).ShowDialog();
         }
      }

      /// <summary>
      /// This method reacts to MouseMove events.
      /// </summary>
      /// <param name="sender">Grid control</param>
      /// <param name="e">MouseEventArgs</param>
      private void grdviewEventLogs_MouseMove(object sender, MouseEventArgs e)
      {
         DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
         downHitInfo = null;

         // Works out which part of the grid is under the pointer, such as a header, a row or empty
         // space.
         GridHitInfo hitInfo = view.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
         downHitInfo = hitInfo;
      }

      #region Others
      /// <summary>
      /// Release resources.
      /// </summary>
      /// <param name="disposing">disposing flag</param>
      protected override void Dispose(bool disposing)
      {
         // Only the designer's components container is disposed here; the base class then disposes
         // the form's controls.
         if (disposing && (components != null))
         {
            components.Dispose();
         }

         base.Dispose(disposing);
      }
      #endregion
   }
}
