/*
 * Wraps one order row from the shared Northwind data as a securable business object. Instances
 * come from Load, Find or CreateObject, and each path binds m_row before handing the object to
 * VGSecurityManager.SetSecurity. The properties read and write that row directly, so edits land in
 * the shared Orders table. Update and Delete act on the row and write log entries carrying the
 * order id, customer and total. Edit and delete rights combine per-object flags with static flags
 * on SalesOrdersClass.
 */
using Microsoft.VisualBasic.CompilerServices;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;
using System;
using System.Collections.Specialized;
using System.Data;
using System.Diagnostics;

namespace Talmerex.VisualGuard.NorthwindSample
{
    /// <summary>
    /// The constructor is protected, so an instance always gets its row through Load or InitObject
    /// before any property is read.
    /// </summary>
    public class SalesOrderClass : VGISecurable
    {
        #region member variables

        /// <summary>
        /// Set by Load or InitObject; every property dereferences it, so a null here would throw
        /// NullReferenceException.
        /// </summary>
        private NorthwindDataset.OrdersRow m_row;

        // if true, this object can be deleted.
        private bool m_IsDeletable;

        // if true, this object can be edited.
        private bool m_IsEditable;

        private static bool m_CanCreateNewOrder = true;
        #endregion

        #region Constructors
        protected SalesOrderClass()
        {
            // the relevant permissions will be computed by the business object manager.
            m_IsDeletable = true;
            // Both flags start true, so IsEditable and IsDeletable follow the static
            // SalesOrdersClass flags unless something later sets them false.
            m_IsEditable = true;
        }

        protected static SalesOrderClass Load(DataTable table)
        {
            // A null or empty table yields null rather than an exception.
            if (table == null || table.Rows.Count == 0)
            {
                return null;
            }
            else
            {
                // Only the first row is used and any others are ignored; the cast throws
                // InvalidCastException if that row is not an OrdersRow.
                return Load((NorthwindDataset.OrdersRow)(object)table.Rows[0]);
            }
        }

        protected static SalesOrderClass Load(NorthwindDataset.OrdersRow row)
        {
            if (row == null)
            {
                // Unlike the table overload, a missing row is treated as an error here.
                throw new ArgumentNullException("row");
            }
            SalesOrderClass result = new SalesOrderClass()
            {
                m_row = row
            };
            // Runs only after m_row is assigned, so the object is complete when it is handed over.
            VGSecurityManager.SetSecurity(result);
            return result;
        }

        public void Update()
        {
            // Accepts changes on the same shared store that holds Orders and OrderDetails, so
            // pending edits to other rows are accepted as well, not just this order.
            NorthwindData.GetNorthwindData().AcceptChanges();

            StringDictionary parameters = new StringDictionary();
            // These keys fill the [p:Id], [p:Customer] and [p:Total] placeholders in the title and
            // message below.
            parameters.Add("Id", m_row.OrderID.ToString());
            parameters.Add("Customer", m_row.CustomerName);
            parameters.Add("Total", Conversions.ToString(m_row.OrderTotal));

            // 105 marks a modification; Delete uses 106 with the same message layout.
            int eventId = 105;
            string title = "Sales Order Modified: [p:Id]";
            string message = "Order ID:[tab][p:Id][newline]Customer:[tab][p:Customer][newline]Total:[tab][p:Total]";

            VGLogEntry entry = new VGLogEntry(eventId, title, message, TraceEventType.Information, parameters);
            VGLogger.Write(entry);
        }

        public static SalesOrderClass CreateObject(string custId, int empId)
        {
            SalesOrderClass obj = new SalesOrderClass();
            obj.InitObject(custId, empId);
            VGSecurityManager.SetSecurity(obj);
            return obj;
        }

        protected void InitObject(string custId, int empId)
        {
            // NewOrdersRow gives a detached row with the table's schema, so the fields are set
            // before it is added.
            NorthwindDataset.OrdersRow row = NorthwindData.GetNorthwindData().Orders.NewOrdersRow();
            row.CustomerID = custId;
            row.EmployeeID = empId;
            row.Freight = Decimal.Zero;
            // Each DateTime.Now call reads the clock separately, so the three dates can differ by
            // a few ticks.
            row.OrderDate = DateTime.Now;
            row.RequiredDate = DateTime.Now;
            row.ShippedDate = DateTime.Now;
            row.ShipVia = 0;
            // The row is added to the shared Orders table and assigned to m_row, so OrderID
            // and the other properties on the returned object read this row.
            NorthwindData.GetNorthwindData().Orders.AddOrdersRow(row);
            m_row = row;
        }

        public static SalesOrderClass Find(int orderID)
        {
            // Returns null when no order matches; a found row goes through Load so security is
            // applied to it.
            NorthwindDataset.OrdersRow row = SalesOrdersClass.Find(orderID);
            if (row == null)
                return null;
            else
                return Load(row);
        }
        #endregion

        #region Read-Write Properties

        /// <summary>
        /// Setters here and below write straight into the shared row, so every holder of that row
        /// sees the change at once.
        /// </summary>
        public string CustomerID
        {
            get
            {
                return m_row.CustomerID;
            }
            set
            {
                m_row.CustomerID = value;
            }
        }

        /// <summary>
        /// No setter; the value is whatever the row holds once InitObject has added it to the
        /// Orders table.
        /// </summary>
        public int OrderID
        {
            get
            {
                return m_row.OrderID;
            }
        }

        public int EmployeeID
        {
            get
            {
                return m_row.EmployeeID;
            }
            set
            {
                m_row.EmployeeID = value;
            }
        }

        public DateTime OrderDate
        {
            get
            {
                return m_row.OrderDate;
            }
            set
            {
                m_row.OrderDate = value;
            }
        }

        public DateTime RequiredDate
        {
            get
            {
                return m_row.RequiredDate;
            }
            set
            {
                m_row.RequiredDate = value;
            }
        }

        public DateTime ShippedDate
        {
            get
            {
                return m_row.ShippedDate;
            }
            set
            {
                m_row.ShippedDate = value;
            }
        }

        public int ShipVia
        {
            get
            {
                return m_row.ShipVia;
            }
            set
            {
                m_row.ShipVia = value;
            }
        }

        public decimal Freight
        {
            get
            {
                return m_row.Freight;
            }
            set
            {
                m_row.Freight = value;
            }
        }

        public string ShipName
        {
            get
            {
                return m_row.ShipName;
            }
            set
            {
                m_row.ShipName = value;
            }
        }

        public string ShipAddress
        {
            get
            {
                return m_row.ShipAddress;
            }
            set
            {
                m_row.ShipAddress = value;
            }
        }

        public string ShipCity
        {
            get
            {
                return m_row.ShipCity;
            }
            set
            {
                m_row.ShipCity = value;
            }
        }

        public string ShipRegion
        {
            get
            {
                return m_row.ShipRegion;
            }
            set
            {
                m_row.ShipRegion = value;
            }
        }

        public string ShipPostalCode
        {
            get
            {
                return m_row.ShipPostalCode;
            }
            set
            {
                m_row.ShipPostalCode = value;
            }
        }

        public string ShipCountry
        {
            get
            {
                return m_row.ShipCountry;
            }
            set
            {
                m_row.ShipCountry = value;
            }
        }

        public DataView DetailsData
        {
            get
            {
                // DefaultView is a single view per table, so the filter and Allow flags set here
                // replace those left by any earlier call for another order.
                DataView detailsView = NorthwindData.GetNorthwindData().OrderDetails.DefaultView;
                // CurrentRows hides deleted detail rows.
                detailsView.RowStateFilter = DataViewRowState.CurrentRows;
                detailsView.AllowNew = IsEditable;
                detailsView.AllowEdit = IsEditable;
                detailsView.AllowDelete = IsEditable;
                // this setting can help fill in a grid or any other databound control
                detailsView.RowFilter = "OrderID = " + OrderID.ToString();
                return detailsView;
            }
        }
        #endregion

        #region Read-only properties

        public decimal OrderTotal
        {
            get
            {
                return m_row.OrderTotal;
            }
        }

        public string EmployeeName
        {
            get
            {
                return m_row.EmployeeName;
            }
        }

        public string CustomerName
        {
            get
            {
                return m_row.CustomerName;
            }
        }

        /// <summary>
        /// Returns the same row the properties use, so changes made through it show up in this
        /// object.
        /// </summary>
        public NorthwindDataset.OrdersRow Data
        {
            get
            {
                return m_row;
            }
        }
        #endregion

        #region Editing Properties

        public bool IsEditable
        {
            get
            {
                // Both must hold: with m_IsEditable true but CanEditOrders false the result is
                // false, so setting true cannot widen the static rule.
                return m_IsEditable && SalesOrdersClass.CanEditOrders;
            }
            set
            {
                m_IsEditable = value;
            }
        }

        public bool IsDeletable
        {
            get
            {
                return m_IsDeletable && SalesOrdersClass.CanDeleteOrders;
            }
            set
            {
                m_IsDeletable = value;
            }
        }

        public void Delete()
        {
            // When not deletable the method returns quietly, with no exception and no log entry.
            if (this.IsDeletable)
            {
                StringDictionary parameters = new StringDictionary();
                parameters.Add("Id", m_row.OrderID.ToString());
                parameters.Add("Customer", m_row.CustomerName);
                parameters.Add("Total", Conversions.ToString(m_row.OrderTotal));

                int eventId = 106;
                string title = "Sales Order deleted: [p:Id]";
                string message = "Order ID:[tab][p:Id][newline]Customer:[tab][p:Customer][newline]Total:[tab][p:Total]";

                // The entry is built before the delete because a deleted row's current values can
                // no longer be read.
                VGLogEntry entry = new VGLogEntry(eventId, title, message, TraceEventType.Information, parameters);

                m_row.Delete();

                // Written after m_row.Delete, so a delete that throws leaves no log entry.
                VGLogger.Write(entry);
            }
        }
        /// <summary>
        /// Reads the static rule from SalesOrdersClass, so the answer is the same for every
        /// instance.
        /// </summary>
        public static bool CanCreateNewOrder
        {
            get
            {
                return SalesOrdersClass.CanCreateNewOrder;
            }
        }
        #endregion
    }
}
