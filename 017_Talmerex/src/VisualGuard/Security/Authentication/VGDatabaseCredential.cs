/*
 * Immutable name-and-password pair; the constructor stores both values unchecked, null included.
 */
namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>A database account's name and password (database repositories only).</summary>
    public class VGDatabaseCredential : VGICredential
    {
        public VGDatabaseCredential(string userName, string password)
        {
            UserName = userName;
            Password = password;
        }

        public string UserName { get; }
        public string Password { get; }
        /// <summary>
        /// Always Database, the only difference from the name-and-password credential with the same
        /// shape.
        /// </summary>
        public VGAuthenticationMode AuthenticationMode => VGAuthenticationMode.Database;
    }
}
