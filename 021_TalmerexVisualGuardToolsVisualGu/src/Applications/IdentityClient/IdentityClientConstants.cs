/*
 * Holds the placeholder tokens and text templates for exporting identity client secrets and for
 * showing OpenID Connect setup guidance for a client application. The secret section pairs each
 * '@' placeholder with its bare key name and assembles a key=value export block that opens with a
 * START marker. The client section gives the same guidance in two forms. CLIENT_CONFIG_FORMAT
 * builds it on each read from size- and color-tagged lines through GetStyleText. The HTML
 * templates carry angle-bracket placeholders to be filled with real values. In both forms the
 * client-secret part is held in a constant of its own.
 */
using System;
using System.Linq;
using System.Text;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.IdentityClient
{
    internal static class IdentityClientConstants
    {
        #region IdentityClient_Secret
        /// <summary>
        /// Marker line that opens every exported secret block.
        /// </summary>
        internal const string START = "--START--";
        /// <summary>
        /// Placeholders that mark where each value goes in the export text.
        /// </summary>
        internal const string SecretKey = "@SecretKey";
        internal const string Description = "@Description";
        internal const string IsOverwriteWhenDeployed = "@IsOverwriteWhenDeployed";
        internal const string Expiration = "@Expiration";

        internal const string SecretKey_Id = "SecretKey";
        internal const string Description_Id = "Description";
        internal const string IsOverwriteWhenDeployed_Id = "IsOverwriteWhenDeployed";
        internal const string Expiration_Id = "Expiration";
        internal const string DescriptionSeparator = "-->|";

        internal static string IdentityClientSecretExportText = START + Environment.NewLine +
                                                                "SecretKey=" + SecretKey + Environment.NewLine +
                                                                "Description=" + Description + Environment.NewLine +
                                                                "IsOverwriteWhenDeployed=" + IsOverwriteWhenDeployed + Environment.NewLine +
                                                                "Expiration=" + Expiration + Environment.NewLine;
        #endregion

        #region Application Client
        /// <summary>
        /// Placeholders found in the client templates: &lt;Authority&gt; appears only in
        /// CLIENT_CONFIG_FORMAT, &lt;ClientId&gt; in CLIENT_CONFIG_FORMAT and
        /// CONFIG_part1_template, &lt;ClientSecret&gt; in CONFIG_LINE_CLIENTSECRET and
        /// CONFIG_secret_template, and &lt;VGScopes&gt; only in CONFIG_part2_template.
        /// </summary>
        public const string CONFIG_AUTHORITY = "<Authority>";
        public const string CONFIG_CLIENTID = "<ClientId>";
        public const string CONFIG_CLIENTSECRET = "<ClientSecret>";
        public const string CONFIG_VGScopes = "<VGScopes>";

        /// <summary>
        /// Appended as-is as a line of CLIENT_CONFIG_FORMAT, so the secret line there keeps the
        /// &lt;ClientSecret&gt; placeholder.
        /// </summary>
        public const string CONFIG_LINE_CLIENTSECRET = "options.ClientSecret = <ClientSecret>";

        /// <summary>
        /// The slot that GetStyleText replaces. Each style wraps the text in size and color tags,
        /// and the header style also adds bold.
        /// </summary>
        public const string CONFIG_TEXT = "<TEXT>";
        public const string STYLEHEADER_TEXT = "<size=18><color=Black><b> <TEXT></b></color></size>";
        public const string STYLE1_TEXT = "<size=16><color=Blue><TEXT></color></size>";
        public const string STYLE2_TEXT = "<size=16><color=Green><TEXT></color></size>";

        #region Template

        /// <summary>
        /// Rebuilt from scratch on every get, and each AppendLine adds one styled line plus a
        /// newline. After the header note, lines mostly come in pairs: a Style1 explanation
        /// followed by a Style2 value line. The client secret line is the exception, having no
        /// explanation before it.
        /// </summary>
        public static string CLIENT_CONFIG_FORMAT
        {
            get {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine(GetStyleText(" Note: Here, 'options' represents 'openid connect options'", Style.Header));
                sb.AppendLine(GetStyleText("Define authorization server", Style.Style1));
                sb.AppendLine(GetStyleText("options.Authority \t = \t<Authority>", Style.Style2));

                sb.AppendLine(GetStyleText("Define clientid", Style.Style1));
                sb.AppendLine(GetStyleText("options.ClientId \t = \t<ClientId>", Style.Style2));

                sb.AppendLine(GetStyleText(CONFIG_LINE_CLIENTSECRET, Style.Style2));

                // The <br> tags sit inside a single Style1 wrapper, so this explanation spans
                // several lines within one styled run.
                sb.AppendLine(GetStyleText("Requesting Claims using Scope Values.<br>Available Scopes for client application (space separated scope values) <br> Note that a request for an 'ID token' has to include 'openid' in the scope. <br> space separated scopes", Style.Style1));
                // The scope list here is fixed text, unlike CONFIG_part2_template, which leaves
                // <VGScopes> to be filled in.
                sb.AppendLine(GetStyleText("scope = openid profile VGToken VGRoles VGPermissions VGApplications VGProfile VGIsApproved ", Style.Style2));

                sb.AppendLine(GetStyleText("Gets or sets if HTTPS is required for metadata address or authority. The default is true, it should be disabled only in development environment.", Style.Style1));
                sb.AppendLine(GetStyleText("options.RequireHttpsMetadata = false ", Style.Style2));


                sb.AppendLine(GetStyleText("check openidconnect flows for options and usage", Style.Style1));
                sb.AppendLine(GetStyleText("options.ResponseType = code id_token", Style.Style2));

                sb.AppendLine(GetStyleText("Gets or sets if handler should go to user info endpoint to retrieve additional claims or not, after creating an identity token from token endpoint. default value is false. ", Style.Style1));
                sb.AppendLine(GetStyleText("options.GetClaimsFromUserInfoEndpoint = true", Style.Style2));

                return sb.ToString();
            }
        }
        #endregion
        /// <summary>
        /// HTML form of the opening guidance: a heading note, the Authority shown as literal
        /// example text rather than a placeholder, and the &lt;ClientId&gt; placeholder. In this
        /// verbatim string, doubled quotes stand for single quote characters.
        /// </summary>
        public const string CONFIG_part1_template = @"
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

        /// <summary>
        /// HTML section holding only the &lt;ClientSecret&gt; placeholder, kept apart from the two
        /// surrounding parts.
        /// </summary>
        public const string CONFIG_secret_template = @"
<p style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(41, 105, 176);"">Define clientsecret</span></span></span></p>

<ul>
	<li style=""color: rgb(0, 0, 0); font-family: &quot;Times New Roman&quot;; font-size: medium;""><span style=""font-size:12px;""><span style=""font-family:verdana,geneva,sans-serif;""><span style=""color: rgb(124, 112, 107);"">options.ClientSecret = <ClientSecret> </span></span></span></li>
</ul>";

        /// <summary>
        /// HTML for the rest of the guidance: scopes through &lt;VGScopes&gt;, then fixed lines for
        /// RequireHttpsMetadata, ResponseType and GetClaimsFromUserInfoEndpoint, matching the last
        /// three pairs of CLIENT_CONFIG_FORMAT.
        /// </summary>
        public const string CONFIG_part2_template = @"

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
        #endregion
        #region private methods
        /// <summary>
        /// Inserts text into the template chosen by style. For example, ("Define clientid",
        /// Style.Style1) gives "&lt;size=16&gt;&lt;color=Blue&gt;Define
        /// clientid&lt;/color&gt;&lt;/size&gt;". Any style value not listed returns an empty
        /// string, so that line would be blank in CLIENT_CONFIG_FORMAT.
        /// </summary>
        private static string GetStyleText(string text, Style style)
        {
            string html = string.Empty;
            switch (style)
            {
                case Style.Header:
                    html = STYLEHEADER_TEXT.Replace(CONFIG_TEXT, text);
                    break;
                case Style.Style1:
                    html = STYLE1_TEXT.Replace(CONFIG_TEXT, text);
                    break;
                case Style.Style2:
                    html = STYLE2_TEXT.Replace(CONFIG_TEXT, text);
                    break;
                default:
                    break;
            }
            return html;
        }

        /// <summary>
        /// Key names for a scheme value and a return URL value.
        /// </summary>
        public const string SCHEME = "scheme";
        public const string RETURNURL = "returnUrl";
        #endregion

    }
}
