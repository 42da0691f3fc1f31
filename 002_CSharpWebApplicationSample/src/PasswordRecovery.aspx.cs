/*
 * Before the password recovery control acts on a user name, checks that SMTP settings exist and
 * that the account has a usable email address. If either check fails, the step is cancelled and
 * the control shows an explanatory message instead.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Information;
using Talmerex.VisualGuard.Security.Management;
using Talmerex.VisualGuard.Security.WebForm;
using Talmerex.VisualGuard.Security.WebForm.UI.WebControl;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Collections;
using Talmerex.VisualGuard.Security.Membership;
using System.Net.Mail;

public class PasswordRecovery : System.Web.UI.Page
{
    protected System.Web.UI.WebControls.PasswordRecovery PasswordRecovery1;

    protected void Page_Load(object sender, EventArgs e)
    {
    }
    protected void PasswordRecovery1_VerifyingUser(object sender, LoginCancelEventArgs e)
    {
        SmtpClient client = new SmtpClient();

        // A new SmtpClient takes its Host from the mailSettings configuration, so an empty host
        // means no server is configured and no mail could be sent.
        if (string.IsNullOrEmpty(client.Host) || client.Host.Trim().Length == 0)
        {
            PasswordRecovery1.UserNameInstructionText = "Invalid SMTP settings in Web.Config file. You have to specify information about your SMTP server in the section \"mailSettings\"";
            e.Cancel = true;

            return;
        }

        if (string.IsNullOrEmpty(PasswordRecovery1.UserName) == false)
        {
            VGMembershipUser user = VGMembership.GetUser(PasswordRecovery1.UserName);
            // An unknown user name is not cancelled here, so the control carries on with its own
            // handling.
            if (user == null)
            {
                return;
            }
            
            // Empty addresses and addresses containing that domain text are refused, and the
            // message asks for the email to be changed first.
            if (string.IsNullOrEmpty(user.Email) || user.Email.Contains("sample-vendor.example"))
            {
                PasswordRecovery1.UserNameInstructionText = string.Format("You have to change the email address of the account before reseting this password. The current email of the account is {0}. You can change this email in Visual Guard console",user.Email);
                e.Cancel = true;
            }
        }
    }
}
