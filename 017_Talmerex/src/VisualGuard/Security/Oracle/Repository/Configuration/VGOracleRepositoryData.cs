/*
 * Configuration record of an Oracle repository: the database settings its base keeps, plus the
 * schema, written as an XML attribute.
 */
using System;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Database.Configuration;

namespace Talmerex.VisualGuard.Security.Oracle.Repository.Configuration
{
    /// <summary>An Oracle repository in a configuration: its schema besides the connection.</summary>
    public class VGOracleRepositoryData : VGDatabaseRepositoryData
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to read the record back.
        /// </summary>
        public VGOracleRepositoryData()
        {
        }

        public VGOracleRepositoryData(string name, string schema, VGAuthenticationMode authenticationMode, bool encrypted, Guid applicationId, string connectionString)
            : base(name, authenticationMode, encrypted, applicationId, connectionString)
        {
            Schema = schema;
        }

        [XmlAttribute("schema")]
        public string Schema { get; set; }

        /// <summary>
        /// A fixed assembly-qualified type name, the same for every Oracle repository.
        /// </summary>
        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.Oracle.OracleRepositoryNode, VisualGuardConsole";
    }
}
