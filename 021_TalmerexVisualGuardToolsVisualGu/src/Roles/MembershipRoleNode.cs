using System;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Role;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Represent a role of type Membership.
    /// </summary>
    public class MembershipRoleNode : RoleNode
    {
        #region Data

        private Applications.ApplicationNode app;

        #endregion

        #region Constructor

        internal MembershipRoleNode(VGSecurityRuntime runtime, Applications.ApplicationNode app, VGRole objVGMembershipRole)
            : base(runtime, objVGMembershipRole, "4")
        {
            // The id is replaced with the fixed membership manager id, so every instance shares
            // one role id whatever the wrapped role carries.
            this.ChangeId(VGRoleId.MembershipManagerRoleId);
            this.app = app;

            // Roles of built-in applications are kept but hidden from the tree.
            if (app.IsBuiltIn)
            {
                this.IsVisible = false;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets or sets the users who can assign the membership role.
        /// </summary>
        public override GrantedUsersArray GrantedUsers
        {
            get { return base.GrantedUsers; }
            set { base.GrantedUsers = value; }
        }

        /// <summary>
        /// Manages the actions invoked by the Console.
        /// </summary>
        /// <param name="command">Indicates the type of the action.</param>
        public override  void MenuAction(string command)
        {
            if (IsDisposed) return;

            // The confirmation is asked only when membership permissions are off for the
            // application and nobody is granted yet, i.e. the first grant would start using them.
            if (command == ChangeGrantedUsersAction && !app.MembershipPermissionEnabled &&
                this.GrantedUsers.Count == 0)
            {
                // Answering No cancels the whole action, so the base handler never runs.
                if (ShowMessage(SR.EditMembershipPermissionsConfirmation, string.Empty, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) return;
            }

            base.MenuAction(command);
        }

        /// <summary>
        /// Indicates whether the role could appear in the Console or not.
        /// </summary>
        public override bool IsRoleForConsole { get { return false; } }

        /// <summary>
        /// Indicates whether the role is a special role (Membership, Configuration...) 
        /// which cannot be displayed like the regular roles or not.
        /// </summary>
        public override bool IsSpecialRole { get { return true; } }

        /// <summary>
        /// Refreshes the stored data.
        /// </summary>
        public override void Refresh()
        {
            // Without a live application node there is nothing to reload, so the call is skipped;
            // the role's data comes from its application.
            if (app == null || app.IsDisposed) return;
            app.Refresh();
        }

        /// <summary>
        /// Indicates whether the data of the role must be refreshed.
        /// </summary>
        public override bool MustBeRefreshed { get { Node a = app; return a != null && a.MustBeRefreshed; } }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // The reference is dropped after the base dispose so a disposed node no longer holds
            // the application alive.
            if (app != null) app = null;
        }

        #endregion
    }
}
