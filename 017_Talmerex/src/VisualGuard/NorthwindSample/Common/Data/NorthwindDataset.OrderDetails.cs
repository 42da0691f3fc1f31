/*
 * Defines the typed OrderDetails table and its row class. The table has no key of its own. Each
 * line links to an order and a product through OrderID and ProductID, and the row exposes those
 * parents through the dataset's relations. UnitPrice, Quantity and Discount get defaults, so a new
 * line starts as one unit at no price and no discount.
 */
using System;
using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public partial class NorthwindDataset
    {
        public class OrderDetailsDataTable : TypedTableBase<OrderDetailsRow>
        {
            public OrderDetailsDataTable()
            {
                TableName = "OrderDetails";
                AddColumn(this, "OrderID", typeof(int));
                AddColumn(this, "ProductID", typeof(int));
                // NewRow fills each cell from its DefaultValue; for example, a fresh line has
                // UnitPrice 0, Quantity 1 and Discount 0 until these are set.
                AddColumn(this, "UnitPrice", typeof(decimal)).DefaultValue = 0m;
                AddColumn(this, "Quantity", typeof(short)).DefaultValue = (short)1;
                AddColumn(this, "Discount", typeof(float)).DefaultValue = 0f;
                AddColumn(this, "ProductName", typeof(string));
                // ItemTotal is a stored column with no Expression here, so Save writes whatever
                // value a row holds; a column given an Expression would be left out of the file.
                AddColumn(this, "ItemTotal", typeof(decimal));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public OrderDetailsRow this[int index]
            {
                get { return (OrderDetailsRow)Rows[index]; }
            }

            public OrderDetailsRow NewOrderDetailsRow()
            {
                return (OrderDetailsRow)NewRow();
            }

            public void AddOrderDetailsRow(OrderDetailsRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new OrderDetailsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new OrderDetailsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(OrderDetailsRow);
            }
        }

        public class OrderDetailsRow : DataRow
        {
            internal OrderDetailsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int OrderID { get { return GetValue<int>(this, "OrderID"); } set { SetValue(this, "OrderID", value); } }
            public int ProductID { get { return GetValue<int>(this, "ProductID"); } set { SetValue(this, "ProductID", value); } }
            public decimal UnitPrice { get { return GetValue<decimal>(this, "UnitPrice"); } set { SetValue(this, "UnitPrice", value); } }
            public short Quantity { get { return GetValue<short>(this, "Quantity"); } set { SetValue(this, "Quantity", value); } }
            public float Discount { get { return GetValue<float>(this, "Discount"); } set { SetValue(this, "Discount", value); } }
            public string ProductName { get { return GetString(this, "ProductName"); } set { SetValue(this, "ProductName", value); } }
            public decimal ItemTotal { get { return GetValue<decimal>(this, "ItemTotal"); } set { SetValue(this, "ItemTotal", value); } }

            /// <summary>
            /// The getter looks up the relation by name through Table.DataSet on every call, so the
            /// table must belong to a dataset that defines it; GetParentRow returns null when no
            /// order matches this OrderID.
            /// </summary>
            public OrdersRow OrdersRow
            {
                get { return (OrdersRow)GetParentRow(Table.DataSet.Relations[RelationOrdersOrderDetails]); }
                // Setting copies the parent order's key into this row's linking column rather than
                // storing a reference.
                set { SetParentRow(value, Table.DataSet.Relations[RelationOrdersOrderDetails]); }
            }

            public ProductsRow ProductsRow
            {
                get { return (ProductsRow)GetParentRow(Table.DataSet.Relations[RelationProductsOrderDetails]); }
                set { SetParentRow(value, Table.DataSet.Relations[RelationProductsOrderDetails]); }
            }
        }
    }
}
