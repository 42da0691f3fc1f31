/*
 * Holds a node together with the authentication modes it supports, requires and currently uses,
 * and formats the current modes as a comma-separated list of display names. Only Modes can be set
 * after construction; setting it clears the cached text so ToString rebuilds it on its next call.
 * The supported and required sets are fixed by the constructor and only read back through
 * properties.
 */
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using SR = Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.ResourceFiles.RepositoryResources;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
	/// <summary>
	/// Store the supported mode of authentification of a repository.
	/// </summary>
	public class SupportedAuthenticationModes
	{
		/// <summary>
		/// Node the modes belong to, exposed as Target; stored as given and not checked for null.
		/// </summary>
		private Talmerex.VisualGuard.Common.UI.Nodes.Node node = null;
		/// <summary>
		/// Currently selected modes, the only one of the three sets that can change after
		/// construction.
		/// </summary>
		private VGAuthenticationMode modes;
		/// <summary>
		/// Modes the target offers; read-only once constructed.
		/// </summary>
		private VGAuthenticationMode supportedModes;
		/// <summary>
		/// Modes the target requires; read-only once constructed and not used by ToString.
		/// </summary>
		private VGAuthenticationMode requiredModes;
		/// <summary>
		/// Cached ToString text; null means it must be rebuilt.
		/// </summary>
		private string displayValue = null;

		/// <summary>
		/// Create a <see cref="SupportedAuthenticationModes" />.
		/// </summary>
		/// <param name="target"><see cref="Target" />.</param>
		/// <param name="supportedModes"><see cref="SupportedModes" />.</param>
		/// <param name="modes"><see cref="Modes" />.</param>
		/// <param name="requiredModes"><see cref="RequiredModes" />.</param>
		public SupportedAuthenticationModes(Talmerex.VisualGuard.Common.UI.Nodes.Node target, VGAuthenticationMode supportedModes, VGAuthenticationMode modes, VGAuthenticationMode requiredModes)
		{
			this.node = target;
			this.modes = modes;
			this.supportedModes = supportedModes;
			this.requiredModes = requiredModes;
		}

		/// <summary>
		/// Get or set authentification modes.
		/// </summary>
		public VGAuthenticationMode Modes
		{
			get
			{
				return this.modes;
			}
			set
			{
				this.modes = value;
				// Invalidates the cache so ToString rebuilds the text from the new flags.
				this.displayValue = null;
			}
		}

		/// <summary>
		/// Get supported authentification modes.
		/// </summary>
		public VGAuthenticationMode SupportedModes
		{
			get
			{
				return this.supportedModes;
			}
		}

		/// <summary>
		/// Get required authentification modes.
		/// </summary>
		public VGAuthenticationMode RequiredModes
		{
			get
			{
				return this.requiredModes;
			}
		}

		/// <summary>
		/// Target object of <see cref="RequiredModes" /> and <see cref="SupportedModes" />
		/// </summary>
		public Talmerex.VisualGuard.Common.UI.Nodes.Node Target
		{
			get
			{
				return this.node;
			}
		}

		/// <summary />
		public override string ToString()
		{
			// Built once and reused until Modes is set again.
			if (this.displayValue == null)
			{
				if (this.Modes == VGAuthenticationMode.None)
				{
					this.displayValue = SR.NoneText;
				}
				else
				{
					// Each set flag appends its display name in a fixed order: VisualGuard,
					// Windows, Federation, WindowsByCredential, Database, Passwordless, Okta,
					// Custom. For Modes = Windows | Database the result is the Windows name, a
					// comma, then the Database name, with no space.
					if ((this.Modes & VGAuthenticationMode.VisualGuard) == VGAuthenticationMode.VisualGuard)
					{
						this.displayValue = SR.VisualGuardAuthenticationName;
					}

					if ((this.Modes & VGAuthenticationMode.Windows) == VGAuthenticationMode.Windows)
					{
						if (this.displayValue == null)
						{
							// Concatenating onto a null string yields just the name, so the first
							// match starts the list without a leading comma.
							this.displayValue += SR.WindowsAuthenticationName;
						}
						else
						{
							this.displayValue += "," + SR.WindowsAuthenticationName;
						}
					}
					if ((this.Modes & VGAuthenticationMode.Federation) == VGAuthenticationMode.Federation)
					{
						if (this.displayValue == null)
						{
							this.displayValue += SR.FederationAuthentication;
						}
						else
						{
							this.displayValue += "," + SR.FederationAuthentication;
						}
					}
					if ((this.Modes & VGAuthenticationMode.WindowsByCredential) == VGAuthenticationMode.WindowsByCredential)
					{
						if (this.displayValue == null)
						{
							this.displayValue += SR.WindowsByCredentialAuthentication;
						}
						else
						{
							this.displayValue += "," + SR.WindowsByCredentialAuthentication;
						}
					}

					if ((this.Modes & VGAuthenticationMode.Database) == VGAuthenticationMode.Database)
					{
						if (this.displayValue == null)
						{
							this.displayValue += SR.DatabaseAuthenticationName;
						}
						else
						{
							this.displayValue += "," + SR.DatabaseAuthenticationName;
						}
					}
					if ((this.Modes & VGAuthenticationMode.Passwordless) == VGAuthenticationMode.Passwordless)
					{
						if (this.displayValue == null)
						{
							this.displayValue += ResourceFiles.RepositoryResources.PasswordlessAuthentication;
						}
						else
						{
							this.displayValue += "," + ResourceFiles.RepositoryResources.PasswordlessAuthentication;
						}
					}
					if ((this.Modes & VGAuthenticationMode.Okta) == VGAuthenticationMode.Okta)
					{
						if (this.displayValue == null)
						{
							this.displayValue += ResourceFiles.RepositoryResources.OktaAuthentication;
						}
						else
						{
							this.displayValue += "," + ResourceFiles.RepositoryResources.OktaAuthentication;
						}
					}
					if ((this.Modes & VGAuthenticationMode.Custom) == VGAuthenticationMode.Custom)
					{
						if (this.displayValue == null)
						{
							this.displayValue += SR.CustomAuthentication;
						}
						else
						{
							this.displayValue += "," + SR.CustomAuthentication;
						}
					}
				}
			}
			// If Modes is non-zero but holds none of the listed flags, displayValue stays null, so
			// null is returned and the flags are checked again on the next call.
			return this.displayValue;
		}
	}
}
