namespace Talmerex.VisualGuard.Common.UI.OracleConfiguration
{
    /// <summary>Edits an Oracle connection string: the data source (TNS name or address), the user and the password.</summary>
    public class EditOracleConnectionStringForm : ConnectionStringEditorForm
    {
        public EditOracleConnectionStringForm()
        {
            this.Text = "Oracle connection";
            AddField("Data source:", "Data Source", false);
            AddField("User name:", "User Id", false);
            AddField("Password:", "Password", true);
        }
    }
}
