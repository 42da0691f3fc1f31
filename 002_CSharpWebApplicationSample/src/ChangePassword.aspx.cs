/*
 * Page code-behind for a password change form whose load handler is empty, so the page runs
 * entirely on the control's built-in behaviour.
 */
using System;
using System.Security.Principal;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WebForm;

public partial class ChangePassword : Page
{

    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
}
