namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    /// <summary>
    /// What the import reads from the dialog: the deployment configuration file chosen. The
    /// account and database names are not asked for by this dialog and stay null, so the import
    /// uses the ones the configuration file holds.
    /// </summary>
    public partial class ImportDeploymentConfiguration
    {
        internal string FilePath
        {
            get { return txtConfigurationFilePath.Text; }
        }

        internal string UserName { get; set; }

        internal string Password { get; set; }

        internal string ClientDB { get; set; }

        internal string IdentityDB { get; set; }

        internal string TechnicalDB { get; set; }
    }
}
