/*
 * Defines the typed Customers table and its row class. Unlike the tables that call AddKey, this
 * one builds its key in place: CustomerID is a string column marked non-null and made the primary
 * key, so Rows.Add rejects a row whose CustomerID is null or already used. Ten string columns
 * follow it. Every row property goes through the dataset's GetString and SetValue helpers by
 * column name.
 */
using System;
using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public partial class NorthwindDataset
    {
        public class CustomersDataTable : TypedTableBase<CustomersRow>
        {
            public CustomersDataTable()
            {
                TableName = "Customers";
                DataColumn key = AddColumn(this, "CustomerID", typeof(string));
                key.AllowDBNull = false;
                // Setting PrimaryKey also adds a unique constraint on CustomerID; for example,
                // adding a second row with an existing CustomerID throws ConstraintException.
                PrimaryKey = new DataColumn[] { key };
                // These column names are also the XML element names in the data file, which is
                // read with IgnoreSchema, so renaming a column drops that field's stored values on
                // the next load.
                foreach (string name in new[] { "CompanyName", "ContactName", "ContactTitle", "Address", "City", "CustomerRegion", "PostalCode", "Country", "Phone", "Fax" })
                {
                    AddColumn(this, name, typeof(string));
                }
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public CustomersRow this[int index]
            {
                get { return (CustomersRow)Rows[index]; }
            }

            /// <summary>
            /// The row comes back detached with no CustomerID; set one before AddCustomersRow, or
            /// the add fails on the non-null key.
            /// </summary>
            public CustomersRow NewCustomersRow()
            {
                return (CustomersRow)NewRow();
            }

            public void AddCustomersRow(CustomersRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new CustomersDataTable();
            }

            /// <summary>
            /// NewRow calls this, which makes every row of the table a CustomersRow, so the casts
            /// in the indexer and in NewCustomersRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CustomersRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CustomersRow);
            }
        }

        public class CustomersRow : DataRow
        {
            internal CustomersRow(DataRowBuilder builder) : base(builder)
            {
            }

            public string CustomerID { get { return GetString(this, "CustomerID"); } set { SetValue(this, "CustomerID", value); } }
            public string CompanyName { get { return GetString(this, "CompanyName"); } set { SetValue(this, "CompanyName", value); } }
            public string ContactName { get { return GetString(this, "ContactName"); } set { SetValue(this, "ContactName", value); } }
            public string ContactTitle { get { return GetString(this, "ContactTitle"); } set { SetValue(this, "ContactTitle", value); } }
            public string Address { get { return GetString(this, "Address"); } set { SetValue(this, "Address", value); } }
            public string City { get { return GetString(this, "City"); } set { SetValue(this, "City", value); } }
            public string CustomerRegion { get { return GetString(this, "CustomerRegion"); } set { SetValue(this, "CustomerRegion", value); } }
            public string PostalCode { get { return GetString(this, "PostalCode"); } set { SetValue(this, "PostalCode", value); } }
            public string Country { get { return GetString(this, "Country"); } set { SetValue(this, "Country", value); } }
            public string Phone { get { return GetString(this, "Phone"); } set { SetValue(this, "Phone", value); } }
            public string Fax { get { return GetString(this, "Fax"); } set { SetValue(this, "Fax", value); } }
        }
    }
}
