using System;
namespace Talmerex.VisualGuard.Security.CRM
{
    /// <summary>
    /// VG CRM User Roles.
    /// </summary>
    [Serializable]
    internal sealed class VGCRMUserRoles
    {
        /// <summary>
        /// No constructor sets these, so both stay null until assigned.
        /// </summary>
        internal UserRoles VGUserRoles { get; set; }
        internal UserRoles CRMUserRoles { get; set; }
    }
}
