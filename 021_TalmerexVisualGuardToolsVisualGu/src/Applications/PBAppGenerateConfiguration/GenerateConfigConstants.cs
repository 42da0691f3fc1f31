/*
 * Holds the placeholder tokens, flag values, authentication-mode codes and two text templates for
 * a [SECURITY] configuration section. Each constant whose value starts with @ matches a
 * placeholder spelled the same way inside the templates, so a plain text replacement can fill each
 * one. One template points at a VisualGuard server. The other uses the fixed VGPBClient value as
 * the server instead.
 */
using System;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBAppGenerateConfiguration
{
    internal class GenerateConfigConstants
    {
        /// <summary>
        /// The token values must stay identical to the placeholders written inside the templates
        /// below, or a replacement by these constants will leave the template text unchanged.
        /// </summary>
        public const string VGApplicationName = "@VGApplicationName";
        public const string VGServerURL = "@VGServerURL";
        public const string VGServerPort = "@VGServerPort";
        public const string VGRepositoryName = "@VGRepositoryName";
        public const string VGPBConnectionType = "@VGPBConnectionType";
        public const string VGMergeRoles = "@VGMergeRoles";
        public const string VGPBSupportedAuthenticationModes = "@VGPBSupportedAuthenticationModes";
        public const string VGDynamicBrowser = "@VGDynamicBrowser";
        public const string VGSilentMode = "@VGSilentMode";
	    /// <summary>
	    /// Unlike the tokens above, this has no @ prefix, because it is concatenated into the
	    /// second template as the literal server value rather than being replaced later.
	    /// </summary>
	    public const string VGPBClient = "VGPBClient";
        public const string VGOfflineMode = "@OfflineMode";
        public const string VGClientId = "@ClientId";
        public const string VGClientSecret = "@ClientSecret";

        /// <summary>
        /// These are single-letter flag values for yes/no settings such as mergeRoles,
        /// dynamicBrowser or silentMode.
        /// </summary>
        public const string YES_STRING = "Y";
        public const string NO_STRING = "N";
        /// <summary>
        /// These are two-letter codes for the authentication modes.
        /// </summary>
        public const string WindowAuthentication_String = "AD";
        public const string VGAuthentication_String = "VG";
        public const string DBAuthentication_String = "DB";
        public const string FederatedAuthentication_String = "FA";
        public const string WindowByCredAuthentication_String = "WC";
        public const string CustomAuthentication_String = "CA";
        public const string PLAAuthentication_String = "PL";

        /// <summary>
        /// This template carries server, port, client id and secret lines. Its lines are joined
        /// with Environment.NewLine, so line endings follow the platform the tool runs on, and the
        /// last line also ends with a newline.
        /// </summary>
        public static string PBConfigFileWithVGServerText =
        "[SECURITY]" + Environment.NewLine +
        "VGServer=@VGServerURL" + Environment.NewLine +
        "port=@VGServerPort" + Environment.NewLine +
        "clientid=@ClientId" + Environment.NewLine +
        "secret=@ClientSecret" + Environment.NewLine +
        "type=@VGPBConnectionType" + Environment.NewLine +
        "name=@VGRepositoryName" + Environment.NewLine +
        "mergeRoles=@VGMergeRoles" + Environment.NewLine +
        "supportedAuthenticationModes=@VGPBSupportedAuthenticationModes" + Environment.NewLine +
        "dynamicBrowser=@VGDynamicBrowser" + Environment.NewLine +
        "silentMode=@VGSilentMode" + Environment.NewLine +
        "OfflineStore=@OfflineMode" + Environment.NewLine;

        /// <summary>
        /// This template omits the port, clientid and secret lines, fixes VGServer to VGPBClient,
        /// and has no newline after its last line.
        /// </summary>
        public static string PBConfigFileWithoutVGServerText =
        "[SECURITY]" + Environment.NewLine +
        "VGServer=" + VGPBClient + Environment.NewLine +
        "type=@VGPBConnectionType" + Environment.NewLine +
        "name=@VGRepositoryName" + Environment.NewLine +
        "mergeRoles=@VGMergeRoles" + Environment.NewLine +
        "supportedAuthenticationModes=@VGPBSupportedAuthenticationModes" + Environment.NewLine +
        "dynamicBrowser=@VGDynamicBrowser" + Environment.NewLine +
        "silentMode=@VGSilentMode" + Environment.NewLine +
        "OfflineStore=@OfflineMode";

        public const string Separator = "|";
    }
}
