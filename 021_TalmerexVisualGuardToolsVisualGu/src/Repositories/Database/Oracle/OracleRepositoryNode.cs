/*
 * Represents an Oracle repository in the console tree. On top of the database base it adds a
 * connection-dependent icon, a header image, a type name, the configuration type to serialize, and
 * the repository upgrade flow. The icon is cached in a field and cleared by the connect and
 * disconnect handlers, so the next read picks the icon again. UpgradeRepository asks for
 * confirmation through one of two dialog paths, chosen by the upgrade action. It then runs the
 * repository manager's migration and turns any exception into a shown message and a false result.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Oracle.Repository;
using Talmerex.VisualGuard.Security.Oracle.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.Database.Oracle
{
    /// <summary>
    /// Data base repository node.
    /// </summary>
    public class OracleRepositoryNode : DatabaseRepositoryNode
    {
        /// <summary>
        /// Same instance given to the base constructor, kept with its Oracle-specific type.
        /// </summary>
        private VGOracleRepositoryData data;
        /// <summary>
        /// Cache for Image; null means the next read rebuilds it.
        /// </summary>
        private NamedImage image;
        private const string AddDatabaseUserAction = "AddDatabaseUserAction";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Configuration data</param>
        public OracleRepositoryNode(VGOracleRepositoryData data)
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
                // Built lazily: when connected, the icon is loaded by this type's resource lookup;
                // otherwise the base image is reused. The result stays until OnConnected or
                // OnDisconnected clears it.
                if (image == null)
                {
                    if (this.IsConnected == true)
                    {
                        image = NamedImage.CreateImage(this.GetType(), "ConnectedOracleRepositoryNode.ico");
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
            get { return "OracleRepositoryNode.ico"; }
        }

        /// <summary>
        /// Gets all type that are include into the configuration.
        /// This method permitted to help in the serialize process.
        /// </summary>
        public override Type[] GetConfigurationIncludedType()
        {
            // Lists only the Oracle data type, so it is the one extra type offered to
            // serialization.
            return new Type[] { typeof(VGOracleRepositoryData) };
        }

        #region Menu actions

        protected override void SetSecurity()
        {

            base.SetSecurity();

        }

        protected override bool UpgradeRepository(VGRepositoryUpgradeAction upgradeAction)
        {
            // For RepositoryMustBeUpToDate, the user confirms twice: first a Yes/No question whose
            // default button is No, then a confirmation form. Any other action shows the migration
            // form instead. Every refusal returns false before anything migrates.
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

            // Built from the node's repository configuration; reaching return true means
            // NeedToMigrate(true) finished without throwing.
            VGRepositoryManager repositoryManager = new VGRepositoryManager(this.RepositoryConfigurationData);
            try
            {
                repositoryManager.NeedToMigrate(true);
                return true;
            }
            catch (Exception ex)
            {
                // Traced at warning level first. A TargetInvocationException that has an inner
                // exception is unwrapped, so the message shown comes from the inner error; the
                // false result marks the upgrade as not done.
                VGTrace.TraceExceptionIf(VGTrace.TraceWarning, ex);
                if (ex is System.Reflection.TargetInvocationException && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                ShowException(ex as Exception, false, true, SR.UnableToMigrateRepository(ex.Message));
                return false;
            }
        }

        internal override string RepositoryTypeName
        {
            // Short type name reported to the base repository node.
            get { return "Oracle"; }
        }
        #endregion
    }
}
