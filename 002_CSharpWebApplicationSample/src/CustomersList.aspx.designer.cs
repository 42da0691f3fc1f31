public partial class CustomersList
{
    protected global::System.Web.UI.WebControls.Button addButton;
    protected global::System.Web.UI.WebControls.GridView CustomersDataList;
    protected global::System.Web.UI.WebControls.ObjectDataSource Northwind;
}
