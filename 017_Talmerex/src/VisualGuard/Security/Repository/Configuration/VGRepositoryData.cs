using System;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Oracle.Repository.Configuration;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
using Talmerex.VisualGuard.Security.VGIdentityServerClient.Repository.Configuration;
using Talmerex.VisualGuard.Security.VGServerClient.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.Repository.Configuration
{
    /// <summary>
    /// One repository listed in a configuration file: its name, the application a program works
    /// with in it, and (in the derived types) where the repository is.
    /// </summary>
    [XmlInclude(typeof(VGFileRepositoryData))]
    [XmlInclude(typeof(VGSQLServerRepositoryData))]
    [XmlInclude(typeof(VGOracleRepositoryData))]
    [XmlInclude(typeof(VGServerClientRepositoryData))]
    [XmlInclude(typeof(VGIdentityServerClientRepositoryData))]
    public abstract class VGRepositoryData
    {
        protected VGRepositoryData()
        {
        }

        protected VGRepositoryData(string name)
        {
            Name = name;
        }

        [XmlAttribute("name")]
        public string Name { get; set; }

        /// <summary>The application of the repository that the configured program is.</summary>
        [XmlAttribute("applicationId")]
        public Guid ApplicationId { get; set; }

        /// <summary>The application's identifier as text (as configuration tools compare it).</summary>
        [XmlIgnore]
        public string ApplicationRepositoryId => ApplicationId.ToString();

        /// <summary>How the programs configured with these data let users log on.</summary>
        [XmlAttribute("supportedAuthenticationModes"), System.ComponentModel.DefaultValue(VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows)]
        public VGAuthenticationMode SupportedAuthenticationModes { get; set; } = VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows;

        /// <summary>Whether a program may open an anonymous session.</summary>
        [XmlAttribute("anonymousSession")]
        public bool IsAnonymousSessionSupported { get; set; }

        /// <summary>Minutes the runtime keeps what it read before reading again (0: always read).</summary>
        [XmlAttribute("cacheDuration")]
        public int CacheDuration { get; set; }

        /// <summary>Assembly-qualified name of the console node type that shows this kind of repository.</summary>
        [XmlIgnore]
        public abstract string TypeName { get; }

        /// <summary>The kind of repository (the name of the data type without its VG prefix and RepositoryData suffix).</summary>
        [XmlIgnore]
        public string RepositoryConnectionTypeName => GetType().Name.Replace("RepositoryData", string.Empty).Replace("VG", string.Empty);

        /// <summary>Where the repository is, to show (without passwords).</summary>
        [System.Xml.Serialization.XmlIgnore]
        public virtual string DisplayInformation => Name;

        /// <summary>A text that names the repository's place: two data with the same code reach the same repository.</summary>
        public string GetCode() => GetType().FullName + "|" + DisplayInformation;

        public VGRepositoryData Clone() => (VGRepositoryData)MemberwiseClone();

        /// <summary>The web portal the programs sign in through (as text), if any.</summary>
        [XmlAttribute("webPortal")]
        public string WebPortal { get; set; }

        /// <summary>
        /// Hides the secrets of the data before they are written into a configuration file; the
        /// data of a file repository (its folder) hold none.
        /// </summary>
        public virtual void Encrypt()
        {
        }

        public override string ToString() => Name;
    }
}
