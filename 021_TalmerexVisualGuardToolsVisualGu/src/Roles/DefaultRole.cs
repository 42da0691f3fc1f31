/*
 * Pairs an application node with the role node offered as its default role, for display in a list.
 * ToString returns the role's DisplayName, SR.DoNotAllowDefaultRole when there is no role, and
 * null once the application or role node is disposed.
 */
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Role;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
	public class DefaultRole
    {
		#region Data

		private RoleNode role;

		private Applications.ApplicationNode app;

		#endregion

		#region Constructor	
		
		/// <summary>
		/// Creates a new DefaultRole instance.
		/// </summary>
		public DefaultRole(Applications.ApplicationNode app, RoleNode role) 
		{
			this.app = app;
			this.role = role;
		}

		#endregion

		#region Methods	

		/// <summary>
		/// Gets the display name of the role.
		/// </summary>
		public override string ToString()
		{
            // The application check comes first, so a disposed application yields null even when
            // role is null.
            if (app.IsDisposed) return null;
			if (role == null) return SR.DoNotAllowDefaultRole;
            if (role.IsDisposed) return null;

			return role.DisplayName;
		}

		public RoleNode Role
		{
			get { return role; }
		}

		public Applications.ApplicationNode Application
		{
			get { return app; }
		}

		#endregion
	}
}
