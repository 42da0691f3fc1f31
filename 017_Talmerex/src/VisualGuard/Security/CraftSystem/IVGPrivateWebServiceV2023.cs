namespace Talmerex.VisualGuard.Security.CraftSystem
{
    /// <summary>
    /// The private service of a repository server (2023 contract): the storage operations of its
    /// repository, and the authentication of the runtimes that connect to it.
    /// </summary>
    public interface IVGPrivateWebServiceV2023 : VGICraftConnection
    {
        /// <summary>The server's product version.</summary>
        string GetServerVersion();

        /// <summary>Checks a name and password against the repository; the state says why it failed.</summary>
        VGAuthenticationState Authenticate(string userName, string password, VGAuthenticationMode mode);

        /// <summary>A token standing for the account's password for an hour, or null when the password is wrong.</summary>
        string CreateAuthenticationToken(string userName, string password);
    }
}
