/*
 * Wraps a VGAdministration and exposes its role-related checks, forwarding each call unchanged. It
 * stores no answers: every property read and method call goes back to the wrapped object, and so
 * to the principal current at that moment.
 */
namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// The administration rights of the runtime's logged-on user over roles, as read once by a
    /// caller checking several of them (VGSecurityRuntime.Administration converts to it).
    /// </summary>
    public class VGAdministrationInstance
    {
        private readonly VGAdministration administration;

        public VGAdministrationInstance(VGAdministration administration)
        {
            // A null administration is refused here, but the implicit conversion below turns null
            // into a null instance instead of throwing.
            this.administration = administration ?? throw new System.ArgumentNullException("administration");
        }

        /// <summary>
        /// Each conversion creates a new wrapper, so two conversions of one administration give
        /// distinct objects.
        /// </summary>
        public static implicit operator VGAdministrationInstance(VGAdministration administration) => administration == null ? null : new VGAdministrationInstance(administration);

        public bool IsAdministrator => administration.IsAdministrator;

        /// <summary>
        /// The subjects array is passed on as the same array, not wrapped again.
        /// </summary>
        public bool CanCreateRoles(params object[] subjects) => administration.CanCreateRoles(subjects);

        public bool CanCreateSharedRoles(params object[] subjects) => administration.CanCreateSharedRoles(subjects);

        public bool CanCreateSystemRoles(params object[] subjects) => administration.CanCreateSystemRoles(subjects);

        public bool CanCreateApplicationRoles(params object[] subjects) => administration.CanCreateApplicationRoles(subjects);

        public bool CanReadRole(params object[] subjects) => administration.CanReadRole(subjects);

        public bool CanUpdateRole(params object[] subjects) => administration.CanUpdateRole(subjects);

        public bool CanDeleteRole(params object[] subjects) => administration.CanDeleteRole(subjects);

        public bool CanGrantRevokePermissionSetToRole(params object[] subjects) => administration.CanGrantRevokePermissionSetToRole(subjects);

        public bool CanGrantRevokePermissionToRole(params object[] subjects) => administration.CanGrantRevokePermissionToRole(subjects);

        public bool CanGrantRevokeRoleToUser(params object[] subjects) => administration.CanGrantRevokeRoleToUser(subjects);

        /// <summary>
        /// Apart from the role checks, only documentation generation is forwarded; the other
        /// VGAdministration checks cannot be reached through this type.
        /// </summary>
        public bool CanGenerateDocumentation(params object[] subjects) => administration.CanGenerateDocumentation(subjects);
    }
}
