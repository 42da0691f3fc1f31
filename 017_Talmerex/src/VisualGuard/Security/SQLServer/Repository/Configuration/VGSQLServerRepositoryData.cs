using System;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration
{
    /// <summary>A SQL Server repository in a configuration: its connection string and how to log on.</summary>
    public class VGSQLServerRepositoryData : VGRepositoryData
    {
        public VGSQLServerRepositoryData()
        {
        }

        public VGSQLServerRepositoryData(string name, VGAuthenticationMode authenticationMode, bool encrypted, Guid applicationId, string connectionString) : base(name)
        {
            AuthenticationMode = authenticationMode;
            Encrypted = encrypted;
            ApplicationId = applicationId;
            ConnectionString = connectionString;
        }

        [XmlAttribute("connectionString")]
        public string ConnectionString { get; set; }

        [XmlAttribute("authenticationMode")]
        public VGAuthenticationMode AuthenticationMode { get; set; }

        [XmlAttribute("encrypted")]
        public bool Encrypted { get; set; }

        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.SQLServer.SQLServerRepositoryNode, VisualGuardConsole";
    }
}
