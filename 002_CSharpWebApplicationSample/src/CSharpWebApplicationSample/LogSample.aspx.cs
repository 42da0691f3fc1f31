/*
 * Shows whether the current user holds the permission with argument, together with that
 * permission's My Argument value, and writes a custom log entry when the log button is clicked.
 * The button is enabled only when the security manager reports that logging is enabled.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Specialized;
using System.Diagnostics;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WebForm;
using Talmerex.VisualGuard.Security.WebForm.UI.WebControl;
using Talmerex.VisualGuard.Security.Logging;
using System.Web.UI.WebControls;

namespace CSharpWebApplicationSample
{
    public class LogSample : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label hasPermissionLabel;
        protected System.Web.UI.WebControls.Button logButton;

        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The label and the button state are set on the first load only; postbacks leave them
            // as they were set then.
            if (!this.Page.IsPostBack)
            {
                // The null check comes first so HasPermission is never called on a missing
                // principal.
                if (VGSecurityManager.Principal != null && VGSecurityManager.Principal.HasPermission(@"/Samples/Permission with argument"))
                {
                    VGIPermission permission = VGSecurityManager.Principal.GetPermission(@"/Samples/Permission with argument");
                    hasPermissionLabel.Text = string.Format("the current user has the permission 'Permission with argument (My Argument =  {0})'",permission["My Argument"]);
                }
                else
                {
                    hasPermissionLabel.Text = "the permission 'Permission with argument' is not granted to the current user";
                }

                logButton.Enabled = VGSecurityManager.LogEnabled;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected void logButton_Click(object sender, EventArgs e)
        {
            StringDictionary myCollection = new StringDictionary();
            // The key matches the name inside the [p:myproperty] placeholder of the message. The
            // entry is written with id 1 and Error severity.
            myCollection.Add("myproperty", "my value");
            VGSecurityManager.WriteLog(new VGLogEntry(1, "My title", "[username] (id=[userid]) has generated the event with the property 'myproperty' equal to [p:myproperty]", TraceEventType.Error, myCollection));
        }
    }
}
