/*
 * Wraps one row of the shared Orders table as a securable business object. Find looks the ID up
 * through SalesOrdersListBO.Find, and Load wraps the row it returns and hands the new object to
 * VGSecurityManager.SetSecurity. The properties read and write the row directly, so any change
 * lands in the shared dataset at once. Editing and deleting need both this order's own flag and
 * the list-wide right from SalesOrdersListBO, and GetDetails uses the edit right to open or lock a
 * filtered view of the order's detail lines.
 */
using System;
using System.Data;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    /// <summary>
    /// One sales order over its row of the shared dataset, with the rights of the current user on
    /// it (both start true; the security applied on load may restrict them).
    /// </summary>
    public class SalesOrderBO : VGISecurable
    {
        /// <summary>
        /// Every property dereferences this row, so it must be set before any member is used.
        /// </summary>
        private NorthwindDataset.OrdersRow m_row;
        private bool m_IsDeletable = true;
        private bool m_IsEditable = true;

        protected SalesOrderBO()
        {
        }

        protected static SalesOrderBO Load(NorthwindDataset.OrdersRow row)
        {
            if (row == null)
                throw new ArgumentNullException("row");

            SalesOrderBO order = new SalesOrderBO();
            // The row is set before SetSecurity runs, so a property read during that call finds
            // the order's values instead of throwing on a null row.
            order.m_row = row;
            VGSecurityManager.SetSecurity(order);
            return order;
        }

        /// <summary>Returns the order with this ID, or null when the list has none.</summary>
        public static SalesOrderBO Find(int orderID)
        {
            // Only rows shown by the list's default view are searched, so an order filtered out of
            // that view gives null even though it is in the table.
            NorthwindDataset.OrdersRow row = SalesOrdersListBO.Find(orderID);
            return row == null ? null : Load(row);
        }

        /// <summary>The detail lines of this order, in a view of their own.</summary>
        public DataView GetDetails()
        {
            // A new view on each call, so its filter and Allow flags leave the table's default
            // view and other callers' views alone; OrderID 10248 gives the filter "OrderID =
            // 10248".
            DataView details = new DataView(NorthwindData.GetNorthwindData().OrderDetails);
            details.RowFilter = "OrderID = " + OrderID.ToString();
            // Adding, editing and removing detail lines all follow IsEditable.
            details.AllowNew = IsEditable;
            details.AllowEdit = IsEditable;
            details.AllowDelete = IsEditable;
            return details;
        }

        public NorthwindDataset.OrdersRow Data
        {
            get { return m_row; }
        }

        public int OrderID { get { return m_row.OrderID; } }
        public string CustomerID { get { return m_row.CustomerID; } set { m_row.CustomerID = value; } }
        public int EmployeeID { get { return m_row.EmployeeID; } set { m_row.EmployeeID = value; } }
        public DateTime OrderDate { get { return m_row.OrderDate; } set { m_row.OrderDate = value; } }
        public DateTime RequiredDate { get { return m_row.RequiredDate; } set { m_row.RequiredDate = value; } }
        public DateTime ShippedDate { get { return m_row.ShippedDate; } set { m_row.ShippedDate = value; } }
        public int ShipVia { get { return m_row.ShipVia; } set { m_row.ShipVia = value; } }
        public decimal Freight { get { return m_row.Freight; } set { m_row.Freight = value; } }
        public string ShipName { get { return m_row.ShipName; } set { m_row.ShipName = value; } }
        public string ShipAddress { get { return m_row.ShipAddress; } set { m_row.ShipAddress = value; } }
        public string ShipCity { get { return m_row.ShipCity; } set { m_row.ShipCity = value; } }
        public string ShipRegion { get { return m_row.ShipRegion; } set { m_row.ShipRegion = value; } }
        public string ShipPostalCode { get { return m_row.ShipPostalCode; } set { m_row.ShipPostalCode = value; } }
        public string ShipCountry { get { return m_row.ShipCountry; } set { m_row.ShipCountry = value; } }
        /// <summary>
        /// These three are expression columns set up by the dataset, hence getters only; OrderTotal
        /// sums ItemTotal over the order's detail lines and is 0 when it has none.
        /// </summary>
        public decimal OrderTotal { get { return m_row.OrderTotal; } }
        public string CustomerName { get { return m_row.CustomerName; } }
        public string EmployeeName { get { return m_row.EmployeeName; } }

        public bool IsEditable
        {
            // True only when both this order and the current list allow it: with m_IsEditable true
            // and CanEditOrders false the result is false, and the setter changes only the order's
            // own flag.
            get { return m_IsEditable && SalesOrdersListBO.CanEditOrders; }
            set { m_IsEditable = value; }
        }

        public bool IsDeletable
        {
            get { return m_IsDeletable && SalesOrdersListBO.CanDeleteOrders; }
            set { m_IsDeletable = value; }
        }
    }
}
