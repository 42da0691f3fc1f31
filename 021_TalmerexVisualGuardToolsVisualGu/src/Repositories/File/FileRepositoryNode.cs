/*
 * Presents a file-based repository as a console node, wrapping a VGFileRepositoryData whose Path
 * it exposes and resolves to an absolute path. The node icon is built lazily and cached; the
 * connect and disconnect handlers clear the cache so the next read matches the new connection
 * state. Upgrading first asks a question that depends on the upgrade action, then asks for a
 * second confirmation. It then runs the migration through a VGRepositoryManager built from the
 * node's configuration and reports any failure to the user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Database;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Repository;
using SR = Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles.RepositoryResources;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File
{
	/// <summary>
	/// Node representing a file repository.
	/// </summary>
	public sealed class FileRepositoryNode : RepositoryNode
	{
		/// <summary>
		/// Same object passed to the base constructor; RepositoryPath reads and writes its Path.
		/// </summary>
		private VGFileRepositoryData data;
		/// <summary>
		/// Cached icon; null means the next Image read rebuilds it from the current connection
		/// state.
		/// </summary>
		private NamedImage image = null;
		#region Constructors

		/// <summary>
		/// Create a new <see cref="FileRepositoryNode" /> for the given repository data.
		/// </summary>
		public FileRepositoryNode(VGFileRepositoryData data)
			: base(data)
		{
			this.data = data;
		}

		#endregion

		#region Public properties

		/// <summary>
		/// Get or Set the path of the repository.
		/// </summary>
		[Browsable(false)]
		public string RepositoryPath
		{
			get
			{
				// A rooted path is returned as stored, while a relative one is resolved against
				// the application base directory: with base C:\App\ and Path Data\..\Repo,
				// GetFullPath collapses the dot segments to C:\App\Repo.
				if (Path.IsPathRooted(data.Path))
				{
					return data.Path;
				}
				else
				{
					return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, data.Path));
				}
			}

			set
			{
				// Stores the value as given, relative or not; resolution happens only in the
				// getter.
				data.Path = value;
			}
		}

		/// <summary>
		/// Get the description of the repository.
		/// </summary>
		public override string Description
		{
			get
			{
				return this.RepositoryPath;
			}
		}

		/// <summary />
		public override NamedImage Image
		{
			get
			{
				// Once set, the image stays until OnConnected or OnDisconnected clears it, so it
				// reflects the state at the first read after a change.
				if (this.image == null)
				{
					if (this.IsConnected)
					{
						this.image = NamedImage.CreateImage(this.GetType(), "ConnectedFileRepositoryNode.ico");
					}
					else
					{
						this.image = base.Image;
					}
				}

				return this.image;
			}
		}
		#endregion

		#region Other Methods

		/// <summary>Set image reference to null</summary>
		/// <param name="e"></param>
		protected override void OnConnected(NodeChangedEventArgs e)
		{
			// Cleared before the base handler runs so any Image read from there picks the icon for
			// the new state.
			this.image = null;
			base.OnConnected(e);
		}

		/// <summary>Set image reference to null</summary>
		/// <param name="e"></param>
		protected override void OnDisconnected(NodeChangedEventArgs e)
		{
			this.image = null;
			base.OnDisconnected(e);
		}

		internal override string HeaderImageName
		{
			get
			{
				return "FileRepositoryNodeHeader.png";
			}
		}

		/// <summary>
		/// Migrates the repository.
		/// </summary>
		/// <param name="upgradeAction">The upgrade action.</param>
		/// <returns>
		/// True if the repository was migrated with success.
		/// </returns>
		protected override bool UpgradeRepository(VGRepositoryUpgradeAction upgradeAction)
		{
			// Both prompts default to No (Button2); answering No disconnects the repository and
			// stops the upgrade.
			if (upgradeAction == VGRepositoryUpgradeAction.WrongRepositoryVersion)
			{
				if (ShowMessage(SR.RepositoryMustBeMigratedWithNewMinimumVersion(VGProductInformation.MinimumRuntimeVersion), SR.LoginFormCaption(DisplayName), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					DisconnectRepository();
					return false;
				}
			}
			else
			{
				// The first database user's name goes into the warning; with no users the prompt
				// is skipped and the flow goes straight to the confirmation form.
				List<VGDBUser> users = this.Runtime.Repository.GetAllDBUsers();

				if (users.Count > 0)
				{
					string s2k = users[0].Name;
					if (ShowMessage(SR.DatabaseMustBeMigratedWithNewMinimumVersion(VGProductInformation.MinimumRuntimeVersion,s2k,this.RepositoryTypeName), SR.LoginFormCaption(DisplayName), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
					{
						DisconnectRepository();
						return false;
					}
				}
			}

			DeleteNodeConfirmationForm form = new DeleteNodeConfirmationForm();

			form.Text = SR.MigrationConfirmationCaption;
			form.WarningMessage = SR.MigrationConfirmationMessage(DisplayName);

			// Cancelling this second confirmation returns false without disconnecting, unlike
			// declining the first prompt.
			if (ShowDialog(form) != DialogResult.OK)
			{
				return false;
			}

			try
			{
				VGRepositoryManager repositoryManager = new VGRepositoryManager(this.RepositoryConfigurationData);
				repositoryManager.NeedToMigrate(true);
				return true;
			}
			catch (System.Exception e)
			{
				VGTrace.TraceExceptionIf(VGTrace.TraceWarning, e);

				// Unwraps a reflection wrapper so the message shown is the underlying error's own
				// message.
				if (e is System.Reflection.TargetInvocationException && e.InnerException != null)
				{
					e = e.InnerException;
				}

				ShowException(e, false, true, SR.UnableToMigrateRepository(e.Message));

				return false;
			}
		}

		/// <summary />
		public override System.Type[] GetConfigurationIncludedType()
		{
			// Reports VGFileRepositoryData as the single configuration type for this node.
			return new Type[] { typeof(VGFileRepositoryData) };
		}

		internal override string RepositoryTypeName
		{
			get
			{
				return "File";
			}
		}

		#endregion
	}
}
