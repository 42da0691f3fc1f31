// Stand-in for Oracle.ManagedDataAccess.Client.OracleConnectionStringBuilder: reads and writes the
// keywords of an Oracle connection string ("Data Source", "User Id", "Password").
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public sealed class OracleConnectionStringBuilder : DbConnectionStringBuilder
    {
        public OracleConnectionStringBuilder()
        {
        }

        public OracleConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get { return Get("Data Source"); }
            set { this["Data Source"] = value; }
        }

        public string UserID
        {
            get { return Get("User Id"); }
            set { this["User Id"] = value; }
        }

        public string Password
        {
            get { return Get("Password"); }
            set { this["Password"] = value; }
        }

        string Get(string keyword)
        {
            object value;
            return TryGetValue(keyword, out value) ? System.Convert.ToString(value) : string.Empty;
        }
    }
}
