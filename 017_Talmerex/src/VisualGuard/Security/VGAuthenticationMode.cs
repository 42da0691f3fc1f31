using System;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// How an account proves who it is. VisualGuard (also named Native, Application, Repository,
    /// MembershipCredential) is an account whose hashed password is kept in the repository.
    /// </summary>
    [Flags]
    public enum VGAuthenticationMode
    {
        None = 0,
        Undefined = 0,
        NoAuthentication = 0,
        VisualGuard = 1,
        Native = VisualGuard,
        Application = VisualGuard,
        Repository = VisualGuard,
        Hashed = VisualGuard,
        Explicit = VisualGuard,
        Default = VisualGuard,
        UserName = VisualGuard,
        UserCredential = VisualGuard,
        MembershipCredential = VisualGuard,
        Windows = 2,
        Domain = Windows,
        Window = Windows,
        WindowsGiven = Windows,
        WindowsAuthentication = Windows,
        WindowsAccountsCredential = Windows,
        OSIntegrated = Windows,
        Specific = VisualGuard,
        Database = 4,
        DatabaseAuthentication = Database,
        DBUser = Database,
        Custom = 8,
        CustomCredential = Custom,
        UserDefinedAuthentication = Custom,
        Federation = 16,
        Federated = Federation,
        FederationAuthentication = Federation,
        FederatedAuthentication = Federation,
        Passwordless = 32,
        PasswordLess = Passwordless,
        Okta = 64,
        DynamicCredential = 128,
        DynamicTokenCertificateCredential = 256,
        VGTokenCredential = 512,
        WindowsByCredential = 1024,
        Adfs = 2048,
        MFA = 4096,
        ActiveDirectory = 8192,
        ActiveDirectoryInternetOrganizationalUnit = 16384,
        AuthenticationModule = 32768,
        ExternalRepository = 65536,
        OAuth = 131072,
        OAuth2 = OAuth,
        Other = 262144,
        UserDefinitionOrActiveDirectoryImport = Other,
        Unique = 524288,
        Manual = 1048576,
        Validation = 2097152,
        All = VisualGuard | Windows | Database | Custom | Federation | Passwordless | Okta | DynamicCredential | DynamicTokenCertificateCredential
            | VGTokenCredential | WindowsByCredential | Adfs | MFA | ActiveDirectory | ActiveDirectoryInternetOrganizationalUnit | AuthenticationModule
            | ExternalRepository | OAuth | Other,
        Any = All
    }
}
