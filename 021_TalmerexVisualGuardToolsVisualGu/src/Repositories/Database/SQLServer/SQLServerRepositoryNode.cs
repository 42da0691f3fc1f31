/*
 * Represents a SQL Server repository in the console tree. On top of the database base it adds a
 * connection-dependent icon, a header image, a type name, the configuration type to serialize, and
 * the repository upgrade flow. The icon is cached and cleared by the connect and disconnect
 * handlers. UpgradeRepository confirms through one of two dialog paths, then runs the repository
 * manager's migration. Unlike a handler that catches, it lets any exception from that migration
 * reach the caller.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.SQLServer.Repository;
using Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Common.UI.Nodes;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.SQLServer
{
    /// <summary>
    /// Data base repository node.
    /// </summary>
    public class SQLServerRepositoryNode : DatabaseRepositoryNode
    {
        /// <summary>
        /// Same instance given to the base constructor, kept with its SQL Server-specific type.
        /// </summary>
        private VGSQLServerRepositoryData data;
        /// <summary>
        /// Cache for Image; null means the next read rebuilds it.
        /// </summary>
        private NamedImage image;
        private const string AddDatabaseUserAction = "AddDatabaseUserAction";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Configuration data</param>
        public SQLServerRepositoryNode(VGSQLServerRepositoryData data)
            : base(data)
        {
            this.data = data;
        }

        /// <summary>
        /// Gets the image for displaying of the repository.
        /// </summary>
        /// <returns>The image.</returns>
        public override NamedImage Image
        {
            get
            {
                // Built lazily: when connected, the icon is loaded through this type; otherwise
                // the base image is reused. The cached value stays until a connect or disconnect
                // clears it.
                if (image == null)
                {
                    if (this.IsConnected == true)
                    {
                        image = NamedImage.CreateImage(this.GetType(), "ConnectedSQLServerRepositoryNode.ico");
                    }
                    else
                    {

                        image = base.Image;
                    }
                }

                return image;
            }
        }

        /// <summary>
        /// Occurs when the repository is connected.
        /// </summary>
        /// <param name="e">Arguments of the event.</param>
        protected override void OnConnected(NodeChangedEventArgs e)
        {
            // Clearing the cache makes the next Image read choose again from IsConnected.
            image = null;
            base.OnConnected(e);
        }

        /// <summary>
        /// Occurs when the repository is disconnected.
        /// </summary>
        /// <param name="e">Arguments of the event.</param>
        protected override void OnDisconnected(NodeChangedEventArgs e)
        {
            image = null;
            base.OnDisconnected(e);
        }

        internal override string HeaderImageName
        {
            // Header uses a PNG resource, unlike the ICO names used for the node icons.
            get { return "SQLServerRepositoryNodeHeader.png"; }
        }

        /// <summary>
        /// Gets all type that are include into the configuration.
        /// This method permitted to help in the serialize process.
        /// </summary>
        public override Type[] GetConfigurationIncludedType()
        {
            return new Type[] { typeof(VGSQLServerRepositoryData) };
        }

        #region Menu actions

        protected override void SetSecurity()
        {

            base.SetSecurity();
        }

        internal override string RepositoryTypeName
        {
            get { return "SQLServer"; }
        }

        protected override bool UpgradeRepository(VGRepositoryUpgradeAction upgradeAction)
        {
            // For RepositoryMustBeUpToDate, a Yes/No question defaulting to No and then a
            // confirmation form must both be accepted. Other actions show the migration form. Any
            // refusal returns false before migrating.
            if (upgradeAction == VGRepositoryUpgradeAction.RepositoryMustBeUpToDate)
            {

                if (this.ShowMessage(SR.RepositoryMustBeMigratedWithNewMinimumVersion(VGProductInformation.MinimumRuntimeVersion), SR.LoginFormCaption(this.DisplayName), MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    return false;
                }

                DeleteNodeConfirmationForm deleteNodeConfirmationForm = new DeleteNodeConfirmationForm();
                deleteNodeConfirmationForm.Text = SR.MigrationConfirmationCaption;
                deleteNodeConfirmationForm.WarningMessage = SR.MigrationConfirmationMessage(this.DisplayName);
                if (this.ShowDialog(deleteNodeConfirmationForm) != DialogResult.OK)
                {
                    return false;
                }
            }
            else
            {
                RepositoryMigrationForm fmRepositoryMigration = new RepositoryMigrationForm(this);

                if (this.ShowDialog(fmRepositoryMigration) != DialogResult.OK)
                {
                    return false;
                }
            }

            // Built from the node's repository configuration. NeedToMigrate(true) runs with no
            // try/catch, so an exception it throws leaves the method instead of returning false.
            VGRepositoryManager repositoryManager = new VGRepositoryManager(this.RepositoryConfigurationData);


            repositoryManager.NeedToMigrate(true);

            return true;

        }
        #endregion
    }
}
