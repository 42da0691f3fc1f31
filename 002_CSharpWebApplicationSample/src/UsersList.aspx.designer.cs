public partial class UsersList
{
    protected global::System.Web.UI.WebControls.GridView UsersDataList;
    protected global::System.Web.UI.WebControls.Button btAdd;
    protected global::System.Web.UI.WebControls.FormView FormViewUser;
    protected global::System.Web.UI.WebControls.ObjectDataSource RoleDataSource;
    protected global::System.Web.UI.WebControls.ObjectDataSource UserRoleDataSource;
    protected global::System.Web.UI.WebControls.ObjectDataSource UsersDataSource;
    protected global::System.Web.UI.WebControls.ObjectDataSource UserDataSource;
}
