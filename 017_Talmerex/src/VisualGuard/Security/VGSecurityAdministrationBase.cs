using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// What every administration of a repository shares: the ids of the profile attributes under
    /// which a database repository keeps an account's first and last names (the file repository
    /// keeps them as fields of the account, VGMembershipUser.FirstName and LastName).
    /// </summary>
    public abstract class VGSecurityAdministrationBase
    {
        /// <summary>The profile attribute of the account's first name.</summary>
        public static readonly Guid FirstNameAttribute = new Guid("0e8208db-6cbc-4d91-908c-2ae8073ed559");

        /// <summary>The profile attribute of the account's last name.</summary>
        public static readonly Guid LastNameAttribute = new Guid("ae1765a3-37cb-4ae2-86f8-260e1f96f8bf");
    }
}
