/*
 * Builds and maintains the root of the console's repository tree, turning the repository entries
 * of a configuration context into RepositoryNode children and writing them back when children
 * change. InitializeFromContext must run first: it merges entries from a copy of the configuration
 * file in the temp folder, builds a node for each stored entry except the reserved default one,
 * and picks a default repository from a stored preference name or the first child. Save rewrites
 * the repository list to the configuration file and to that temp copy. The DefaultRepository
 * setter and Save keep the stored preference name in step with the chosen default. A lazily built
 * static repository in a "Default" folder beside the executable backs DefaultVGRepository and
 * DefaultVGApplication.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.EntLib.Security.Cryptography;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository.Configuration;
using Talmerex.VisualGuard.Security.WinForm;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Users;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
	/// <summary>
	/// Represent the root node of the application.
	/// Use internaly by the VG Console
	/// </summary>
	public class RootNode : SRNode
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="serviceProvider">service provider</param>
		public RootNode(IServiceProvider serviceProvider)
		{
			this.Name = SR.RootLabel;
			// Activating the node runs the same command string that MenuAction maps to
			// AddRepository.
			this.DefaultAction = AddRepositoryAction;
			CommonServiceProvider = serviceProvider;
			this.IsPrintable = false;
		}

		/// <summary>
		/// Indicate if the root node is readonly
		/// </summary>
		public override bool IsReadOnly
		{
			get { return true; }
		}

		/// <summary>
		/// Indicate if the node allows the addition of repository
		/// </summary>
		public bool AllowsToEditRepository
		{
			get { return this.allowsToEditRepository; }
			set
			{
				// An unchanged value returns early so no change event is raised; on a disposed
				// node the field is still updated but no event is sent.
				if (this.allowsToEditRepository == value)
				{
					return;
				}

				this.allowsToEditRepository = value;
				if (IsDisposed)
				{
					return;
				}

				// A UI change event for this node lets views refresh; OnAddMenuItems reads this
				// property to enable or disable the add-repository menu item.
				OnChanged(new NodeChangedEventArgs(NodeChangedAction.UI, this, this, false));
			}
		}

		/// <summary>
		/// Gets or sets the default repository
		/// </summary>
		public RepositoryNode DefaultRepository
		{
			get { return this.defaultRepository; }
			set
			{
				// The preference store is updated before the field; a null value deletes the
				// stored name, and a non-null value is written only when its name differs from the
				// last stored one.
				StoreDefaultRepository(value);
				this.defaultRepository = value;
			}
		}

		/// <summary>
		/// Indicate if the node is draggable
		/// </summary>
		public override bool IsDraggable
		{
			get { return false; }
		}

		/// <summary>
		/// Gets the hachProvider
		/// </summary>
		public VGIHashProvider HashProvider
		{
			get
			{
				// The SHA-256 provider is created on first access and cached in the instance
				// field, so later reads return the same provider.
				if (null == this.hashProvider)
				{
					VGHashProviderFactory factory = new VGHashProviderFactory();

					this.hashProvider = factory.CreateHashProvider("SHA256CryptoServiceProvider");
				}
				
				return this.hashProvider;
			}
		}

		/// <summary>
		/// Gets the configuration context
		/// </summary>
		public ConfigurationContext Context
		{
			get { return this.context; }
		}

		/// <summary>
		/// Gets the default repository.
        /// </summary>
        public RepositoryNode DefaultVGRepository
        {
            get
            {
                // defaultRep is static, so the first successful build is shared by every RootNode
                // instance and reused on later reads.
                if (defaultRep != null)
                {
                    return defaultRep;
                }

                string defaultDir = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), VGDefaultDirectory);
                // The repository uses the reserved name VGDefaultName, which InitializeFromContext
                // strips from the saved settings so it never appears as a child node.
                VGRepositoryData configurationData = new Talmerex.VisualGuard.Security.Files.Repository.Configuration.VGFileRepositoryData(VGDefaultName, defaultDir);
                try
                {
                    defaultRep = RepositoryNode.Create(configurationData);
                    defaultRep.Runtime.CheckContext(true);
                }
                catch (Exception ex)
                {
                    // Any failure in creation or the context check clears the cache so the next
                    // read retries; the user sees a repair message and the traced exception is
                    // rethrown.
                    defaultRep = null;
                    ShowMessage(SR.RepairInstallation);
                    throw VGTrace.TraceException(ex);
                }
                return defaultRep;
            }
        }

		/// <summary>
		/// Gets the visualguard application in the default repository
		/// </summary>
		public VGApplication DefaultVGApplication
		{
			get
			{
                // Reading DefaultVGRepository here may itself throw; otherwise the loop returns
                // the first application whose id equals the console's id.
                foreach (VGApplication app in DefaultVGRepository.Runtime.Application.GetAllApplications())
                {
                    if (app.ApplicationId == Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.CommonUIHelperFunctions.VisualGuardConsoleAppId)
                    {
                        return app;
                    }
                }

				// Reached only when no application in the default repository has the console's id.
				throw VGTrace.TraceException(new InvalidOperationException("unable to find the default application in the default repository"));
			}
		}

		/// <summary>
		/// Refresh the node
		/// </summary>
		public override void Refresh() { }

		/// <summary>
		/// Invoke an action on the selected node
		/// </summary>
		/// <param name="command">the action command</param>
		public override void MenuAction(string command)
		{
			// Only the add-repository command is handled here, without auto-suggest; every other
			// command goes to the base class.
			if (command == AddRepositoryAction)
			{
				AddRepository(false);
				return;
			}


			base.MenuAction(command);
		}

		/// <summary>
		/// Add a repository to the current workspace
		/// </summary>
		/// <param name="isWizardOpenAutoSuggest"></param>
		public virtual void AddRepository(bool isWizardOpenAutoSuggest)
		{
			// The flag that gates this method also enables the menu item, so a disabled menu and a
			// direct call behave alike.
			if (IsDisposed || !AllowsToEditRepository)
			{
				return;
			}

			AddRepositoryWizard wizard = null;

			try
			{
				wizard = new AddRepositoryWizard(context,this,isWizardOpenAutoSuggest);
				// A repository the wizard reports as created is added even when the dialog did not
				// return OK.
				if ((wizard.ShowDialog() == DialogResult.OK) ||
					(wizard.IsRepositoryCreated))
				{
					using (new WaitCursor())
					{
						RefreshUI();

						VGRepositoryData repositoryData = wizard.RepositoryData;

						string prevName = repositoryData.Name;
						// The name may be changed here; comparing it with prevName later decides
						// between starting a rename and selecting the node.
						repositoryData.Name = GetNewName(repositoryData.Name, InternalPrefix);

						RepositoryNode repositoryNode = RepositoryNode.Create(repositoryData);
						AddNode(repositoryNode);
						repositoryNode.SetRepositoryAsDefault();

						// For a newly created repository, the wizard's user type sets the
						// authentication mode the login form will remember: Windows account gives
						// Windows, database account gives Database, and any other type keeps
						// VisualGuard.
						if (wizard.RepositoryMustBeCreated)
						{
							VGAuthenticationMode authenticationMode = VGAuthenticationMode.VisualGuard;

							switch (wizard.UserType)
							{
								case UserType.WindowsAccount:
									authenticationMode = VGAuthenticationMode.Windows;
									break;
								case UserType.DatabaseAccount:
									authenticationMode = VGAuthenticationMode.Database;
									break;
							}

							VGApplicationStorage.SetValue(typeof(VGLoginForm).Name + ".LastAuthenticationModeKey", authenticationMode);
						}

						if (repositoryData.Name != prevName)
						{
							repositoryNode.BeginEditName();
						}
						else
						{
							ISelectNodeService selectNodeService = ServiceProvider.GetService(typeof(ISelectNodeService)) as ISelectNodeService;
                            // Without a selection service the method returns early, which also
                            // skips the express-edition connection below.
                            if( selectNodeService == null )
                            {
                                return;
                            }
							selectNodeService.Select(repositoryNode);          
                            // In the express edition, the newly selected repository is connected
                            // at once.
                            if (CommonUIHelper.CommonUIHelperFunctions.IsVGExpressEdition)
                            {
								repositoryNode.ConnectRepository();
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors from the wizard or node creation are traced and shown in a dialog that
				// does not allow quitting; they are not rethrown.
				VGTrace.TraceException(ex);
				new UnhandledExceptionForm(ex, true)
				{
					AllowsToQuit = false,
					Text = SR.RepositoryCreationErrorCaption
				}.ShowDialog();
			}
		}

		/// <summary>
		/// Called when a child node is removed.
		/// </summary>
		/// <param name="e">child event arg</param>
		protected override void OnChildRemoved(NodeChangedEventArgs e)
		{
			// When the removed child was the default, the first other RepositoryNode becomes the
			// default, or null if none is left. The field is set directly, so the stored
			// preference is only refreshed if the Save below runs.
			if (defaultRepository == e.Node)
			{
				defaultRepository = null;

				foreach (Node node in Nodes)
				{
					if ((node is RepositoryNode) && (node != e.Node))
					{
						defaultRepository = (RepositoryNode)node;
						break;
					}
				}
			}

			if (e.SaveData)
			{
				Save();
			}

			base.OnChildRemoved(e);
		}

		/// <summary>
		/// Called when a child node is added
		/// </summary>
		/// <param name="e">child event arg</param>
		protected override void OnChildAdded(NodeChangedEventArgs e)
		{
			// Only events that ask for saving are handled. The first repository added while no
			// default exists becomes the default through the setter, which also writes the
			// preference.
			if (e.SaveData)
			{
				if ((null == DefaultRepository) &&
					(e.Node is RepositoryNode))
				{
					DefaultRepository = (RepositoryNode)e.Node;
				}

				Save();
			}

			base.OnChildAdded(e);
		}

		/// <summary>
		/// Gets the editor for the current node
		/// </summary>
		/// <returns>the editor</returns>
		public override VGEditor GetEditor()
		{
			if (IsDisposed)
			{
				return null;
			}

			return new RootEditor(this);
		}

		/// <summary>
		/// Save the node.
		/// </summary>
		public override void Save()
		{
			// Nothing is written until InitializeFromContext has set save and context, and nothing
			// is written while its loading loop runs with save cleared.
			if (this.save)
			{
				if (null != context)
				{
					if (AllowsToEditRepository)
					{
						// The list is rebuilt from the current children in their order. Each entry
						// is a Clone of the node's data with ApplicationId set to Guid.Empty.
						this.securitySettings.Repositories.Clear();

						foreach (Node node in Nodes)
						{
							RepositoryNode repositoryNode = node as RepositoryNode;
							if (repositoryNode == null)
							{
								continue;
							}

							VGRepositoryData configurationData = repositoryNode.RepositoryConfigurationData.Clone();
							configurationData.ApplicationId = Guid.Empty;

							this.securitySettings.Repositories.Add(configurationData);
						}

						if (null == DefaultRepository)
						{
							this.securitySettings.DefaultRepositoryProviderName = string.Empty;
						}
						else
						{
							securitySettings.DefaultRepositoryProviderName = this.defaultRepository.Name;
						}

						// A failure writing the real configuration file propagates. The
						// temp-folder copy that MigrateContext reads later is written afterwards
						// under the same file name, and its failures are only traced.
						VGSecuritySettingsHelper.SetSecuritySettings(context.ConfigurationFile, this.securitySettings, GetConfigurationIncludedType());
						
						try
						{
							VGSecuritySettingsHelper.SetSecuritySettings(Path.Combine(Path.GetTempPath(), Path.GetFileName(context.ConfigurationFile)), this.securitySettings, GetConfigurationIncludedType());

						}
						catch (Exception ex)
						{
							VGTrace.TraceException(ex);
						}
					}

					// The preference name is refreshed even when repository editing is disabled.
					StoreDefaultRepository(DefaultRepository);
				}
			}
		}

		/// <summary>
		/// Add the menu items (if the nodes support it) to the action
		/// </summary>
		/// <param name="allowsToRename">true is the nodes support it</param>
		/// <param name="enablesGotoDefinition">true is the nodes support it</param>
		protected override void OnAddMenuItems(bool allowsToRename, bool enablesGotoDefinition)
		{
			base.OnAddMenuItems(allowsToRename, enablesGotoDefinition);

			MenuItems.Add(new NodeMenuItem(SR.AddRepositoryMenuText, AddRepositoryAction, this, Keys.None, SR.AddRepositoryStatusBarText,
							InsertionPoint.Middle,
							AllowsToEditRepository,
							NamedImage.CreateImage(typeof(Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.File.FileRepositoryNode), NamedImage.SubIcons.Add)));
		}

		/// <summary>
		///Store the default repository in preferences.
		/// </summary>
		/// <param name="repository">the node to store as default</param>
		private void StoreDefaultRepository(RepositoryNode repository)
		{
			if (null == repository)
			{
				VGApplicationStorage.DeleteValue(DefaultRepositoryNameKey);
				defaultRepositoryName = null;
			}
			else if (repository.Name != defaultRepositoryName)
			{
				defaultRepositoryName = repository.Name;
				VGApplicationStorage.SetValue(DefaultRepositoryNameKey, defaultRepositoryName);
			}
		}

		/// <summary>
		/// Migrate the given context to a 2012 context
		/// </summary>
		/// <param name="context">the context to migrate</param>
		/// <returns>the migrated context</returns>
		private ConfigurationContext MigrateContext(ConfigurationContext context)
		{
			try
			{
				// Entries are merged only when the current file lists at most one repository and a
				// temp copy exists. Example: current {A}, temp copy {A, B} adds B with
				// CacheDuration 0 and rewrites the file; with nothing new, the file is left alone.
				VGSecuritySettings settings = (VGSecuritySettings)context.GetConfiguration(SecurityConfigurationKey);
				string tempSecurityFilePath = Path.Combine(Path.GetTempPath(), Path.GetFileName(context.ConfigurationFile));

				if ((settings.Repositories.Count <= 1) && (System.IO.File.Exists(tempSecurityFilePath)))
				{
					// we have an old configuration file that we need to migrate
					VGSecuritySettings oldRepSettings = null;

					oldRepSettings = (VGSecuritySettings)Talmerex.VisualGuard.Security.EntLib.Configuration.ConfigurationManager.CreateContext(tempSecurityFilePath).GetConfiguration(SecurityConfigurationKey);

					bool save = false;

					if (null != oldRepSettings)
					{
						foreach (VGRepositoryData oldRepositoryData in oldRepSettings.Repositories)
						{
							if (!settings.Repositories.Contains(oldRepositoryData.Name))
							{
								save = true;
								oldRepositoryData.CacheDuration = 0;

								settings.Repositories.Add(oldRepositoryData);
							}
						}
					}

					if (save)
					{
						VGSecuritySettingsHelper.SetSecuritySettings(context.ConfigurationFile, settings);
					}
				}
			}
			catch (Exception ex)
			{
				// Any error, including a failed read, is traced; the same context object is
				// returned either way.
				VGTrace.TraceException(ex);
			}

			return context;
		}

		/// <summary>
		/// Initialize the node  with the given context
		/// </summary>
		/// <param name="context">configuration context</param>
		public void InitializeFromContext(ConfigurationContext context)
		{
			VGArgumentValidation.CheckForNullReference(context, "context");

			context = MigrateContext(context);
			this.context = context;

			bool save = false;

			try
			{
				this.securitySettings = (VGSecuritySettings)this.context.GetConfiguration(SecurityConfigurationKey);
			}
			catch (Exception ex)
			{
				VGTrace.TraceException(ex);
				// Empty settings stand in for a file that cannot be read, and are not marked for
				// saving, so the file is kept as it is.
				this.securitySettings = new VGSecuritySettings();
			}

			if (null == securitySettings)
			{
				this.securitySettings = new VGSecuritySettings();
				save = true;
			}

			// Clearing save keeps Save from running while children are added. Both flags are
			// restored in finally even if creating a node throws.
			this.save = false;
			DoNotRefreshUI = true;
			VGRepositoryDataCollection removedRepCollection = new VGRepositoryDataCollection();

			try
			{
				foreach (VGRepositoryData configuration in this.securitySettings.Repositories)
				{	
					// Entries with the reserved default name get no node; they are collected here
					// and removed from the settings after the loop.
					if (configuration.Name == VGDefaultName)
					{
						removedRepCollection.Add(configuration);
						continue;
					}

					RepositoryNode repositoryNode = null;
	
					repositoryNode = RepositoryNode.Create(configuration);
					if (repositoryNode != null)
					{
						AddNode(repositoryNode,false);
					}
				}
			}
			finally
			{
				this.save = true;
				DoNotRefreshUI = false;
			}

			// The stored preference name is matched against child names first. If no child
			// matches, or no name was stored, the first child becomes the default. Both paths go
			// through the setter.
			defaultRepositoryName = VGApplicationStorage.GetStringValue(DefaultRepositoryNameKey);

			if (null != defaultRepositoryName)
			{
				foreach (RepositoryNode repository in Nodes)
				{
					if (defaultRepositoryName == repository.Name)
					{
						this.DefaultRepository = repository;
						break;
					}
				}
			}

			if ((null == this.DefaultRepository) &&
				(Nodes.Count > 0))
			{
				this.DefaultRepository = (RepositoryNode)FirstNode;
			}

			// Each reserved entry is removed by name, and its removal forces a save.
			foreach (VGRepositoryData conf in removedRepCollection)
			{
				securitySettings.Repositories.Remove(conf.Name);

				save = true;
			}

			// This runs after save has been restored, so Save actually writes the file.
			if (save)
			{
				Save();
			}
		}

		/// <summary>
		/// Gets the configuration types that should be included in the current configuration 
		/// </summary>
		/// <returns>the collection of included types</returns>
		public Type[] GetConfigurationIncludedType()
		{
			// Types are gathered in child order without duplicates. The file repository data type
			// is always appended if missing, so a tree with no children still yields an array with
			// that single type.
			List<Type> rv = new List<Type>();

			foreach (Node node in Nodes)
			{
				RepositoryNode repositoryNode = node as RepositoryNode;
				if (repositoryNode == null)
				{
					continue;
				}

				foreach (Type configurationIncludedType in repositoryNode.GetConfigurationIncludedType())
				{
					if (!rv.Contains(configurationIncludedType))
					{
						rv.Add(configurationIncludedType);
					}
				}
			}

			if (!rv.Contains(typeof(Talmerex.VisualGuard.Security.Files.Repository.Configuration.VGFileRepositoryData)))
			{
				rv.Add(typeof(Talmerex.VisualGuard.Security.Files.Repository.Configuration.VGFileRepositoryData));
			}

			return rv.ToArray();
		}

		#region Fields

		/// <summary>
		/// Holds the preference key for the default repository name and the configuration section
		/// key the settings are read from.
		/// </summary>
		private const string DefaultRepositoryNameKey = "DefaultRepositoryName";
		private const string SecurityConfigurationKey = "VisualGuardConfiguration";
		private const string VGDefaultDirectory = "Default";
		private string defaultRepositoryName = null;
		private bool allowsToEditRepository = true;
		/// <summary>
		/// Static cache shared across all instances and filled by DefaultVGRepository.
		/// </summary>
		private static RepositoryNode defaultRep = null;
		/// <summary>
		/// Reserved name for the built-in default repository, filtered out of the saved repository
		/// list.
		/// </summary>
		private const string VGDefaultName = "____default____";


		/// <summary>
		/// Represent the add repository menu.
		/// </summary>
		public const string AddRepositoryAction = "AddRepository";

		private ConfigurationContext context;
		private VGSecuritySettings securitySettings;
		private RepositoryNode defaultRepository;
		/// <summary>
		/// Gates Save; it stays false until InitializeFromContext has finished loading the
		/// children.
		/// </summary>
		private bool save;
		private VGIHashProvider hashProvider;


		#endregion
	}
}
