/*
 * Defines the typed Categories table and its row class. The constructor builds the schema: the key
 * CategoryID plus two string columns. The table overrides let DataTable create CategoriesRow
 * objects, and each row property reads or writes one cell by column name through the dataset's
 * shared helpers. A row made by NewCategoriesRow joins the table only through AddCategoriesRow.
 */
using System;
using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public partial class NorthwindDataset
    {
        public class CategoriesDataTable : TypedTableBase<CategoriesRow>
        {
            public CategoriesDataTable()
            {
                TableName = "Categories";
                AddKey(this, "CategoryID");
                AddColumn(this, "CategoryName", typeof(string));
                AddColumn(this, "Description", typeof(string));
            }

            /// <summary>
            /// Counts Rows, which keeps rows marked Deleted until their changes are accepted.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public CategoriesRow this[int index]
            {
                get { return (CategoriesRow)Rows[index]; }
            }

            public CategoriesRow NewCategoriesRow()
            {
                return (CategoriesRow)NewRow();
            }

            public void AddCategoriesRow(CategoriesRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// DataTable calls this when it clones or copies the table, so the copy keeps the typed
            /// class and its schema.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new CategoriesDataTable();
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new CategoriesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(CategoriesRow);
            }
        }

        public class CategoriesRow : DataRow
        {
            internal CategoriesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int CategoryID { get { return GetValue<int>(this, "CategoryID"); } set { SetValue(this, "CategoryID", value); } }
            public string CategoryName { get { return GetString(this, "CategoryName"); } set { SetValue(this, "CategoryName", value); } }
            public string Description { get { return GetString(this, "Description"); } set { SetValue(this, "Description", value); } }
        }
    }
}
