using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.Files.Repository.Configuration
{
    /// <summary>
    /// A file repository in a configuration: the folder of its files. A relative path is taken from
    /// the program's folder.
    /// </summary>
    public class VGFileRepositoryData : VGRepositoryData
    {
        public VGFileRepositoryData()
        {
        }

        public VGFileRepositoryData(string name, string path) : base(name)
        {
            Path = path;
        }

        public VGFileRepositoryData(string name, VGAuthenticationMode authenticationModes, bool anonymousSessionSupported, System.Guid applicationId, string path) : base(name)
        {
            SupportedAuthenticationModes = authenticationModes;
            IsAnonymousSessionSupported = anonymousSessionSupported;
            ApplicationId = applicationId;
            Path = path;
        }

        [XmlAttribute("path")]
        public string Path { get; set; }

        /// <summary>The folder of the repository's files.</summary>
        public override string DisplayInformation => Talmerex.VisualGuard.Security.Repository.VGRepositoryManager.GetFileRepositoryFolder(this);

        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File.FileRepositoryNode, VisualGuardConsole";
    }
}
