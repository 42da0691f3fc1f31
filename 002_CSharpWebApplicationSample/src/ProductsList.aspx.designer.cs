public partial class ProductsList
{
    protected global::System.Web.UI.WebControls.GridView ProductsDataList;
    protected global::System.Web.UI.WebControls.ObjectDataSource ProductsDataSource;
}
