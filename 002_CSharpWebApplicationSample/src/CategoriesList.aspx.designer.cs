public partial class AdminPages_CategoriesList
{
    protected global::System.Web.UI.WebControls.GridView OrdersDataList;
    protected global::System.Web.UI.WebControls.ObjectDataSource CategoriesDataSource;
}
