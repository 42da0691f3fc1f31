/*
 * Defines the typed Products table and its row class. Its columns are the key ProductID, the name,
 * the supplier and category ids, the price and stock columns with defaults, and a Discontinued
 * flag. Row properties read and write columns by name through the dataset's helpers, and
 * CategoriesRow reaches the product's category through a dataset relation. OrderDetails rows point
 * back at products through their own ProductsRow.
 */
using System;
using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public partial class NorthwindDataset
    {
        public class ProductsDataTable : TypedTableBase<ProductsRow>
        {
            public ProductsDataTable()
            {
                TableName = "Products";
                AddKey(this, "ProductID");
                AddColumn(this, "ProductName", typeof(string));
                AddColumn(this, "SupplierID", typeof(int));
                // CategoryID is an int matching the Categories key, which lets the relation that
                // CategoriesRow uses pair the two.
                AddColumn(this, "CategoryID", typeof(int));
                AddColumn(this, "QuantityPerUnit", typeof(string));
                // With these defaults a new product starts at price 0, with no stock, none on
                // order, reorder level 0 and not discontinued. Of the columns added with
                // AddColumn, only ProductName, SupplierID, CategoryID and QuantityPerUnit start as
                // DBNull.
                AddColumn(this, "UnitPrice", typeof(decimal)).DefaultValue = 0m;
                AddColumn(this, "UnitsInStock", typeof(short)).DefaultValue = (short)0;
                AddColumn(this, "UnitsOnOrder", typeof(short)).DefaultValue = (short)0;
                AddColumn(this, "ReorderLevel", typeof(short)).DefaultValue = (short)0;
                // Save writes the flag with XmlConvert as true or false, which the IgnoreSchema
                // read accepts back into this bool column.
                AddColumn(this, "Discontinued", typeof(bool)).DefaultValue = false;
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public ProductsRow this[int index]
            {
                get { return (ProductsRow)Rows[index]; }
            }

            /// <summary>
            /// The row comes back detached; AddProductsRow puts it in the table as Added, and it is
            /// saved to the data file only after its changes are accepted.
            /// </summary>
            public ProductsRow NewProductsRow()
            {
                return (ProductsRow)NewRow();
            }

            public void AddProductsRow(ProductsRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new ProductsDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ProductsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ProductsRow);
            }
        }

        public class ProductsRow : DataRow
        {
            internal ProductsRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int ProductID { get { return GetValue<int>(this, "ProductID"); } set { SetValue(this, "ProductID", value); } }
            public string ProductName { get { return GetString(this, "ProductName"); } set { SetValue(this, "ProductName", value); } }
            public int SupplierID { get { return GetValue<int>(this, "SupplierID"); } set { SetValue(this, "SupplierID", value); } }
            public int CategoryID { get { return GetValue<int>(this, "CategoryID"); } set { SetValue(this, "CategoryID", value); } }
            public string QuantityPerUnit { get { return GetString(this, "QuantityPerUnit"); } set { SetValue(this, "QuantityPerUnit", value); } }
            public decimal UnitPrice { get { return GetValue<decimal>(this, "UnitPrice"); } set { SetValue(this, "UnitPrice", value); } }
            public short UnitsInStock { get { return GetValue<short>(this, "UnitsInStock"); } set { SetValue(this, "UnitsInStock", value); } }
            public short UnitsOnOrder { get { return GetValue<short>(this, "UnitsOnOrder"); } set { SetValue(this, "UnitsOnOrder", value); } }
            public short ReorderLevel { get { return GetValue<short>(this, "ReorderLevel"); } set { SetValue(this, "ReorderLevel", value); } }
            public bool Discontinued { get { return GetValue<bool>(this, "Discontinued"); } set { SetValue(this, "Discontinued", value); } }

            /// <summary>
            /// The getter looks up the relation by name through Table.DataSet on each call, and
            /// null means no category row has this CategoryID; setting copies that category's key
            /// into CategoryID.
            /// </summary>
            public CategoriesRow CategoriesRow
            {
                get { return (CategoriesRow)GetParentRow(Table.DataSet.Relations[RelationCategoriesProducts]); }
                set { SetParentRow(value, Table.DataSet.Relations[RelationCategoriesProducts]); }
            }
        }
    }
}
