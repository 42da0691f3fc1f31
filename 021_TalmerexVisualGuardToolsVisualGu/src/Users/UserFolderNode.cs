/*
 * Represents the users folder in the console's node tree: a fixed node that cannot be edited,
 * deleted or renamed, and that opens a user search editor. The constructor sets these flags and
 * allows printing only when the runtime permits both documentation generation and user reading,
 * and GenerateDocumentationUsingAPI checks that flag. The repository is taken from the parent
 * node, whose refresh state this folder reports. A private helper applies pending grant and revoke
 * choices to a user's selected roles and writes the result into a principal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Identity;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Role;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Editor;
using Talmerex.VisualGuard.Security.Action.Design;
using Talmerex.VisualGuard.Security.Tools.Documentation;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Folders;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
	internal sealed class UserFolderNode : FolderNode
	{

		#region Const

		/// <summary>
		/// Prefix handed both to the base constructor and to the base GetNewName overload.
		/// </summary>
		private const string UserPrefix = "3";
		
		#endregion


		#region Fields
		private bool shouldCheckWindowsAccount = false;

		#endregion

		#region Default constructor/destructor
		
		/// <summary>
		/// The folder information is built from the localized folder name, an empty string,
		/// Guid.Empty and null; with a null runtime IsPrintable keeps its base value.
		/// </summary>
		public UserFolderNode(VGSecurityRuntime Runtime) : base(new VGFolderUIInformationHolder(SR.UserFolderName,"", Guid.Empty,null), UserPrefix)
		{
			_runtime = Runtime;

			base.Description = SR.UserFolderDescription;
			base.IsReadOnly = true;
			base.IsDeletable = false;
			base.IsRenamable = false;

			if (Runtime != null)
			{
				// Both permissions are required, so lacking either one disables printing.
				base.IsPrintable = Runtime.Administration.CanGenerateDocumentation() && Runtime.Administration.CanReadUser();
			}
		}
		
		#endregion

		#region Public Methods

		/// <summary>
		/// Specialized GetEditor to return a specific editor.
		/// </summary>
		public override VGEditor GetEditor() 
		{
			// A disposed node yields no editor.
			if (IsDisposed) return null;
			// The editor is created once and reused, so later calls refresh the existing one
			// instead of rebuilding it.
			if (editor == null) 
			{
				editor = new SearchUsersEditor(this);
			}
			else 
			{
				editor.Refresh();
			}

			return editor;
		}

		public string GetNewName(string defaultNewName) 
		{
			return base.GetNewName(defaultNewName, UserPrefix);
		}
		
		#endregion

		#region Private Methods
		/// <summary>
		/// Application roles are applied before shared roles, so a key present in both lists ends
		/// in the state the shared list gives it. Keys join the AppId and RoleId strings. Granting
		/// an already selected key or revoking an absent one does nothing, and other statuses are
		/// ignored.
		/// </summary>
		private void SaveRolesSelection(VGUserRoles objVGUserRoles,VGIPrincipalInformation principal)
		{
			foreach (RoleEntity objVGApplicationRole in objVGUserRoles.lstApplicationRolesToGrantRevoke.Values)
			{
				switch (objVGApplicationRole.objRoleStatus)
				{
					case RoleStatus.Granted:
						if (!objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objVGApplicationRole.objVGRole.RoleId.AppId.ToString() + objVGApplicationRole.objVGRole.RoleId.RoleId.ToString()))
							objVGUserRoles.lstSelectedRolesForUser.Add(objVGApplicationRole.objVGRole.RoleId.AppId.ToString() + objVGApplicationRole.objVGRole.RoleId.RoleId.ToString(), objVGApplicationRole.objVGRole);

						break;

					case RoleStatus.Revoked:
						if (objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objVGApplicationRole.objVGRole.RoleId.AppId.ToString() + objVGApplicationRole.objVGRole.RoleId.RoleId.ToString()))
							objVGUserRoles.lstSelectedRolesForUser.Remove(objVGApplicationRole.objVGRole.RoleId.AppId.ToString() + objVGApplicationRole.objVGRole.RoleId.RoleId.ToString());

						break;
				}
			}

			foreach (RoleEntity objVGSharedRole in objVGUserRoles.lstSharedRolesToGrantRevoke.Values)
			{
				switch (objVGSharedRole.objRoleStatus)
				{
					case RoleStatus.Granted:
						if (!objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objVGSharedRole.objVGRole.RoleId.AppId.ToString() + objVGSharedRole.objVGRole.RoleId.RoleId.ToString()))
							objVGUserRoles.lstSelectedRolesForUser.Add(objVGSharedRole.objVGRole.RoleId.AppId.ToString() + objVGSharedRole.objVGRole.RoleId.RoleId.ToString(), objVGSharedRole.objVGRole);

						break;

					case RoleStatus.Revoked:
						if (objVGUserRoles.lstSelectedRolesForUser.ContainsKey(objVGSharedRole.objVGRole.RoleId.AppId.ToString() + objVGSharedRole.objVGRole.RoleId.RoleId.ToString()))
							objVGUserRoles.lstSelectedRolesForUser.Remove(objVGSharedRole.objVGRole.RoleId.AppId.ToString() + objVGSharedRole.objVGRole.RoleId.RoleId.ToString());

						break;
				}
			}
			// The merged selection is split so that membership manager roles go to SpecialRoles
			// and all others to Roles. Both arrays replace whatever the principal held before.
			List<VGRoleId> lstRolesID = new List<VGRoleId>();
			List<VGRoleId> lstSpecialRolesID = new List<VGRoleId>();
			foreach (VGRole role in objVGUserRoles.lstSelectedRolesForUser.Values)
			{
				if (role.RoleId.IsMembershipManagerRole)
					lstSpecialRolesID.Add(role.RoleId);
				else
					lstRolesID.Add(role.RoleId);
			}
			principal.Roles = lstRolesID.ToArray();
			principal.SpecialRoles = lstSpecialRolesID.ToArray();
		}
		#endregion

		#region Refreshing methods

		/// <summary>
		/// Overrides the base refresh with no work.
		/// </summary>
		public override void Refresh() 
		{
		}

		#endregion
		#region Event raising

		public event EventHandler UserFolderNodeClicked;
		#endregion
		#region Repository acccesors

		public override RepositoryNode Repository
		{
			// The explicit cast needs the parent to be a RepositoryNode, and a null parent yields
			// null.
			get { return (RepositoryNode) Parent; }
		}
		#endregion

		public override void GenerateDocumentationUsingAPI(string filepath, PageSize Pagesize, VGDocumentationItem DocumentationOptions) 
		{
			if (IsPrintable) 
			{
				// Passes the repository's runtime, not the _runtime field, to the generator.
				// Nothing is written when IsPrintable is false.
				CommonUIHelperFunctions.GenerateDocumentation(this.Repository.Runtime, filepath, Pagesize, DocumentationOptions);	//generate the whole folder
			}
		}

		public override bool MustBeRefreshed
		{
			get
			{
				RepositoryNode repository = Repository;
				// A node not attached to a repository never reports that it must be refreshed.
				return repository != null && repository.MustBeRefreshed;
			}
		}

		#region XML Validation patterns
		/// <summary>
		/// Accepts a local part made of unquoted dotted segments or a quoted string. After the @ it
		/// takes either a bracketed four-part numeric address or host labels ending in an
		/// alphabetic part of at least two letters.
		/// </summary>
		public const string EmailValidationExp = @"^(([^<>()[\]\\.,;:\s@\""]+(\.[^<>()[\]\\.,;:\s@\""]+)*)|(\"".+\""))@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\])|(([a-zA-Z\-0-9]+\.)+[a-zA-Z]{2,}))$";
		/// <summary>
		/// Requires a leading plus, a nonzero first digit and 3 to 14 further digits: "+1234"
		/// matches, while "+0123" and "1234" do not.
		/// </summary>
		public const string ContactNumberValidationExp = @"^\+[1-9]{1}[0-9]{3,14}$";
		public bool ShouldCheckWindowsAccount
		{
			get { return shouldCheckWindowsAccount; }
			set { shouldCheckWindowsAccount = value; }
		}
		#endregion

		private VGSecurityRuntime _runtime;
		private SearchUsersEditor editor = null;
	}
}
