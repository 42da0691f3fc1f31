public partial class _Default
{
    protected global::System.Web.UI.WebControls.LoginView loginView;
    protected global::System.Web.UI.WebControls.LinkButton employeeListLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton customerListLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton salesOrderLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton usersLinkButton;
    protected global::System.Web.UI.WebControls.LinkButton categoriesLinkButton;
}
