public partial class Login
{
    protected global::System.Web.UI.WebControls.MultiView multiView;
    protected global::System.Web.UI.WebControls.View loginView;
    protected global::System.Web.UI.WebControls.Login loginControl;
    protected global::System.Web.UI.WebControls.View changePasswordView;
    protected global::System.Web.UI.WebControls.ChangePassword changePassword;
    protected global::System.Web.UI.WebControls.Label messageLabel;
    protected global::System.Web.UI.WebControls.View roleSelectionView;
    protected global::System.Web.UI.WebControls.Panel rolePanel;
    protected global::System.Web.UI.WebControls.ListBox roleListBox;
    protected global::System.Web.UI.WebControls.RequiredFieldValidator roleRequiredFieldValidator;
    protected global::System.Web.UI.WebControls.Label accessDeniedLabel;
    protected global::System.Web.UI.WebControls.Button cancelButton;
    protected global::System.Web.UI.WebControls.Button selectButton;
}
