using System;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.Oracle.Repository.Configuration
{
    /// <summary>An Oracle repository in a configuration: schema, connection string and how to log on.</summary>
    public class VGOracleRepositoryData : VGRepositoryData
    {
        public VGOracleRepositoryData()
        {
        }

        public VGOracleRepositoryData(string name, string schema, VGAuthenticationMode authenticationMode, bool encrypted, Guid applicationId, string connectionString) : base(name)
        {
            Schema = schema;
            AuthenticationMode = authenticationMode;
            Encrypted = encrypted;
            ApplicationId = applicationId;
            ConnectionString = connectionString;
        }

        [XmlAttribute("schema")]
        public string Schema { get; set; }

        [XmlAttribute("connectionString")]
        public string ConnectionString { get; set; }

        [XmlAttribute("authenticationMode")]
        public VGAuthenticationMode AuthenticationMode { get; set; }

        [XmlAttribute("encrypted")]
        public bool Encrypted { get; set; }

        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.Oracle.OracleRepositoryNode, VisualGuardConsole";
    }
}
