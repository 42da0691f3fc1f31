using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    /// <summary>
    /// Typed DataSet over the Northwind sample tables: customers, employees, categories, products,
    /// orders and their detail lines. Tables and relations are built by the constructor, so an
    /// instance made by a form designer is empty but complete; <see cref="NorthwindData"/> fills
    /// the shared instance from the data file.
    /// </summary>
    [DesignerCategory("code")]
    public partial class NorthwindDataset : DataSet
    {
        internal const string RelationCustomersOrders = "FK_Orders_Customers";
        internal const string RelationEmployeesOrders = "FK_Orders_Employees";
        internal const string RelationOrdersOrderDetails = "FK_OrderDetails_Orders";
        internal const string RelationProductsOrderDetails = "FK_OrderDetails_Products";
        internal const string RelationCategoriesProducts = "FK_Products_Categories";

        public NorthwindDataset()
        {
            DataSetName = "Northwind";
            Locale = new CultureInfo("en-US");
            InitClass();
        }

        public CustomersDataTable Customers
        {
            get { return (CustomersDataTable)Tables["Customers"]; }
        }

        public EmployeesDataTable Employees
        {
            get { return (EmployeesDataTable)Tables["Employees"]; }
        }

        public CategoriesDataTable Categories
        {
            get { return (CategoriesDataTable)Tables["Categories"]; }
        }

        public ProductsDataTable Products
        {
            get { return (ProductsDataTable)Tables["Products"]; }
        }

        public OrdersDataTable Orders
        {
            get { return (OrdersDataTable)Tables["Orders"]; }
        }

        public OrderDetailsDataTable OrderDetails
        {
            get { return (OrderDetailsDataTable)Tables["OrderDetails"]; }
        }

        private void InitClass()
        {
            Tables.Add(new CustomersDataTable());
            Tables.Add(new EmployeesDataTable());
            Tables.Add(new CategoriesDataTable());
            Tables.Add(new ProductsDataTable());
            Tables.Add(new OrdersDataTable());
            Tables.Add(new OrderDetailsDataTable());

            // Relations without constraints: a detail line may point at an order that is not
            // saved yet, and the data file is read without checking keys across tables.
            Relations.Add(RelationCustomersOrders, Customers.Columns["CustomerID"], Orders.Columns["CustomerID"], false);
            Relations.Add(RelationEmployeesOrders, Employees.Columns["EmployeeID"], Orders.Columns["EmployeeID"], false);
            Relations.Add(RelationOrdersOrderDetails, Orders.Columns["OrderID"], OrderDetails.Columns["OrderID"], false);
            Relations.Add(RelationProductsOrderDetails, Products.Columns["ProductID"], OrderDetails.Columns["ProductID"], false);
            Relations.Add(RelationCategoriesProducts, Categories.Columns["CategoryID"], Products.Columns["CategoryID"], false);

            // Columns computed from the related rows.
            Orders.Columns["CustomerName"].Expression = "Parent(" + RelationCustomersOrders + ").CompanyName";
            Orders.Columns["EmployeeName"].Expression = "Parent(" + RelationEmployeesOrders + ").FirstName + ' ' + Parent(" + RelationEmployeesOrders + ").LastName";
            OrderDetails.Columns["ProductName"].Expression = "Parent(" + RelationProductsOrderDetails + ").ProductName";
            OrderDetails.Columns["ItemTotal"].Expression = "UnitPrice * Quantity * (1 - Convert(Discount, 'System.Decimal'))";
            Orders.Columns["OrderTotal"].Expression = "IsNull(Sum(Child(" + RelationOrdersOrderDetails + ").ItemTotal), 0)";
        }

        /// <summary>Adds a column of the given type to a typed table.</summary>
        internal static DataColumn AddColumn(DataTable table, string name, Type type)
        {
            DataColumn column = new DataColumn(name, type);
            table.Columns.Add(column);
            return column;
        }

        /// <summary>Adds an auto-numbered key column.</summary>
        internal static DataColumn AddKey(DataTable table, string name)
        {
            DataColumn column = AddColumn(table, name, typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;
            column.AllowDBNull = false;
            table.PrimaryKey = new DataColumn[] { column };
            return column;
        }

        /// <summary>Reads a text cell; an empty cell reads as null.</summary>
        internal static string GetString(DataRow row, string column)
        {
            object value = row[column];
            return value == DBNull.Value ? null : (string)value;
        }

        /// <summary>Reads a value cell; an empty cell throws, as in a generated typed DataSet.</summary>
        internal static T GetValue<T>(DataRow row, string column)
        {
            object value = row[column];
            if (value == DBNull.Value)
            {
                throw new StrongTypingException("The value for column '" + column + "' in table '" + row.Table.TableName + "' is DBNull.", null);
            }
            return (T)value;
        }

        /// <summary>Writes a cell; null stores an empty cell.</summary>
        internal static void SetValue(DataRow row, string column, object value)
        {
            row[column] = value ?? DBNull.Value;
        }
    }
}
