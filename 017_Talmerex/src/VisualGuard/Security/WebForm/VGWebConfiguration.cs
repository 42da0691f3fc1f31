using System;
using System.Collections.Generic;
using System.Configuration;

namespace Talmerex.VisualGuard.Security.WebForm
{
    /// <summary>
    /// The site's settings of the web modules (section "VGWebConfiguration" of web.config):
    /// &lt;VGWebConfiguration autoLoginPage="true" excludePages="~/Login.aspx;~/Public/*" signOutKey="signout"&gt;
    /// &lt;crm serverName="…" domainName="…" domainUserName="…" domainPassword="…"/&gt;&lt;/VGWebConfiguration&gt;.
    /// </summary>
    public class VGWebConfiguration : ConfigurationSection
    {
        /// <summary>Whether a request without a principal is sent back to the site's start (status 401).</summary>
        [ConfigurationProperty("autoLoginPage", DefaultValue = false)]
        public bool AutoLoginPage
        {
            get { return (bool)this["autoLoginPage"]; }
            set { this["autoLoginPage"] = value; }
        }

        /// <summary>Whether the request's user becomes the principal loaded from a session token.</summary>
        [ConfigurationProperty("userImpersonate", DefaultValue = false)]
        public bool UserImpersonate
        {
            get { return (bool)this["userImpersonate"]; }
            set { this["userImpersonate"] = value; }
        }

        /// <summary>A text that, found in a request's address, signs the user out when the request ends.</summary>
        [ConfigurationProperty("signOutKey", DefaultValue = "signout")]
        public string SignOutKey
        {
            get { return (string)this["signOutKey"]; }
            set { this["signOutKey"] = value; }
        }

        /// <summary>The pages served without security, app-relative ("~/Login.aspx"), separated by ';' (* for any text).</summary>
        [ConfigurationProperty("excludePages", DefaultValue = "")]
        public string ExcludePages
        {
            get { return (string)this["excludePages"]; }
            set { this["excludePages"] = value; }
        }

        /// <summary>A file, relative to the site's folder, that receives the runtime's trace.</summary>
        [ConfigurationProperty("traceFile", DefaultValue = "")]
        public string TraceFile
        {
            get { return (string)this["traceFile"]; }
            set { this["traceFile"] = value; }
        }

        /// <summary>The Dynamics CRM server of a CRM site.</summary>
        [ConfigurationProperty("crm")]
        public VGCRMConfig VGCRMConfig
        {
            get { return (VGCRMConfig)this["crm"]; }
            set { this["crm"] = value; }
        }

        /// <summary>The excluded pages one by one.</summary>
        public IEnumerable<string> GetExcludePages()
        {
            foreach (string page in (ExcludePages ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (page.Trim().Length > 0)
                {
                    yield return page.Trim();
                }
            }
        }
    }
}
