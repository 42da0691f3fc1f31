/*
 * Shows a grid of sales orders fetched from a web service and drives buttons that open, create or
 * delete an order. On Load, an entry is logged and `LoadMainListView` runs. That method starts the
 * local service process if needed and retries the proxy until a permission call succeeds. It then
 * binds the returned table to the grid through `salesOrdersBindingSource` and sets the button
 * states from the service's permissions. The Detail and New handlers read the grid's current row,
 * which is a `DataRowView` only once that table has replaced the designer data source.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Data;
using System.Diagnostics;
using System.Threading;
using Microsoft.VisualBasic.CompilerServices;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Sample.Common.WebService;
using MyWebServiceFactory = Talmerex.VisualGuard.NorthwindSample.Common.Data.MyWebServiceFactory;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;

namespace Talmerex.VisualGuard.NorthwindSample
{
    public class SalesOrdersList : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.TabControl TabControl1;
        internal System.Windows.Forms.TabPage TabPage1;
        internal System.Windows.Forms.ImageList ImageList1;
        internal System.Windows.Forms.Label lblTotal;
        internal System.Windows.Forms.DataGridTableStyle DataGridTableStyle;
        internal VGDataGrid dgList;
        internal System.Windows.Forms.Button cmdDelete;
        internal System.Windows.Forms.Button cmdDetail;
        internal System.Windows.Forms.DataGridTextBoxColumn CustomerNameDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn OrderIDDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn EmployeeNameDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn OrderDateDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn OrderTotalDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn ShippedDateDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn RequiredDateDataGridTextBoxColumn;
        /// <summary>
        /// Replaced in `LoadMainListView` by the result of `NorthwindData.GetNorthwindData()`, so
        /// the instance built in `InitializeComponent` is only used until the list loads.
        /// </summary>
        internal NorthwindDataset dsNorthwind;
        internal System.Windows.Forms.Button cmdNew;
        internal System.Windows.Forms.DataGridTextBoxColumn shipCountryDataGridTextBoxColumn1;
        internal System.Windows.Forms.DataGridTextBoxColumn shipPostalCodeDataGridTextBoxColumn2;
        internal System.Windows.Forms.DataGridTextBoxColumn shipRegionDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn shipCityDataGridTextBoxColumn;
        internal System.Windows.Forms.DataGridTextBoxColumn freightDataGridTextBoxColumn;
        /// <summary>
        /// The designer points this at `typeof(SalesOrderBO)`, but `LoadMainListView` swaps in a
        /// `DataTable`. The `DataRowView` casts in the click handlers depend on that swap having
        /// happened.
        /// </summary>
        internal System.Windows.Forms.BindingSource salesOrdersBindingSource;
        internal System.Windows.Forms.DataGridTextBoxColumn shipViaDataGridTextBoxColumn;

        public SalesOrdersList()
        {
            Load += OrdersList_Load;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SalesOrdersList));
            this.TabControl1 = new System.Windows.Forms.TabControl();
            this.TabPage1 = new System.Windows.Forms.TabPage();
            this.cmdNew = new System.Windows.Forms.Button();
            this.dgList = new VGDataGrid();
            this.DataGridTableStyle = new System.Windows.Forms.DataGridTableStyle();
            this.OrderIDDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.CustomerNameDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.EmployeeNameDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.OrderTotalDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.OrderDateDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.ShippedDateDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.RequiredDateDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.shipCountryDataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.shipPostalCodeDataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.shipRegionDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.shipCityDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.freightDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.shipViaDataGridTextBoxColumn = new System.Windows.Forms.DataGridTextBoxColumn();
            this.cmdDetail = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.salesOrdersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsNorthwind = new NorthwindDataset();
            this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TabControl1.SuspendLayout();
            this.TabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.salesOrdersBindingSource).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dsNorthwind).BeginInit();
            this.SuspendLayout();
            //
            // TabControl1
            //
            this.TabControl1.Controls.Add(this.TabPage1);
            resources.ApplyResources(this.TabControl1, "TabControl1");
            this.TabControl1.Name = "TabControl1";
            this.TabControl1.SelectedIndex = 0;
            //
            // TabPage1
            //
            this.TabPage1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.TabPage1.Controls.Add(this.cmdNew);
            this.TabPage1.Controls.Add(this.dgList);
            this.TabPage1.Controls.Add(this.cmdDetail);
            this.TabPage1.Controls.Add(this.lblTotal);
            this.TabPage1.Controls.Add(this.cmdDelete);
            resources.ApplyResources(this.TabPage1, "TabPage1");
            this.TabPage1.Name = "TabPage1";
            //
            // cmdNew
            //
            resources.ApplyResources(this.cmdNew, "cmdNew");
            this.cmdNew.BackColor = System.Drawing.SystemColors.Control;
            this.cmdNew.Name = "cmdNew";
            this.cmdNew.UseVisualStyleBackColor = false;
            this.cmdNew.Click += new EventHandler(this.cmdNew_Click);
            //
            // dgList
            //
            this.dgList.AllowNavigation = false;
            this.dgList.AlternatingBackColor = System.Drawing.Color.Lavender;
            resources.ApplyResources(this.dgList, "dgList");
            this.dgList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgList.BackgroundColor = System.Drawing.Color.LightGray;
            this.dgList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgList.CaptionBackColor = System.Drawing.Color.LightSteelBlue;
            this.dgList.CaptionForeColor = System.Drawing.Color.MidnightBlue;
            this.dgList.CaptionVisible = false;
            this.dgList.DataMember = "";
            this.dgList.DataSource = this.salesOrdersBindingSource;
            this.dgList.FlatMode = true;
            this.dgList.ForeColor = System.Drawing.Color.MidnightBlue;
            this.dgList.GridLineColor = System.Drawing.Color.Gainsboro;
            this.dgList.GridLineStyle = System.Windows.Forms.DataGridLineStyle.None;
            this.dgList.HeaderBackColor = System.Drawing.Color.MidnightBlue;
            this.dgList.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgList.HeaderForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgList.LinkColor = System.Drawing.Color.Teal;
            this.dgList.Name = "dgList";
            this.dgList.ParentRowsBackColor = System.Drawing.Color.Gainsboro;
            this.dgList.ParentRowsForeColor = System.Drawing.Color.MidnightBlue;
            this.dgList.ReadOnly = true;
            this.dgList.SelectionBackColor = System.Drawing.Color.CadetBlue;
            this.dgList.SelectionForeColor = System.Drawing.Color.WhiteSmoke;
            this.dgList.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] { this.DataGridTableStyle });
            this.dgList.DoubleClick += new EventHandler(this.dgList_DoubleClick);
            this.dgList.CurrentCellChanged += new EventHandler(this.dgList_CurrentCellChanged);
            //
            // DataGridTableStyle
            //
            this.DataGridTableStyle.DataGrid = this.dgList;
            this.DataGridTableStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                this.OrderIDDataGridTextBoxColumn,
                this.CustomerNameDataGridTextBoxColumn,
                this.EmployeeNameDataGridTextBoxColumn,
                this.OrderTotalDataGridTextBoxColumn,
                this.OrderDateDataGridTextBoxColumn,
                this.ShippedDateDataGridTextBoxColumn,
                this.RequiredDateDataGridTextBoxColumn,
                this.shipCountryDataGridTextBoxColumn1,
                this.shipPostalCodeDataGridTextBoxColumn2,
                this.shipRegionDataGridTextBoxColumn,
                this.shipCityDataGridTextBoxColumn,
                this.freightDataGridTextBoxColumn,
                this.shipViaDataGridTextBoxColumn });
            this.DataGridTableStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            //
            // OrderIDDataGridTextBoxColumn
            //
            resources.ApplyResources(this.OrderIDDataGridTextBoxColumn, "OrderIDDataGridTextBoxColumn");
            this.OrderIDDataGridTextBoxColumn.Format = "";
            this.OrderIDDataGridTextBoxColumn.FormatInfo = null;
            //
            // CustomerNameDataGridTextBoxColumn
            //
            this.CustomerNameDataGridTextBoxColumn.Format = "";
            this.CustomerNameDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.CustomerNameDataGridTextBoxColumn, "CustomerNameDataGridTextBoxColumn");
            //
            // EmployeeNameDataGridTextBoxColumn
            //
            this.EmployeeNameDataGridTextBoxColumn.Format = "";
            this.EmployeeNameDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.EmployeeNameDataGridTextBoxColumn, "EmployeeNameDataGridTextBoxColumn");
            //
            // OrderTotalDataGridTextBoxColumn
            //
            resources.ApplyResources(this.OrderTotalDataGridTextBoxColumn, "OrderTotalDataGridTextBoxColumn");
            this.OrderTotalDataGridTextBoxColumn.Format = "";
            this.OrderTotalDataGridTextBoxColumn.FormatInfo = null;
            //
            // OrderDateDataGridTextBoxColumn
            //
            this.OrderDateDataGridTextBoxColumn.Format = "";
            this.OrderDateDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.OrderDateDataGridTextBoxColumn, "OrderDateDataGridTextBoxColumn");
            //
            // ShippedDateDataGridTextBoxColumn
            //
            this.ShippedDateDataGridTextBoxColumn.Format = "";
            this.ShippedDateDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.ShippedDateDataGridTextBoxColumn, "ShippedDateDataGridTextBoxColumn");
            //
            // RequiredDateDataGridTextBoxColumn
            //
            this.RequiredDateDataGridTextBoxColumn.Format = "";
            this.RequiredDateDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.RequiredDateDataGridTextBoxColumn, "RequiredDateDataGridTextBoxColumn");
            //
            // shipCountryDataGridTextBoxColumn1
            //
            this.shipCountryDataGridTextBoxColumn1.Format = "";
            this.shipCountryDataGridTextBoxColumn1.FormatInfo = null;
            resources.ApplyResources(this.shipCountryDataGridTextBoxColumn1, "shipCountryDataGridTextBoxColumn1");
            //
            // shipPostalCodeDataGridTextBoxColumn2
            //
            this.shipPostalCodeDataGridTextBoxColumn2.Format = "";
            this.shipPostalCodeDataGridTextBoxColumn2.FormatInfo = null;
            resources.ApplyResources(this.shipPostalCodeDataGridTextBoxColumn2, "shipPostalCodeDataGridTextBoxColumn2");
            //
            // shipRegionDataGridTextBoxColumn
            //
            this.shipRegionDataGridTextBoxColumn.Format = "";
            this.shipRegionDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.shipRegionDataGridTextBoxColumn, "shipRegionDataGridTextBoxColumn");
            //
            // shipCityDataGridTextBoxColumn
            //
            this.shipCityDataGridTextBoxColumn.Format = "";
            this.shipCityDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.shipCityDataGridTextBoxColumn, "shipCityDataGridTextBoxColumn");
            //
            // freightDataGridTextBoxColumn
            //
            this.freightDataGridTextBoxColumn.Format = "";
            this.freightDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.freightDataGridTextBoxColumn, "freightDataGridTextBoxColumn");
            //
            // shipViaDataGridTextBoxColumn
            //
            this.shipViaDataGridTextBoxColumn.Format = "";
            this.shipViaDataGridTextBoxColumn.FormatInfo = null;
            resources.ApplyResources(this.shipViaDataGridTextBoxColumn, "shipViaDataGridTextBoxColumn");
            //
            // cmdDetail
            //
            resources.ApplyResources(this.cmdDetail, "cmdDetail");
            this.cmdDetail.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDetail.Name = "cmdDetail";
            this.cmdDetail.UseVisualStyleBackColor = false;
            this.cmdDetail.Click += new EventHandler(this.cmdDetail_Click);
            //
            // lblTotal
            //
            resources.ApplyResources(this.lblTotal, "lblTotal");
            this.lblTotal.Name = "lblTotal";
            //
            // cmdDelete
            //
            resources.ApplyResources(this.cmdDelete, "cmdDelete");
            this.cmdDelete.BackColor = System.Drawing.SystemColors.Control;
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.UseVisualStyleBackColor = false;
            this.cmdDelete.Click += new EventHandler(this.cmdDelete_Click);
            //
            // salesOrdersBindingSource
            //
            this.salesOrdersBindingSource.AllowNew = true;
            this.salesOrdersBindingSource.DataSource = typeof(SalesOrderBO);
            //
            // dsNorthwind
            //
            this.dsNorthwind.DataSetName = "Northwind";
            this.dsNorthwind.Locale = new System.Globalization.CultureInfo("");
            this.dsNorthwind.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            //
            // ImageList1
            //
            this.ImageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.ImageList1, "ImageList1");
            this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
            //
            // SalesOrdersList
            //
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TabControl1);
            this.MaximizeBox = false;
            this.Name = "SalesOrdersList";
            this.TabControl1.ResumeLayout(false);
            this.TabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.salesOrdersBindingSource).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dsNorthwind).EndInit();
            this.ResumeLayout(false);
        }

        private void OrdersList_Load(object sender, EventArgs e)
        {
            // Logged before the load attempt, so the view is recorded even when loading fails.
            VGLogger.Write(new VGLogEntry(107, @"Viewing Sales Order List", @"Viewing Sales Order List [newline] Username: [tab][userid][newline] "));
            try
            {
                LoadMainListView();
            }
            catch (Exception ex)
            {
                // `LoadMainListView` catches every `Exception` itself, so only something thrown
                // from its own catch or finally blocks reaches this handler.
                Main_Module.UIErrorMessage(this, ex, @"Do not have Dotnet Framework 3.0 or more");
            }

            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        private void cmdDelete_Click(object sender, EventArgs e)
        {
            // `CurrencyManager.Current` throws when the list is empty, hence the early return.
            if (dgList.BindingContext[dgList.DataSource, dgList.DataMember].Count == 0)
                return;
            ((DataRowView)dgList.BindingContext[dgList.DataSource, dgList.DataMember].Current).Row.Delete();
        }

        // Start the web service if it is not running
        public void WebserviceServer()
        {
            // Any running process with this name counts as the service, and then nothing is
            // started.
            if (Process.GetProcessesByName(@"Sample.CSharpWebService").Length == 0)
            {
                string exeFullPath = Assembly.GetExecutingAssembly().Location;
                int index = exeFullPath.LastIndexOf(@"Samples\");
                if (index < 0)
                    return;
                // The prefix is taken up to the last `Samples\`. For example,
                // `C:\X\Samples\App\bin\a.exe` gives `C:\X\`, which resolves to
                // `C:\X\Samples\CSharpWebService\Sample.CSharpWebService.exe`.
                var cref = exeFullPath.Substring(0, index);
                string filePath = Path.Combine(cref, @"Samples", @"CSharpWebService", @"Sample.CSharpWebService.exe");
                if (File.Exists(filePath))
                {
                    Process.Start(filePath);
                    // Gives the new process time to start listening before the first proxy call;
                    // the retry loop in `LoadMainListView` covers any slower start.
                    System.Threading.Thread.Sleep(3000);
                }
            }
        }

        public void LoadMainListView()
        {
            MyWebServiceClient wsProxy = null;
            try
            {
                Exception exception = null;
                WebserviceServer();

                int count = 0;
                while (true)
                {
                    // Any mode other than Windows authentication builds a proxy from the
                    // principal's name and the stored password.
                    if (AppStartup.VGAuthentication != VGAuthenticationMode.Windows)
                    {
                        string userName = VGSecurityManager.Principal.Identity.Name;
                        string password = AppStartup.Password;
                        wsProxy = (MyWebServiceClient)MyWebServiceFactory.GetUserNameWebService(userName, password);
                    }
                    else
                        wsProxy = (MyWebServiceClient)MyWebServiceFactory.GetWindowsWebService();

                    try
                    {
                        // This permission call also serves as the connectivity probe: the first
                        // success leaves the loop.
                        cmdDelete.Enabled = wsProxy.CanDeleteSalesOrder();
                        break;
                    }
                    catch (Exception ex)
                    {
                        // The first failure is kept and rethrown, not the last. With `count`
                        // checked after incrementing, the 21st failure throws, after about 20
                        // one-second waits.
                        if (exception is null)
                            exception = ex;
                        count += 1;
                        if (count > 20)
                            throw exception;
                        Thread.Sleep(1000);
                    }
                }

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                dsNorthwind = NorthwindData.GetNorthwindData();

                // Takes the first table of the returned `DataSet`. Binding it makes every grid row
                // a `DataRowView`.
                var dt = wsProxy.GetSalesOrderList().Tables[0];
                salesOrdersBindingSource.DataSource = dt;

                cmdNew.Enabled = wsProxy.CanCreateNewSalesOrder();

                // With 0 rows, Detail is disabled and the label reads "0 records".
                cmdDetail.Enabled = dt.Rows.Count > 0;
                lblTotal.Text = $"{dt.Rows.Count} records";
            }

            catch (Exception ex)
            {
                Main_Module.UIErrorMessage(this, ex, @"OrdersList_Load");
            }

            finally
            {
                // The null-conditional covers a failure before any proxy was assigned; the cursor
                // reset undoes the wait cursor set above.
                wsProxy?.CloseOrAbort();
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        
        private void cmdDetail_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads `OrderID` from the current grid row and converts it with the VB
                // `Conversions.ToInteger`. A `null` lookup result just returns, while an empty
                // grid makes `Current` throw into the catch below.
                var q = SalesOrderClass.Find(Conversions.ToInteger(((DataRowView)dgList.BindingContext[dgList.DataSource, dgList.DataMember].Current).Row[@"OrderID"]));
                if (q is null)
                {
                    return;
                }

                {
                    var withBlock = new SalesOrder();
                    withBlock.Order = q;
                    // Opens modally with this form as owner, so the list waits until the dialog
                    // closes.
                    withBlock.ShowDialog(this);
                }
            }

            catch (Exception ex)
            {
                Main_Module.UIErrorMessage(this, ex, @"Plz select one orders");
            }
        }

        private void dgList_DoubleClick(object sender, EventArgs e)
        {
            // Passes `null` event args because `cmdDetail_Click` never reads them.
            cmdDetail_Click(this, null);
        }

        private void cmdNew_Click(object sender, EventArgs e)
        {
            try
            {
                var F = new SalesOrder();
                // The new order copies the customer and employee of the currently selected order,
                // so New needs a selected row and fails into the catch when the list is empty.
                var So_Source = SalesOrderClass.Find(Conversions.ToInteger(((DataRowView)dgList.BindingContext[dgList.DataSource, dgList.DataMember].Current).Row[@"OrderID"]));

                F.Order = SalesOrderClass.CreateObject(So_Source.CustomerID, So_Source.EmployeeID);
                F.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Main_Module.UIErrorMessage(this, ex, @"Error");
            }
        }

        private void dgList_CurrentCellChanged(object sender, EventArgs e)
        {
            ChangeDeleteState();
        }

        private void ChangeDeleteState()
        {
            // This only ever turns Delete off, when the permission is missing or the list is
            // empty. It is turned on only by the permission check in `LoadMainListView`.
            if (!SalesOrdersClass.CanDeleteOrders || SalesOrdersClass.GetList().Count == 0)
            {
                cmdDelete.Enabled = false;
            }
        }
    }
}
