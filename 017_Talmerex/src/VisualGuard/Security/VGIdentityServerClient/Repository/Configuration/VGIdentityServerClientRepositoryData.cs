/*
 * Configuration entry for a repository reached through an identity server, keeping its address as
 * the XML attribute url on top of the base repository data.
 */
using System;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.VGIdentityServerClient.Repository.Configuration
{
    /// <summary>A repository reached through an identity server at an address.</summary>
    public class VGIdentityServerClientRepositoryData : VGRepositoryData
    {
        /// <summary>
        /// Has no arguments so that XmlSerializer can create the object before filling its
        /// properties.
        /// </summary>
        public VGIdentityServerClientRepositoryData()
        {
        }

        public VGIdentityServerClientRepositoryData(string url)
        {
            Url = url;
        }

        /// <summary>
        /// Sets the name through the base constructor, then the address, supported modes,
        /// anonymous-session flag and application id.
        /// </summary>
        public VGIdentityServerClientRepositoryData(string url, string name, VGAuthenticationMode supportedAuthenticationModes, bool isAnonymousSessionSupported, Guid applicationId)
            : base(name)
        {
            Url = url;
            SupportedAuthenticationModes = supportedAuthenticationModes;
            IsAnonymousSessionSupported = isAnonymousSessionSupported;
            ApplicationId = applicationId;
        }

        [XmlAttribute("url")]
        public string Url { get; set; }

        /// <summary>
        /// Assembly-qualified name of the console node type that shows this repository.
        /// </summary>
        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.VGIdentityServer.VGIdentityServerRepositoryNode, VisualGuardConsole";
    }
}
