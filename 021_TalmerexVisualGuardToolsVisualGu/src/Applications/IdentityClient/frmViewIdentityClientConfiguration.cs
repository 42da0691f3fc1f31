/*
 * Builds a read-only HTML page that shows the OpenID Connect settings a client application needs,
 * and displays it in an embedded browser. The constructor fills placeholders in three HTML
 * fragments: client id, secrets and scopes. GetSecretString supplies the secret text and
 * GetScopeString the scope list. The secret fragment is included only when the secret text is
 * non-empty, which happens for every platform type except InteractiveAuthentication. Any exception
 * while assembling the page is shown in an UnhandledExceptionForm instead of propagating, so the
 * form is still created.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.IdentityServer;
using Talmerex.VisualGuard.Security.Membership;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
   internal class frmViewIdentityClientConfiguration : Form
   {
      private IContainer components = null;
      private WebBrowser webBrowser1;

      internal frmViewIdentityClientConfiguration(IdentityClientConfigurationGridItem clientConfiguration,
                                                  VGApplicationType applicationType)
      {
         InitializeComponent();

         try
         {
            // Intro fragment. The Authority line is fixed example text; only the <ClientId>
            // placeholder is replaced below.
            string strHtmlIntro = @"
<hr />
<h1 style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""font-size:16px;""><big><span style=""color: rgb(41, 105, 176);"">Note: options = &#39;openid connect&#39; options</span></big></span></span></h1>

<hr />
<p><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Define authorization server (Identity server url)</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">options.Authority = http://localhost:5000 (example) </span></span></span></li>
</ul>

<p style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Define clientid (ApplicationId_PlatformType)</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">options.ClientId = <ClientId> </span></span></span></li>
</ul>
";

            // The client id is derived by a helper from the application id and the platform type,
            // both passed as strings.
            string strClientId = VGIdentityServerCommonFunctions.GetClientId(clientConfiguration.IdentityAppClient.ApplicationId.ToString(),
                                                                             clientConfiguration.IdentityAppClient.PlatformType.ToString());
            strHtmlIntro = strHtmlIntro.Replace("<ClientId>", strClientId.Trim());

            // Fragment for the secret line. The <ClientSecret> placeholder is filled only if the
            // fragment is used.
            string strHtmlSecret = @"
<p style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Define clientsecret</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">options.ClientSecret = <ClientSecret> </span></span></span></li>
</ul>";


            // Empty only for InteractiveAuthentication clients. For other types it is either the
            // quoted list of valid secrets or a fallback message, so the secret section still
            // appears when none are valid.
            string strSecret = GetSecretString(clientConfiguration.IdentityAppClient,applicationType);
            

            string strHtmlOthers = @"

<p style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Available Scopes for client application (space separated scope values).&nbsp;Note that a request for an &#39;ID token&#39; has to include &#39;openid&#39; in the scope.</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">scope = <VGScopes> </span></span></span></li>
</ul>

<p style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Gets or sets if HTTPS is required for metadata address or authority. The default is true, it should be disabled only in development environment.</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">options.RequireHttpsMetadata = false</span></span></span></li>
</ul>

<p style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Check openidconnect flows for options and usage</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">options.ResponseType = code id_token</span></span></span></li>
</ul>

<p style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Gets or sets if handler should go to user info endpoint to retrieve additional claims or not, after creating an identity token from token endpoint. default value is false.</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">options.GetClaimsFromUserInfoEndpoint = true</span></span></span></li>
</ul>
";

            // The scope string ends with a trailing space, which the Trim here removes before
            // substitution.
            string strScope = GetScopeString(clientConfiguration.IdentityAppClient);
            strHtmlOthers = strHtmlOthers.Replace("<VGScopes>", strScope.Trim());

            StringBuilder sbFinalHtml = new StringBuilder();
            sbFinalHtml.Append(strHtmlIntro);
            // An empty secret string drops the whole secret section instead of showing an empty
            // ClientSecret line.
            if(string.IsNullOrEmpty(strSecret.Trim()) == false)
            {
               strHtmlSecret = strHtmlSecret.Replace("<ClientSecret>", strSecret.Trim());
               sbFinalHtml.Append(strHtmlSecret);
            }
            
            sbFinalHtml.Append(strHtmlOthers);
            
            // Order in the page is intro, then the optional secret section, then scopes and the
            // fixed options.
            DisplayHtml(sbFinalHtml.ToString());
         }
         catch (Exception ex)
         {
            // The message text is taken from the exception itself; the form's browser stays empty
            // if assembly failed before DisplayHtml.
            UnhandledExceptionForm uhef = new UnhandledExceptionForm(ex, true)
            {
               MessageText = ex.Message
            };
            uhef.ShowDialog();
         }
      }

      private void DisplayHtml(string html)
      {
         // Loads a blank page and writes an empty document before assigning the new HTML. Errors
         // from that clearing step are ignored, so the final DocumentText assignment always runs.
         webBrowser1.Navigate("about:blank");
         try
         {
            if (webBrowser1.Document != null)
            {
               webBrowser1.Document.Write(string.Empty);
            }
         }
         catch(Exception )
         {

         }
         webBrowser1.DocumentText = html;
      }

      /// <summary>
      /// Collects the client's non-expired secrets and joins them as quoted values separated by "
      /// Or  ". The result is empty for InteractiveAuthentication, and becomes a fixed explanatory
      /// message when no valid secret remains.
      /// </summary>
      private string GetSecretString(VGIdentityAppClient appClient,VGApplicationType applicationType )
      {
         string strSecret = string.Empty;
         if(appClient.PlatformType == VGIdentityClientPlatformType.InteractiveAuthentication)
         {
            return strSecret;
         }

         // Secrets are visited in value order here and sorted again before output, so the final
         // order depends only on the values.
         List<VGSecret> clientSecrets = appClient.Secrets.ToList();
         List<string> lstSecrets = new List<string>();
         foreach (VGSecret sec in clientSecrets.OrderBy(x => x.Value))
         {
            // A secret with no expiration, or with DateTime.MinValue, is treated as never expiring
            // and is always listed.
            if (sec.Expiration.HasValue == false)
            {
               lstSecrets.Add(sec.Value);
            }
            else
            {
               if (sec.Expiration.Value == DateTime.MinValue)
               {
                  lstSecrets.Add(sec.Value);
               }
               else
               {
                  // Server time is read from the runtime cache for each dated secret. A secret
                  // counts as expired once server time reaches its expiration: expiration 10:00
                  // and server time 10:00 means it is skipped.
                  DateTime serverTime = VGSecurityManager.Runtime.Cache.GetServerTime();
                  if (serverTime >= sec.Expiration.Value)
                  {
                     //Expired, skip
                  }
                  else
                  {
                     lstSecrets.Add(sec.Value);
                  }
               }
            }
         }

         if(lstSecrets.Count > 0)
         {
            StringBuilder sbSecret = new StringBuilder();
            // Counts secrets written so far, so that the separator is added between entries but
            // not after the last: a, b, c give 'a'  Or  'b'  Or  'c'.
            int iSecretCount = 0;
            foreach(string sec in lstSecrets.OrderBy(x => x))
            {
               iSecretCount++;
               string strEncodedSecret = sec;
               // A whitespace-only secret skips encoding and is written as-is inside the quotes.
               if(string.IsNullOrEmpty(sec.Trim())==false)
               {
                  // Only WebApiCore applications with ClientCredentials clients get the Base64 of
                  // the trimmed value's UTF-8 bytes, so "abc" is shown as "YWJj". All other
                  // combinations show the trimmed plain value.
                  if(applicationType == VGApplicationType.WebApiCore && appClient.PlatformType == VGIdentityClientPlatformType.ClientCredentials)
                  {
                     try
                     {
                        strEncodedSecret = Convert.ToBase64String(Encoding.UTF8.GetBytes(sec.Trim())).Trim();
                     }
                     catch (Exception ex)
                     {
                        // A secret whose encoding throws is traced and left out of the output.
                        VGTrace.TraceException(ex);
                        continue;
                     }
                  }
                  else
                  {
                     strEncodedSecret = sec.Trim();
                  }
               }
               

               sbSecret.Append("'");
               sbSecret.Append(strEncodedSecret);
               sbSecret.Append("'");
               if(iSecretCount !=lstSecrets.Count)
               {
                  sbSecret.Append("  Or  ");
               }
               
            }
            strSecret = sbSecret.ToString();
         }
         else
         {
            // Shown in place of the secret list so the reader is pointed to where secrets are
            // managed.
            strSecret = @"'No client secret defined' or 'client secret is expired', Please refer 'client secret' section for this client in WinConsole or WebConsole";
         }

         return strSecret;
      }

      /// <summary>
      /// Produces "openid profile", then each identity resource name, then "IdentityServerApi
      /// offline_access", every entry followed by a space. For a single resource named email the
      /// result is "openid profile email IdentityServerApi offline_access ".
      /// </summary>
      private string GetScopeString(VGIdentityAppClient appClient)
      {
         StringBuilder sbScope = new StringBuilder();
         sbScope.Append("openid");
         sbScope.Append(" ");
         sbScope.Append("profile");
         sbScope.Append(" ");
         foreach (VGIdentityResource r in appClient.IdentityResources)
         {
            sbScope.Append(r.Name);
            sbScope.Append(" ");
         }

         sbScope.Append("IdentityServerApi");
         sbScope.Append(" ");
         sbScope.Append("offline_access");
         sbScope.Append(" ");

         return sbScope.ToString();
      }

      /// <summary>
      /// Disposes the designer component container along with the form.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(frmViewIdentityClientConfiguration));
         webBrowser1 = new WebBrowser();
         SuspendLayout();
         // 
         // webBrowser1
         // 
         resources.ApplyResources(webBrowser1, "webBrowser1");
         webBrowser1.Name = "webBrowser1";
         // 
         // frmViewIdentityClientConfiguration
         // 
         resources.ApplyResources(this, "$this");
         AutoScaleMode = AutoScaleMode.Font;
         Controls.Add(webBrowser1);
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "frmViewIdentityClientConfiguration";
         ShowIcon = false;
         ResumeLayout(false);
      }
   }
}
