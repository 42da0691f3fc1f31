public partial class MasterPage
{
    protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
    protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    protected global::System.Web.UI.WebControls.WebParts.WebPartManager webPartManager;
    protected global::System.Web.UI.WebControls.WebParts.WebPartZone memberWebPartZone;
    protected global::System.Web.UI.WebControls.LoginView loginView;
    protected global::System.Web.UI.WebControls.ContentPlaceHolder contentPlaceHolder;
    protected global::System.Web.UI.WebControls.SiteMapDataSource siteMapDataSource;
    protected global::System.Web.UI.WebControls.WebParts.WebPartZone treeviewWebPartZone;
    protected global::System.Web.UI.WebControls.TreeView treeView;
    protected global::System.Web.UI.WebControls.SiteMapPath siteMapPath;
}
