/*
 * Defines the typed Orders table and its row class. Beside the key OrderID and the shipping and
 * date columns, it stores the name and total columns CustomerName, EmployeeName and OrderTotal.
 * Each row property reads or writes one column by name through the dataset's helpers. CustomersRow
 * and EmployeesRow walk the dataset's relations to the parent customer and employee. Orders are
 * the parents of OrderDetails lines, whose OrdersRow property looks back up to them.
 */
using System;
using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public partial class NorthwindDataset
    {
        public class OrdersDataTable : TypedTableBase<OrdersRow>
        {
            public OrdersDataTable()
            {
                TableName = "Orders";
                AddKey(this, "OrderID");
                // CustomerID is a string to match the Customers key, and EmployeeID is an int to
                // match the Employees key, so a relation between these tables can join on these
                // columns.
                AddColumn(this, "CustomerID", typeof(string));
                AddColumn(this, "EmployeeID", typeof(int));
                AddColumn(this, "OrderDate", typeof(DateTime));
                AddColumn(this, "RequiredDate", typeof(DateTime));
                // ShippedDate has no default, so it stays DBNull until set, and Save then writes
                // no element for it; all three date columns lose any fraction of a second when
                // saved.
                AddColumn(this, "ShippedDate", typeof(DateTime));
                AddColumn(this, "ShipVia", typeof(int));
                // Freight defaults to 0, so a new order has a number there; the other value
                // columns start as DBNull.
                AddColumn(this, "Freight", typeof(decimal)).DefaultValue = 0m;
                AddColumn(this, "ShipName", typeof(string));
                AddColumn(this, "ShipAddress", typeof(string));
                AddColumn(this, "ShipCity", typeof(string));
                AddColumn(this, "ShipRegion", typeof(string));
                AddColumn(this, "ShipPostalCode", typeof(string));
                AddColumn(this, "ShipCountry", typeof(string));
                // These three are ordinary stored columns with no Expression, so they are saved
                // and reloaded like the rest; this table does not recompute them from Customers,
                // Employees or OrderDetails.
                AddColumn(this, "CustomerName", typeof(string));
                AddColumn(this, "EmployeeName", typeof(string));
                AddColumn(this, "OrderTotal", typeof(decimal));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public OrdersRow this[int index]
            {
                get { return (OrdersRow)Rows[index]; }
            }

            public OrdersRow NewOrdersRow()
            {
                return (OrdersRow)NewRow();
            }

            /// <summary>
            /// Rows.Add only stages the order as Added, and NorthwindData.Save skips Added rows, so
            /// the order reaches the data file once AcceptChanges commits it, which also fires the
            /// save.
            /// </summary>
            public void AddOrdersRow(OrdersRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new OrdersDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrdersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OrdersRow);
            }
        }

        public class OrdersRow : DataRow
        {
            internal OrdersRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int OrderID { get { return GetValue<int>(this, "OrderID"); } set { SetValue(this, "OrderID", value); } }
            public string CustomerID { get { return GetString(this, "CustomerID"); } set { SetValue(this, "CustomerID", value); } }
            public int EmployeeID { get { return GetValue<int>(this, "EmployeeID"); } set { SetValue(this, "EmployeeID", value); } }
            public DateTime OrderDate { get { return GetValue<DateTime>(this, "OrderDate"); } set { SetValue(this, "OrderDate", value); } }
            public DateTime RequiredDate { get { return GetValue<DateTime>(this, "RequiredDate"); } set { SetValue(this, "RequiredDate", value); } }
            public DateTime ShippedDate { get { return GetValue<DateTime>(this, "ShippedDate"); } set { SetValue(this, "ShippedDate", value); } }
            public int ShipVia { get { return GetValue<int>(this, "ShipVia"); } set { SetValue(this, "ShipVia", value); } }
            public decimal Freight { get { return GetValue<decimal>(this, "Freight"); } set { SetValue(this, "Freight", value); } }
            public string ShipName { get { return GetString(this, "ShipName"); } set { SetValue(this, "ShipName", value); } }
            public string ShipAddress { get { return GetString(this, "ShipAddress"); } set { SetValue(this, "ShipAddress", value); } }
            public string ShipCity { get { return GetString(this, "ShipCity"); } set { SetValue(this, "ShipCity", value); } }
            public string ShipRegion { get { return GetString(this, "ShipRegion"); } set { SetValue(this, "ShipRegion", value); } }
            public string ShipPostalCode { get { return GetString(this, "ShipPostalCode"); } set { SetValue(this, "ShipPostalCode", value); } }
            public string ShipCountry { get { return GetString(this, "ShipCountry"); } set { SetValue(this, "ShipCountry", value); } }
            public string CustomerName { get { return GetString(this, "CustomerName"); } set { SetValue(this, "CustomerName", value); } }
            public string EmployeeName { get { return GetString(this, "EmployeeName"); } set { SetValue(this, "EmployeeName", value); } }
            public decimal OrderTotal { get { return GetValue<decimal>(this, "OrderTotal"); } set { SetValue(this, "OrderTotal", value); } }

            /// <summary>
            /// The getter looks up the relation by name through Table.DataSet each time, so it
            /// fails when the table is outside a dataset; the result is null when no customer has
            /// this CustomerID.
            /// </summary>
            public CustomersRow CustomersRow
            {
                get { return (CustomersRow)GetParentRow(Table.DataSet.Relations[RelationCustomersOrders]); }
                set { SetParentRow(value, Table.DataSet.Relations[RelationCustomersOrders]); }
            }

            /// <summary>
            /// Works like CustomersRow but joins on EmployeeID; setting it copies that employee's
            /// key into this order.
            /// </summary>
            public EmployeesRow EmployeesRow
            {
                get { return (EmployeesRow)GetParentRow(Table.DataSet.Relations[RelationEmployeesOrders]); }
                set { SetParentRow(value, Table.DataSet.Relations[RelationEmployeesOrders]); }
            }
        }
    }
}
