/*
 * Holds the registry key paths, value names and value data used to register a sample database
 * through ODBC. Each key path comes in a 32-bit form, which goes through Wow6432Node (the
 * redirected view that 32-bit programs use on 64-bit Windows), and a 64-bit form. Full keys are
 * built by joining these strings with Separator.
 */
namespace Talmerex.VisualGuard.Security.Sample.ProjectInstaller.VGUtils.PB
{
    class RegistryConstants
    {
        //^(32|64)Bit:(HKEY_CURRENT_USER\\)?SOFTWARE\\Wow6432Node\\ODBC\\ODBCINST\.INI\\ODBC Drivers$
        internal const string str32SQLAnyWhere_ODBCDrivers = @"SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI\ODBC Drivers";
        //^(32|64)Bit:(HKEY_CURRENT_USER\\)?SOFTWARE\\ODBC\\ODBCINST\.INI\\ODBC Drivers$
        internal const string str64SQLAnyWhere_ODBCDrivers = @"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers";


        //^(32|64)Bit:(HKEY_CURRENT_USER\\)?SOFTWARE\\Wow6432Node\\ODBC\\ODBCINST\.INI$
        internal const string str32SQLAnyWhere_ODBCInst = @"SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI";
        //^(32|64)Bit:(HKEY_CURRENT_USER\\)?SOFTWARE\\ODBC\\ODBCINST\.INI$
        internal const string str64SQLAnyWhere_ODBCInst = @"SOFTWARE\ODBC\ODBCINST.INI";

        //^(32|64)Bit:(HKEY_CURRENT_USER\\)?SOFTWARE\\Wow6432Node\\ODBC\\ODBC\.INI$
        internal const string str32SQLAnyWhere_ODBC_INI = @"SOFTWARE\Wow6432Node\ODBC\ODBC.INI";
        //^(32|64)Bit:(HKEY_CURRENT_USER\\)?SOFTWARE\\ODBC\\ODBC\.INI$
        internal const string str64SQLAnyWhere_ODBC_INI = @"SOFTWARE\ODBC\ODBC.INI";

        /// <summary>
        /// Name of the subkey under ODBC.INI that lists the data source names.
        /// </summary>
        internal const string OdbcDataSources = @"ODBC Data Sources";
        //^(32|64)Bit:(HKEY_LOCAL_MACHINE\\SOFTWARE\\ODBC\\ODBC\.INI\\)?SQL Anywhere 10$
        internal const string SQLAnywhere10 = @"SQL Anywhere 10";
       //^(32|64)Bit:(HKEY_LOCAL_MACHINE\\SOFTWARE\\ODBC\\ODBC\.INI\\)?SQL Anywhere 11$
        internal const string SQLAnywhere11 = @"SQL Anywhere 11";
        /// <summary>
        /// Driver names for versions 10, 11, 12 and 16 are listed, so a caller can match whichever
        /// one is installed.
        /// </summary>
        internal const string SQLAnywhere12 = @"SQL Anywhere 12";
        internal const string SQLAnywhere16 = @"SQL Anywhere 16";
        
        /// <summary>
        /// Joins key segments. For example, str64SQLAnyWhere_ODBC_INI + Separator + OdbcDataSources
        /// gives SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources.
        /// </summary>
        internal const string Separator = @"\";

        internal const string Driver = @"Driver";
        /// <summary>
        /// Name of the data source. Its key under ODBC.INI holds the value names that follow.
        /// </summary>
        internal const string TalmerexSample = @"TalmerexSample";
        internal const string AutoStop_Key = @"AutoStop";
        internal const string DatabaseFile_Key = @"DatabaseFile";
        internal const string Description_Key = @"Description";
        /// <summary>
        /// Has the same text as Driver above, so either constant yields the same value name.
        /// </summary>
        internal const string Driver_Key = @"Driver";
        internal const string Integrated_Key = @"Integrated";
        internal const string Pwd_Key = @"PWD";
        internal const string Uid_Key = @"UID";

        /// <summary>
        /// Data for the value names above, matched by their prefix. For example, AutoStop_Key is
        /// written with AutoStop_Value.
        /// </summary>
        internal const string AutoStop_Value = @"YES";
        internal const string Description_Value = @"Sample DB of Visual Guard";
        internal const string Integrated_Value = @"NO";
        internal const string Pwd_Value = @"sql";
        internal const string Uid_Value = @"dba";
    }
}
