#pragma warning disable CS1591

#region Imports

using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;

#endregion Imports

namespace Talmerex.VisualGuard.NorthwindSample {

    //Provides a complete layer of database services
    public class DataLib {
        // The name of the location where the application is running from
        public string RunTimePath;

        // The Database connection string to use
        private string RunTimeConn = @"Provider=Microsoft.Jet.OLEDB.4.0; Data Source=[#ACCESS_DB_DIR#]Northwind.mdb;user id=;password=;";

        // What type of database? You can either use Microsoft.Jet or SQL Server

        private const string DB_ACCESS = "Microsoft Access";
        private const string DB_SQLSERVER = "MS SQL Server";
        private const string ACCESS_DB_DIR = "[#ACCESS_DB_DIR#]";

        public string DBType = DB_ACCESS;

        // DB connection string
        private string strConn;

        // Called when the connection status changes
        public delegate void ConnectionStatusChangeEventHandler(string status);

        /// <summary>
        /// Returns the connection String
        /// </summary>
        public string ConnectionString {
            // This getter can change RunTimePath, so reading ConnectionString fills in the
            // executable's folder once when the path is empty and the placeholder is present.
            // Later reads keep the path that was stored.
            get {
                // If a Run Time path was not passed, try getting it from the executable path itself...
                if (Strings.Len(RunTimePath) < 1 & (Strings.InStr(RunTimeConn, ACCESS_DB_DIR, CompareMethod.Binary) > 0)) {
                    // Only works for Access DB...
                    RunTimePath = Strings.Mid(Application.ExecutablePath, 1, Strings.InStrRev(Application.ExecutablePath, @"\", -1, CompareMethod.Binary) - 1);
                }

                // If the Run Path is not terminated with the \, append it..
                if (Strings.Right(RunTimePath, 1) != @"\") {
                    // Because the path always gets a trailing backslash, the placeholder in the
                    // connection string is written directly before the file name. For example,
                    // "C:\App" becomes "C:\App\" and the data source becomes
                    // "C:\App\Northwind.mdb".
                    RunTimePath += @"\";
                }

                // Every occurrence of the placeholder is replaced, starting at position 1, with
                // case-sensitive comparison. If the string has no placeholder, it comes back
                // unchanged.
                return Strings.Replace(RunTimeConn, ACCESS_DB_DIR, RunTimePath, 1, -1, CompareMethod.Binary);
            }
        }

        // A new event called when the class is in the midst of connecting to the database
        public event ConnectionStatusChangeEventHandler ConnectionStatusChange;

        // Called when some error occured when connecting to the database
        public delegate void ConnectionFailureEventHandler(string reason);

        public event ConnectionFailureEventHandler ConnectionFailure;

        // Called when the connection to the database was established
        public delegate void ConnectionCompletedEventHandler(bool success);

        public event ConnectionCompletedEventHandler ConnectionCompleted;
        protected bool DidPreviouslyConnect = false;

        // Connection Object
        private System.Data.IDbConnection _mainConnection = null;

        //-----------------------------------------------------------------------------

        public DataLib() {
            InitClass();
        }

        //---------------------------------------------------------------
        //Initialize the internal class stuff
        private void InitClass() {
        }

        /// <summary>
        /// Checks the connection, establishes new one if necesary
        /// </summary>
        public bool CheckConnection() {
            // DidPreviouslyConnect is set only after Open succeeds. After a failure, the next call
            // tries again. After a success, the connection is never opened again, even if it has
            // since closed.
            if (!DidPreviouslyConnect) {
                if (ConnectionStatusChange != null) {
                    ConnectionStatusChange("Connecting to Database server..");
                }
                try {
                    // Open the connection
                    if (ConnectionString.Length < 1) {
                        throw new Exception("DataLib::CheckConnection --> No connection string specified!");
                    } else {
                        // The old reference is dropped before a new connection is built, and it is
                        // not closed here.
                        _mainConnection = null;
                    }

                    // Any DBType value other than DB_ACCESS is treated as SQL Server.
                    if (DBType == DB_ACCESS) {
                        _mainConnection = new System.Data.OleDb.OleDbConnection(ConnectionString);
                    } else {
                        _mainConnection = new System.Data.SqlClient.SqlConnection(ConnectionString);
                    }

                    _mainConnection.Open();

                    // Set state flags...
                    DidPreviouslyConnect = true;

                    if (ConnectionCompleted != null) {
                        ConnectionCompleted(true);
                    }

                    // Success
                    return true;
                } catch (Exception ex) {
                    if (ConnectionFailure != null) {
                        ConnectionFailure(ex.Message);
                    }
                    return false;
                }
            } else {
                //already connected
                return true;
            }
        }

        //--------------------------------------------------------
        //Get a datatable without parms.
        public DataTable GetDataTable(string strSQL) {
            try {
                // The result is ignored. The adapter below opens its own connection from
                // ConnectionString, so filling does not depend on _mainConnection.
                CheckConnection();

                DataSet dst = new DataSet();
                IDataAdapter d;

                if (DBType == DB_ACCESS) {
                    d = new System.Data.OleDb.OleDbDataAdapter(strSQL, ConnectionString);
                } else {
                    d = new System.Data.SqlClient.SqlDataAdapter(strSQL, ConnectionString);
                }

                // AddWithKey brings primary key information into the filled tables along with the
                // columns.
                d.MissingSchemaAction = MissingSchemaAction.AddWithKey;

                d.Fill(dst);

                // Only the first result table is returned, and this throws if the query produced
                // no table.
                return dst.Tables[0];
            } catch (Exception e) {
                throw new Exception("DataLib::GetDataTable --> " + e.Message, e);
            }
        }

        //------------------------------------------------------------
        //Retrieve a dataset without parms.
        public DataSet GetDataSet(string strSQL) {
            try {
                CheckConnection();

                DataSet dst = new DataSet();
                IDataAdapter d;

                if (DBType == DB_ACCESS) {
                    d = new System.Data.OleDb.OleDbDataAdapter(strSQL, ConnectionString);
                } else {
                    d = new System.Data.SqlClient.SqlDataAdapter(strSQL, ConnectionString);
                }

                d.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                d.Fill(dst);

                return dst;
            } catch (Exception e) {
                // The message prefix names GetDataTable even though the error comes from
                // GetDataSet.
                throw new Exception("DataLib::GetDataTable --> " + e.Message, e);
            }
        }

        //-------------------------------------------------------
        // Fill an existing dataset..
        public bool FillDataset(string strSQL, DataSet callerDataset, string strDatasetName) {
            try {
                // When CheckConnection fails it returns false without throwing, so execution
                // continues here either way.
                if (!DidPreviouslyConnect) {
                    CheckConnection();
                }

                IDataAdapter d;

                if (DBType == DB_ACCESS) {
                    d = new System.Data.OleDb.OleDbDataAdapter(strSQL, ConnectionString);
                } else {
                    d = new System.Data.SqlClient.SqlDataAdapter(strSQL, ConnectionString);
                }
                d.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                // Fill adds the rows to the table named strDatasetName in callerDataset (or its
                // default table names when no name is given), and this method returns true
                // whenever Fill does not throw.
                if (string.IsNullOrEmpty(strDatasetName)) {
                    d.Fill(callerDataset);
                } else {
                    ((System.Data.Common.DbDataAdapter)d).Fill(callerDataset, strDatasetName);
                }
                return true;
            } catch (Exception e) {
                throw new Exception("DataLib::FillDataSet --> " + e.Message, e);
            }
        }

        /// <summary>
        /// A generic routine to execute SQL against the current DB
        /// </summary>
        public long ExecuteSQL(string strSQL) {
            try {
                if (!DidPreviouslyConnect) {
                    CheckConnection();
                }

                // This uses the shared _mainConnection. If it was never opened, CreateCommand
                // fails, and the error is wrapped below with this method's name.
                System.Data.IDbCommand objcmd = _mainConnection.CreateCommand();
                objcmd.CommandText = strSQL;
                // The affected-row count is widened from int to long.
                return objcmd.ExecuteNonQuery();
            } catch (Exception e) {
                throw new Exception("DataLib::ExecuteSQL --> " + e.Message, e);
            }
        }

        /// <summary>
        /// A generic routine to get the SQL Command for fast retrieval of rows...
        /// </summary>
        public System.Data.IDbCommand GetSQLCommand(string strSQL) {
            try {
                if (!DidPreviouslyConnect) {
                    CheckConnection();
                }

                System.Data.IDbCommand objcmd = _mainConnection.CreateCommand();
                objcmd.CommandText = strSQL;
                // The command is returned without being executed here.
                return objcmd;
            } catch (Exception e) {
                throw new Exception("DataLib::GetSQLCommand --> " + e.Message, e);
            }
        }

        /// <summary>
        /// Builds an adapter bound to the connection string rather than to the shared connection,
        /// and it is not filled here. MissingSchemaAction is left at its default.
        /// </summary>
        public System.Data.IDbDataAdapter GetSQLAdapter(string strSQL) {
            try {
                if (!DidPreviouslyConnect) {
                    CheckConnection();
                }

                IDbDataAdapter dataAdapter;
                if (DBType == DB_ACCESS) {
                    dataAdapter = new System.Data.OleDb.OleDbDataAdapter(strSQL, ConnectionString);
                } else {
                    dataAdapter = new System.Data.SqlClient.SqlDataAdapter(strSQL, ConnectionString);
                }

                return dataAdapter;
            } catch (Exception e) {
                throw new Exception("DataLib::GetSQLAdapter --> " + e.Message, e);
            }
        }
    }
}
