using System;
using Talmerex.VisualGuard.Security.Database.Configuration;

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

        public override string TypeName => "Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.SQLServer.SQLServerRepositoryNode, VisualGuardConsole";
    }
}
