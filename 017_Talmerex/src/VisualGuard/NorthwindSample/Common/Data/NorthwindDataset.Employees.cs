/*
 * Defines the typed Employees table and its row class. The constructor lays out the key EmployeeID
 * and seventeen more columns of string, date, int and decimal type. The overrides make DataTable
 * build EmployeesRow objects, and each row property maps to one column by name through the
 * dataset's helpers. Rows made by NewEmployeesRow stay detached until AddEmployeesRow. In the
 * shared NorthwindData they reach the data file only after their changes are accepted.
 */
using System;
using System.Data;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public partial class NorthwindDataset
    {
        public class EmployeesDataTable : TypedTableBase<EmployeesRow>
        {
            public EmployeesDataTable()
            {
                TableName = "Employees";
                AddKey(this, "EmployeeID");
                AddColumn(this, "LastName", typeof(string));
                AddColumn(this, "FirstName", typeof(string));
                AddColumn(this, "Title", typeof(string));
                AddColumn(this, "TitleOfCourtesy", typeof(string));
                // NorthwindData.Save writes DateTime values in the form yyyy-MM-ddTHH:mm:ss, with
                // no fraction and no time zone, so a birth or hire date that holds milliseconds
                // loses them on the round trip through the file.
                AddColumn(this, "BirthDate", typeof(DateTime));
                AddColumn(this, "HireDate", typeof(DateTime));
                AddColumn(this, "Address", typeof(string));
                AddColumn(this, "City", typeof(string));
                AddColumn(this, "EmployeeRegion", typeof(string));
                AddColumn(this, "PostalCode", typeof(string));
                AddColumn(this, "Country", typeof(string));
                AddColumn(this, "HomePhone", typeof(string));
                AddColumn(this, "Extension", typeof(string));
                AddColumn(this, "Notes", typeof(string));
                // ReportsTo has no default, so in a new row it stays DBNull until set, and Save
                // writes no element for a DBNull cell.
                AddColumn(this, "ReportsTo", typeof(int));
                AddColumn(this, "PhotoPath", typeof(string));
                // Salary is written with the invariant culture; for example, 2500.5m becomes
                // 2500.5 whatever the machine's culture.
                AddColumn(this, "Salary", typeof(decimal));
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Rows[index] throws IndexOutOfRangeException for an index outside 0 to Count - 1.
            /// </summary>
            public EmployeesRow this[int index]
            {
                get { return (EmployeesRow)Rows[index]; }
            }

            /// <summary>
            /// None of the columns added with AddColumn has a DefaultValue, so those cells of the
            /// new row start as DBNull.
            /// </summary>
            public EmployeesRow NewEmployeesRow()
            {
                return (EmployeesRow)NewRow();
            }

            public void AddEmployeesRow(EmployeesRow row)
            {
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                return new EmployeesDataTable();
            }

            /// <summary>
            /// NewRow goes through here, so each row of this table is an EmployeesRow and the
            /// indexer's cast cannot fail on type.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new EmployeesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(EmployeesRow);
            }
        }

        public class EmployeesRow : DataRow
        {
            internal EmployeesRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int EmployeeID { get { return GetValue<int>(this, "EmployeeID"); } set { SetValue(this, "EmployeeID", value); } }
            public string LastName { get { return GetString(this, "LastName"); } set { SetValue(this, "LastName", value); } }
            public string FirstName { get { return GetString(this, "FirstName"); } set { SetValue(this, "FirstName", value); } }
            public string Title { get { return GetString(this, "Title"); } set { SetValue(this, "Title", value); } }
            public string TitleOfCourtesy { get { return GetString(this, "TitleOfCourtesy"); } set { SetValue(this, "TitleOfCourtesy", value); } }
            public DateTime BirthDate { get { return GetValue<DateTime>(this, "BirthDate"); } set { SetValue(this, "BirthDate", value); } }
            public DateTime HireDate { get { return GetValue<DateTime>(this, "HireDate"); } set { SetValue(this, "HireDate", value); } }
            public string Address { get { return GetString(this, "Address"); } set { SetValue(this, "Address", value); } }
            public string City { get { return GetString(this, "City"); } set { SetValue(this, "City", value); } }
            public string EmployeeRegion { get { return GetString(this, "EmployeeRegion"); } set { SetValue(this, "EmployeeRegion", value); } }
            public string PostalCode { get { return GetString(this, "PostalCode"); } set { SetValue(this, "PostalCode", value); } }
            public string Country { get { return GetString(this, "Country"); } set { SetValue(this, "Country", value); } }
            public string HomePhone { get { return GetString(this, "HomePhone"); } set { SetValue(this, "HomePhone", value); } }
            public string Extension { get { return GetString(this, "Extension"); } set { SetValue(this, "Extension", value); } }
            public string Notes { get { return GetString(this, "Notes"); } set { SetValue(this, "Notes", value); } }
            public int ReportsTo { get { return GetValue<int>(this, "ReportsTo"); } set { SetValue(this, "ReportsTo", value); } }
            public string PhotoPath { get { return GetString(this, "PhotoPath"); } set { SetValue(this, "PhotoPath", value); } }
            public decimal Salary { get { return GetValue<decimal>(this, "Salary"); } set { SetValue(this, "Salary", value); } }
        }
    }
}
