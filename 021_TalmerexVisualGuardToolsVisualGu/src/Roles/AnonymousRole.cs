using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Stores the role used for the anonymous session of an application.
    /// </summary>
    public class AnonymousRole
    {
        private VGRole role;
        private VGApplication app;

        /// <summary>Gets the security runtime.</summary>
        public VGSecurityRuntime Runtime
        {
            get;
            private set;
        }

        /// <summary>
        /// Initializes a new instance of the AnonymousRole class.
        /// </summary>
        /// <param name="runtime">The security runtime.</param>
        /// <param name="_app">The application.</param>
        /// <param name="_role">The anonymous role, or null when anonymous sessions are not allowed.</param>
        public AnonymousRole(VGSecurityRuntime runtime, VGApplication _app, VGRole _role)
        {
            // The role may be null, meaning anonymous sessions are not allowed. Neither argument
            // is checked.
            app = _app;
            role = _role;
            Runtime = runtime;
        }

        /// <summary>
        /// Returns the name of the anonymous role.
        /// </summary>
        /// <returns>The role name, or a text telling that anonymous sessions are not allowed.</returns>
        public override string ToString()
        {
            // A missing application takes precedence over a missing role, and nothing is
            // displayed.
            if (app == null)
            {
                return null;
            }
            // A null role shows the localized "not allowed" text instead of a role name.
            if (role == null)
            {
                return SR.DoNotAllowAnonymousSession;
            }
            return role.Name;
        }

        /// <summary>Gets the role.</summary>
        public VGRole objVGRole
        {
            get
            {
                return role;
            }
        }

        /// <summary>Gets the application.</summary>
        public VGApplication objVGApplication
        {
            get
            {
                return app;
            }
        }
    }
}
