/*
 * Wraps an existing SQL Server repository configuration so it can be edited in a property grid.
 * The constructor passes the name, authentication modes, anonymous-session flag and application id
 * to the base constructor, then Clone copies the remaining settings from the wrapped object.
 * ConnectionString is edited through VGSQLServerConnectionStringEditor, and
 * GetSqlServerRepositoryData builds its result from a clone of the wrapped data.
 */
#region Talmerex.VisualGuard.Tools.VisualGuardConsole namespace declaration
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
#endregion
{
    #region Namespaces

    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Xml.Serialization;

    using Talmerex.VisualGuard.Security.Common;
    using Talmerex.VisualGuard.Security.Database;
    using Talmerex.VisualGuard.Security.Repository.Configuration;
    using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
    #endregion

    [XmlRoot("repository", Namespace = "http://www.visual-guard.com/01-09-2005/security")]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DefaultProperty("ConnectionString")]
    public class VGSQLServerRepositoryDataUI : VGSQLServerRepositoryData
    {
        #region Fields

        private VGSQLServerRepositoryData _repoData;
        #endregion

        #region Constructor

        /// <summary>
        /// Leaves _repoData null, so Clone and GetSqlServerRepositoryData throw
        /// NullReferenceException on an instance built this way.
        /// </summary>
        public VGSQLServerRepositoryDataUI()
        {

        }

        public VGSQLServerRepositoryDataUI(VGRepositoryData repoData)
            : base(repoData.Name, repoData.SupportedAuthenticationModes, repoData.IsAnonymousSessionSupported, repoData.ApplicationId, string.Empty)
        {
            // A null repoData fails earlier, with NullReferenceException, while the base
            // constructor arguments are evaluated.
            if (!(repoData is VGSQLServerRepositoryData))
                throw new VGInvalidOperationException("Not a valid SQL Repository data");

            _repoData = repoData as VGSQLServerRepositoryData;
            Clone();
        }
        #endregion

        #region Overrides

        [XmlAttribute("connectionString")]
        [Description("The connection string used to connect to the database containing the Visual Guard repository")]
        [Editor(typeof(VGSQLServerConnectionStringEditor), typeof(UITypeEditor))]
        public override string ConnectionString
        {

            get
            {
                return base.ConnectionString;
            }
            set
            {
                // Setting the string clears displayInfo. The decrypted copy is refreshed only for
                // a non-empty value, so null or empty leaves the previous uncryptedConnection in
                // place.
                displayInfo = null;
                base.ConnectionString = value;
                if (value != null && value.Length > 0) {
                    uncryptedConnection = base.Uncrypt(value);
                }
            }
        }
        #endregion
        #region Internal Methods
        public VGRepositoryData GetSqlServerRepositoryData()
        {

            // Works on the result of _repoData.Clone(), passes it to the base Clone overload and
            // returns that object.
            VGSQLServerRepositoryData clone = (VGSQLServerRepositoryData)_repoData.Clone();
            base.Clone(clone);
            return clone;
        }

        public void Clone()
        {
            this.uncryptedConnection = _repoData.uncryptedConnection;
            this.IncludeWindowsGroups = _repoData.IncludeWindowsGroups;
            this.CacheDuration = _repoData.CacheDuration;
            this.WebPortal = _repoData.WebPortal;
            this.OfflineStore = _repoData.OfflineStore;
            this.IsPerformanceTracingEnabled = _repoData.IsPerformanceTracingEnabled;
            // ConnectionString is assigned last because its setter overwrites uncryptedConnection
            // whenever the string is non-empty; for an empty string the value copied at the top is
            // kept.
            this.ConnectionString = _repoData.ConnectionString;

        }
        #endregion

    }
}
