using System;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Database.Configuration;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration
{
    /// <summary>A SQL Server repository in a configuration.</summary>
    public class VGSQLServerRepositoryData : VGDatabaseRepositoryData
    {
        public VGSQLServerRepositoryData()
        {
        }

        public VGSQLServerRepositoryData(string name, VGAuthenticationMode authenticationMode, bool encrypted, Guid applicationId, string connectionString)
            : base(name, authenticationMode, encrypted, applicationId, connectionString)
        {
        }

        /// <summary>Windows groups of the accounts count as their groups.</summary>
        [XmlAttribute("includeWindowsGroups")]
        public bool IncludeWindowsGroups { get; set; }

        /// <summary>The runtime keeps a local copy of what it read, to work when the server cannot be reached.</summary>
        [XmlAttribute("offlineStore")]
        public bool OfflineStore { get; set; }

        /// <summary>The runtime measures its calls to the repository (see VGPerformanceTracing).</summary>
        [XmlAttribute("performanceTracing")]
        public bool IsPerformanceTracingEnabled { get; set; }

        /// <summary>The connection string in clear, as the console edits it.</summary>
        [XmlIgnore]
        public string uncryptedConnection;

        /// <summary>The cached text shown for the repository (cleared when the connection string changes).</summary>
        [XmlIgnore]
        protected string displayInfo;

        /// <summary>
        /// The connection string in clear: a string written in clear is returned as it is; an
        /// encrypted one needs the repository's storage key, which is not kept here.
        /// </summary>
        public string Uncrypt(string connectionString)
        {
            if (Encrypted)
            {
                throw new NotSupportedException("the connection string of '" + Name + "' is encrypted with a key this runtime does not hold");
            }
            return connectionString;
        }

        /// <summary>Copies these data's settings onto the target (a SQL Server repository's too, when it is one).</summary>
        public void Clone(VGRepositoryData target)
        {
            target.Name = Name;
            target.ApplicationId = ApplicationId;
            target.SupportedAuthenticationModes = SupportedAuthenticationModes;
            target.IsAnonymousSessionSupported = IsAnonymousSessionSupported;
            target.CacheDuration = CacheDuration;
            target.WebPortal = WebPortal;
            VGDatabaseRepositoryData database = target as VGDatabaseRepositoryData;
            if (database != null)
            {
                database.ConnectionString = ConnectionString;
                database.AuthenticationMode = AuthenticationMode;
                database.Encrypted = Encrypted;
            }
            VGSQLServerRepositoryData sql = target as VGSQLServerRepositoryData;
            if (sql != null)
            {
                sql.IncludeWindowsGroups = IncludeWindowsGroups;
                sql.OfflineStore = OfflineStore;
                sql.IsPerformanceTracingEnabled = IsPerformanceTracingEnabled;
                sql.uncryptedConnection = uncryptedConnection;
            }
        }

        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.SQLServer.SQLServerRepositoryNode, VisualGuardConsole";
    }
}
