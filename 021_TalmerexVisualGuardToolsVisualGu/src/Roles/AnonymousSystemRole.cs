using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Represents a wrapper class around a role in order to handle specific treatments
    /// for when see <code>System.None</code> role.
    /// </summary>
    public class AnonymousSystemRole
    {
        /// <summary>
        /// The role ID.
        /// </summary>
        //When this value is Guid.Empty, it means that we are accessing the system
        //role "none" (its Id is 00000000-0000-0000-0000-000000000000).
        private Guid _roleId = System.Guid.Empty;
		private string _name = "";

        private VGRole _role;

        /// <summary>
        /// A null role keeps the empty Guid ID and empty name, and marks this wrapper as the
        /// anonymous case.
        /// </summary>
        public AnonymousSystemRole(VGRole role)
        {
            if (role != null)
            {
                _roleId = role.RepositoryId;
                _name = role.Name;
            }
            _role = role;
        }

        /// <summary>
        /// Gets or sets the role ID.
        /// </summary>
        /// <value>The role ID.</value>
        internal Guid RoleId
        {
            get { return _roleId; }
            // Changing the ID does not change the wrapped role or the name shown.
            set { _roleId = value; }
        }

        /// <summary>
        /// Gets the role.
        /// </summary>
        /// <value>The role.</value>
        internal VGRole objVGRole
        {
            get { return _role; }
        }
		
		/// <summary>
		/// Returns the string representation of this object.
		/// </summary>
		/// <returns>The string representation of this object.</returns>
		public override string ToString()
		{
            // A null role shows the no-anonymous-session text instead of the empty name.
            if (objVGRole == null)
            {
                return SR.DoNotAllowAnonymousSession;
            }

			return _name; 
		}
    }
}
