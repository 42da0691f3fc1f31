using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.Configuration
{
    /// <summary>
    /// The "VisualGuardConfiguration" section of a configuration file: the repositories it lists and
    /// the one used by default.
    /// </summary>
    [XmlRoot("VisualGuardConfiguration")]
    public class VGSecuritySettings
    {
        public const string SectionName = "VisualGuardConfiguration";

        [XmlAttribute("defaultRepository")]
        public string DefaultRepositoryProviderName { get; set; } = string.Empty;

        [XmlArray("repositories")]
        public VGRepositoryDataCollection Repositories { get; set; } = new VGRepositoryDataCollection();

        /// <summary>The default repository, or the first one when no default is named.</summary>
        [XmlIgnore]
        public VGRepositoryData DefaultRepository
        {
            get
            {
                VGRepositoryData data = Repositories.Get(DefaultRepositoryProviderName);
                if (data == null && Repositories.Count > 0)
                {
                    data = Repositories[0];
                }
                return data;
            }
        }
    }
}
