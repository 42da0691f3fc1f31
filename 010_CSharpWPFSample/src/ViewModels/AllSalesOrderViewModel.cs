/*
 * Loads the sales-order list from a web service, filters it by the signed-in principal's country
 * permission, and gives the list window edit, delete and close commands over it.
 * InitializeSalesOrders must run first. It makes sure the service process is running through
 * StartServer, builds the client for the app's authentication mode, then fills SalesOrdersTable
 * and CanDeleteSalesOrder, retrying on any failure. The client field is shared state, and until it
 * is set LoadSalesOrders returns an empty table. The one instance is reached through Instance, and
 * each command's canExecute combines the current selection with a permission flag.
 */
using CSharpWPFSample.Common;
using CSharpWPFSample.RepositoryManagement;
using CSharpWPFSample.Views;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Permission;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Input;

namespace CSharpWPFSample.ViewModels
{
    public class AllSalesOrderViewModel : ViewModelBase
    {
        /// <summary>
        /// Created by InitializeSalesOrders according to the app's authentication mode; while it is
        /// null, LoadSalesOrders yields an empty table with no columns.
        /// </summary>
        private IMyWebServiceClient client = null;

        #region Commands
        ICommand editOrderCommand;

        ICommand deleteOrderCommand;

        ICommand closecommand = null;


        #endregion

        #region Constructor
        /// <summary>
        /// Private so that the view model is reached only through Instance.
        /// </summary>
        private AllSalesOrderViewModel()
        {
           
        }
        #endregion // Constructor

        public void InitializeSalesOrders()
        {
            // Counts failed attempts. Failures while it is 1, 2 or 3 are retried, so the body runs
            // at most four times and only the fourth failure shows its message. There is no pause
            // between attempts other than StartServer's start-up wait.
            int retryCount = 1;
            using (new WaitCursor())
            {
                while (true)
                {
                    try
                    {
                        // Any exception from here on, including one from StartServer's path
                        // handling, lands in the retry catch below and restarts the whole
                        // sequence, client creation included.
                        StartServer();
                        // If the mode matches neither branch, client keeps whatever value it
                        // already had.
                        if (((App)Application.Current).VGAuthentication == VGAuthenticationMode.UserName)
                        {
                            string uname = ((App)Application.Current).UserName;
                            string password = ((App)Application.Current).Password;
                            client = MyWebServiceFactory.GetUserNameWebService(uname, password);
                        }
                        else if (((App)Application.Current).VGAuthentication == VGAuthenticationMode.Windows)
                        {
                            client = MyWebServiceFactory.GetWindowsWebService();
                        }
                        SalesOrdersTable = LoadSalesOrders();
                        CanDeleteSalesOrder = client.CanDeleteSalesOrder();
                        break;
                    }
                    catch (Exception ex)
                    {
                        if ( retryCount <= 3)
                        {
                            retryCount++;
                            continue;
                        }
                        MessageBox.Show(ex.Message, "", MessageBoxButton.OK, MessageBoxImage.Hand);
                        break;
                    }
                }
            }
        }
        
        private void StartServer()
        {
            // The service is looked up by process name, so a running copy from any location counts
            // and no new one is started.
            Process[] processex = Process.GetProcessesByName("Sample.CSharpWebService");
            if (processex.Length == 0)
            {
                string basePath = Assembly.GetExecutingAssembly().Location;
                // The path is cut at the last "Samples\" segment of this assembly's location. For
                // example, ...\X\Samples\App\bin\App.exe gives the prefix ...\X\ and the target
                // ...\X\Samples\CSharpWebService\Sample.CSharpWebService.exe. If the segment is
                // absent, LastIndexOf returns -1 and Substring throws outside the try, where the
                // caller's retry loop catches it.
                int startIndex = basePath.LastIndexOf("Samples\\");
                string fixedBasePath = basePath.Substring(0, startIndex);
                string finalSVCLocation = Path.Combine(fixedBasePath, "Samples", "CSharpWebService", "Sample.CSharpWebService.exe");

                StringBuilder sbMessage = new StringBuilder();
                sbMessage.AppendLine("Path for opening the service - " + finalSVCLocation);
                try
                {
                    if (System.IO.File.Exists(finalSVCLocation))
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = finalSVCLocation;
                        p.Start();
                        // Blocks the calling thread for three seconds so the started service has
                        // time to come up before the caller creates a client and calls it.
                        System.Threading.Thread.Sleep(3000);
                    }
                    else
                    {
                        // A missing executable is only recorded in the trace; the caller's later
                        // service calls then fail and go through its retry.
                        sbMessage.AppendLine("Error Message - Path does not exist - path - " + finalSVCLocation);
                    }
                }
                catch (Exception ex)
                {
                    sbMessage.Append(Environment.NewLine);
                    sbMessage.AppendLine("Exception - while opening the service -" + ex.Message);
                }
                // The trace is written whenever no service process was found, whether the start
                // succeeded, was skipped or threw.
                TraceMessage(sbMessage.ToString());
            }

        }

        private void TraceMessage(string strMessage)
        {
            // The message is written, then a separator line, then the same message again, and the
            // block is appended to VGWPFTraceFile.txt relative to the current working directory;
            // File.AppendAllText creates the file when it is absent.
            StringBuilder sbTrace = new StringBuilder(strMessage);
            sbTrace.Append(Environment.NewLine);
            sbTrace.Append("======================================");
            sbTrace.Append(Environment.NewLine);
            sbTrace.Append(strMessage);
            File.AppendAllText("VGWPFTraceFile.txt", sbTrace.ToString());
        }

        /// <summary>
        /// Set by Close just before the list window is closed.
        /// </summary>
        public bool isClosing = false;
        
        #region Singleton
        private static AllSalesOrderViewModel instance;

        public static AllSalesOrderViewModel Instance
        {
            get
            {
                // Created lazily on first access, with no locking.
                if (instance == null)
                    instance = new AllSalesOrderViewModel();
                return instance;
            }
        }
        #endregion



        #region Table

        DataTable salesOrdersTable;
        public DataTable SalesOrdersTable
        {
            get
            {
                // Every read calls the service again through LoadSalesOrders and replaces the
                // cached field, so each binding read gets a fresh, refiltered table.
                salesOrdersTable = LoadSalesOrders();
                return salesOrdersTable;
            }
            set
            {
                salesOrdersTable = value;

                // OrderID becomes the primary key only when the table has no key yet and has that
                // column, so the column-less empty tables from LoadSalesOrders pass through
                // unchanged.
                if (!(salesOrdersTable.PrimaryKey.Count() > 0) && salesOrdersTable.Columns.Contains("OrderID"))
                {
                    salesOrdersTable.PrimaryKey = new DataColumn[] { salesOrdersTable.Columns["OrderID"] };
                }
                OnPropertyChanged("SalesOrdersTable");
            }
        }
        #endregion

        #region Selected order
        object selectedOrder;
        /// <summary>
        /// Holds whatever the grid binds; DeleteOrder reads it as a DataRowView with an OrderID
        /// column, and EditOrder hands it unchanged to OrderViewModel.
        /// </summary>
        public object SelectedOrder
        {
            get
            {
                return selectedOrder;
            }
            set
            {
                selectedOrder = value;
                OnPropertyChanged("SelectedOrder");
            }
        }
        #endregion



        #region EditOrder Form
        OrderView frmEditSalesOrder;
        public OrderView FrmEditSalesOrder
        {
            get
            {
                return frmEditSalesOrder;
            }
            private set
            {
                frmEditSalesOrder = value;
            }
        }


        #endregion

        #region Permissions
        public bool CanEditSalesOrder { get; set; }
        public bool CanDeleteSalesOrder { get; set; }
        /// <summary>
        /// Countries whose orders may be listed; LoadSalesOrders overwrites it with the single
        /// Country attribute when the filter permission is granted.
        /// </summary>
        public string[] RecordsToFilterForCountries { get; set; }
        /// <summary>
        /// When true, LoadSalesOrders returns the service table unfiltered.
        /// </summary>
        public bool AllowedToReadAllSalesOrders { get; set; }

        #endregion

        #region Commands
        public ICommand EditOrderCommand
        {
            get
            {
                if (editOrderCommand == null)
                {
                    // Built once; its canExecute needs both a selected order and the edit
                    // permission flag.
                    editOrderCommand = new RelayCommand(p => EditOrder(), p => IsOrderSelected() && this.CanEditSalesOrder);
                }
                return editOrderCommand;
            }
        }

        public ICommand DeleteOrderCommand
        {
            get
            {
                if (deleteOrderCommand == null)
                {
                    deleteOrderCommand = new RelayCommand(p => DeleteOrder(), p => IsOrderSelected() && this.CanDeleteSalesOrder);
                }
                return deleteOrderCommand;
            }
        }


        public ICommand CloseCommand
        {
            get
            {
                if (closecommand == null)
                {
                    closecommand = new RelayCommand(p => Close());
                }
                return closecommand;
            }
        }

        void Close()
        {
            isClosing = true;
            // The window is owned by MainWindowViewModel; this view model only closes it.
            MainWindowViewModel.Instance.FrmSalesOrderList.Close();

        }
        #endregion

        #region Methods
        DataTable LoadSalesOrders()
        {
            try
            {
                if (client != null)
                {
                    // Only the first table of the returned DataSet is used.
                    DataTable orderTable = client.GetSalesOrderList().Tables[0];

                    if (AllowedToReadAllSalesOrders)
                        return orderTable;

                    StringBuilder sbFilterCriteria = new StringBuilder();
                    Guid filterPermissionId = new Guid("813385ba-3ece-4ce3-b348-070c02e9e9e8");
                    // The permission id is fixed. When it is granted, its Country attribute
                    // replaces any countries set earlier, leaving exactly one.
                    if (VGSecurityManager.Principal.HasPermission(filterPermissionId))
                    {
                        VGIPermission authorizedPermission = VGSecurityManager.Principal.GetPermission(filterPermissionId);
                        VGIPermissionAttribute authorizedAttribut = authorizedPermission.Attributes.GetAttributeByName("Country");

                        RecordsToFilterForCountries = new string[] { Convert.ToString(authorizedAttribut.Value) };

                    }
                    if (RecordsToFilterForCountries != null && RecordsToFilterForCountries.Length > 0)
                    {
                        for (int counter = 0; counter < RecordsToFilterForCountries.Length; counter++)
                        {
                            sbFilterCriteria.Append("ShipCountry=");
                            sbFilterCriteria.Append("'");
                            // Builds a DataTable.Select expression such as ShipCountry='France' or
                            // ShipCountry='Spain'. Quotes inside a name are doubled, so O'Neil
                            // becomes 'O''Neil', and a null entry becomes ''.
                            sbFilterCriteria.Append((RecordsToFilterForCountries[counter] ?? string.Empty).Replace("'", "''"));
                            sbFilterCriteria.Append("'");
                            if (counter != (RecordsToFilterForCountries.Length - 1))
                                sbFilterCriteria.Append(" or ");
                        }
                        DataRow[] filteredRows = orderTable.Select(sbFilterCriteria.ToString());
                        // CopyToDataTable throws on an empty row array, so when nothing matches,
                        // Clone is returned instead: the same columns with no rows.
                        if (filteredRows.Length == 0)
                            return orderTable.Clone();
                        return filteredRows.CopyToDataTable();
                    }
                    else
                        return new DataTable();
                }
                // Without a client the result is an empty table with no columns.
                return new DataTable();

            }
            catch (Exception ex)
            {
                // Errors are shown in a message box and null is returned, so callers get null
                // rather than an exception.
                MessageBox.Show(ex.Message);
                return null;
            }            
        }
        void DeleteOrder()
        {
            // Nothing is touched unless the user confirms.
            MessageBoxResult result = MessageBox.Show("Are you sure want to delete?", "Delete Order", MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (result == MessageBoxResult.Yes)
            {
                if (this.SelectedOrder != null)
                {
                    using (new WaitCursor())
                    {
                        // The row is found and removed in the cached table last returned by
                        // SalesOrdersTable. The removal is local only and is never
                        // sent to the service.
                        DataTable table = salesOrdersTable;
                        // Rows are matched by OrderID converted to int on both sides, not by
                        // reference. Each read of SalesOrdersTable builds a new table, so the
                        // selected DataRowView need not belong to the cached one.
                        int orderId = Convert.ToInt32(((DataRowView)SelectedOrder)["OrderID"]);
                        DataRow row = table == null ? null : table.Rows.Cast<DataRow>().FirstOrDefault(r => Convert.ToInt32(r["OrderID"]) == orderId);
                        if (row != null)
                        {
                            table.Rows.Remove(row);
                        }
                    }
                }

            }
        }
        void EditOrder()
        {
            using (new WaitCursor())
            {
                // The wait cursor covers only building the view model and window; ShowDialog runs
                // after it and blocks until the dialog closes.
                OrderViewModel orderViewmodel = new OrderViewModel(SelectedOrder);
                FrmEditSalesOrder = new OrderView(orderViewmodel);
            }
            FrmEditSalesOrder.ShowDialog();
        }
        private bool IsOrderSelected()
        {
            return SelectedOrder != null;
        }
        #endregion
    }
}
