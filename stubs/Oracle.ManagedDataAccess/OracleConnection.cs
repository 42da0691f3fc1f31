// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnection. There is no Oracle client on this
// system: the connection string is kept and checked, and Open fails as a provider that cannot reach
// its server does.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnection : DbConnection
    {
        string connectionString = string.Empty;
        ConnectionState state = ConnectionState.Closed;

        public OracleConnection()
        {
        }

        public OracleConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = new OracleConnectionStringBuilder(value ?? string.Empty).ConnectionString; }
        }

        public override string Database => string.Empty;

        public override string DataSource => new OracleConnectionStringBuilder(connectionString).DataSource;

        public override string ServerVersion => string.Empty;

        public override ConnectionState State => state;

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Always throws InvalidOperationException; the real managed provider opens a connection to
        /// the server or, when it cannot, throws OracleException.
        /// </summary>
        public override void Open()
        {
            if (string.IsNullOrEmpty(DataSource))
            {
                throw new InvalidOperationException("The connection string has no Data Source.");
            }
            throw new InvalidOperationException("Unable to connect to the Oracle data source '" + DataSource + "': no Oracle client is available.");
        }

        public override void Close()
        {
            state = ConnectionState.Closed;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new InvalidOperationException("The connection is not open.");
        }

        /// <summary>
        /// Throws here; the real connection returns a new OracleCommand bound to it.
        /// </summary>
        protected override DbCommand CreateDbCommand()
        {
            throw new NotSupportedException();
        }
    }
}
