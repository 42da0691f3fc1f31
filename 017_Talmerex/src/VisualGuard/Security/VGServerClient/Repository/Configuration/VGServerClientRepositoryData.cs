/*
 * Configuration entry for a repository reached through a server, serialized to XML with its
 * address, naming the console node type that shows it.
 */
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.VGServerClient.Repository.Configuration
{
    /// <summary>A repository reached through a repository server at an address.</summary>
    public class VGServerClientRepositoryData : VGRepositoryData
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to rebuild the entry when
        /// reading.
        /// </summary>
        public VGServerClientRepositoryData()
        {
        }

        public VGServerClientRepositoryData(string url)
        {
            Url = url;
        }

        [XmlAttribute("url")]
        public string Url { get; set; }

        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.VGServer.VGServerRepositoryNode, VisualGuardConsole";
    }
}
