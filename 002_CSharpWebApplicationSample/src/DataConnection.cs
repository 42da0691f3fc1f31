/*
 * Exposes the tables of a Northwind sample dataset as DataView objects for data-bound pages, and
 * implements VGISecurable so the instance can be passed to VGSecurityManager.SetSecurity. The
 * constructor builds each view once over a table of the dataset held in newDS, and each GetAll
 * method returns that same view on every call. The insert, update and delete methods take the
 * column values of a row as parameters.
 */
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;

public class DataConnection : VGISecurable
{

    /// <summary>
    /// There is one view per table, created in the constructor and never replaced. A Sort or
    /// RowFilter set by one caller therefore stays in effect for the next caller of the same GetAll
    /// method.
    /// </summary>
    private DataView CustomersDataView;
    private DataView EmployeesDataView;
    private DataView OrdersDataView;
    private DataView CategoriesDataView;
    private DataView ProductsDataView;
    /// <summary>
    /// Field initializers run before the constructor body, so newDS is already loaded when the
    /// views are built over its tables.
    /// </summary>
    private NorthwindDataset newDS = NorthwindData.GetNorthwindData();

    public DataConnection()
    {
        this.CustomersDataView = new DataView(this.newDS.Customers);
        this.EmployeesDataView = new DataView(this.newDS.Employees);
        this.OrdersDataView = new DataView(this.newDS.Orders);
        this.CategoriesDataView = new DataView(this.newDS.Categories);
        this.ProductsDataView = new DataView(this.newDS.Products);

        // SetSecurity receives the instance only after every view exists, so whatever it does with
        // the object sees the populated views.
        VGSecurityManager.SetSecurity(this);
    }

    // ======================================================================
    // Customers
    // ======================================================================

    public DataView GetAllCustomers()
    {
        // Returns the shared view, not a copy. Rows added, edited or deleted through it change the
        // Customers table inside newDS.
        return CustomersDataView;
    }
        
    #region Customers

    public void InsertCustomer(string CustomerId,
        string CompanyName,
        string ContactName,
        string ContactTitle,
        string Address,
        string City,
        string Region,
        string PostalCode,
        string Country,
        string Phone,
        string Fax)
    {
    }

    public void UpdateCustomerById(string CustomerId, 
        string CompanyName,
        string ContactName,
        string ContactTitle,
        string Address,
        string City, 
        string PostalCode,
        string Country,
        string Phone,
        string Fax)
    {
    }

    public void DeleteCustomerById(string CustomerId)
    {
    }

    #endregion

    // ======================================================================
    // Employees
    // ======================================================================

    public DataView GetAllEmployees()
    {
        // Same shared-view rule as the customers view: changes made through the returned view
        // reach the Employees table.
        return EmployeesDataView;
    }

    #region Employees

    public void DeleteEmployeeById(int EmployeeId)
    {
    }

    public void InsertEmployee()
    {
    }

    public void InsertEmployee(string LastName,
    string FirstName,
    string Title,
    string TitleOfCourtesy,
    System.DateTime BirthDate,
    System.DateTime Hiredate,
    string Address,
    string City,
    string EmployeeRegion,
    string Postalcode,
    string Country,
    string HomePhone,
    string Extension,
    byte[] Photo,
    string Notes, 
    NorthwindDataset.EmployeesRow ReportsTo,
    string PhotoPath,
    decimal Salary)
    {
    }

    public void UpdateEmployee(int EmployeeId,
        string LastName,
        string FirstName,
        string Title,
        string TitleOfCourtesy,
        System.DateTime BirthDate,
        System.DateTime HireDate,
        string Address,
        string City,
        string EmployeeRegion,
        string Postalcode,
        string Country,
        string HomePhone,
        string Extension,
        byte[] Photo, 
        string Notes,
        NorthwindDataset.EmployeesRow Chief,
        string PhotoPath,
        decimal Salary)
    {
    }

    #endregion

    // ======================================================================
    // Orders
    // ======================================================================

    public DataView GetAllOrders()
    {
        // Orders, categories and products follow the same pattern: one view per table, returned as
        // is.
        return OrdersDataView;
    }

    // ======================================================================
    // Categories
    // ======================================================================

    public DataView GetAllCategories()
    {
        return CategoriesDataView;
    }

    #region Categories

    public void DeleteCategoryById(string CategoryId)
    {
    }

    public void UpdateCategoryById(string CategoryId, 
        string CategoryName,
        string Description)
    {
    }

    #endregion

    // ======================================================================
    // Products
    // ======================================================================

    public DataView GetAllProducts()
    {
        return ProductsDataView;
    }

    // ======================================================================
    // DataSet
    // ======================================================================

    public void UpdateXmlFile()
    {
    }

    // ======================================================================
    // Tools
    // ======================================================================
    
    private System.Data.DataSet ExecuteSelect(string query)
    {
        System.Data.DataSet ds = new System.Data.DataSet();
        
        return ds; // return the DataSet object
    }

    private bool ExecuteInsert(string SqlStr)
    {
        return true;
    }
}
