public partial class CreateUserForm
{
    protected global::System.Web.UI.WebControls.CreateUserWizard createUserWizard;
    protected global::System.Web.UI.WebControls.CreateUserWizardStep CreateUserWizardStep1;
    protected global::System.Web.UI.WebControls.CompleteWizardStep CompleteWizardStep1;
}
