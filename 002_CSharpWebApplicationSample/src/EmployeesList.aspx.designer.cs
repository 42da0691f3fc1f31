public partial class EmployeesList
{
    protected global::System.Web.UI.WebControls.Button addButton;
    protected global::System.Web.UI.WebControls.LoginView LoginView1;
    protected global::System.Web.UI.WebControls.GridView EmployeesDataList;
    protected global::System.Web.UI.WebControls.ObjectDataSource Northwind;
}
