using System;
using System.Xml.Serialization;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// How an account proves who it is. VisualGuard (also named Native, Application, Repository,
    /// MembershipCredential, Other, ExternalRepository...) is an account whose hashed password is
    /// kept in the repository. The names are declared in the order of their values, each other
    /// name of a value before the one that value prints and is written under.
    /// </summary>
    [Flags]
    public enum VGAuthenticationMode
    {
        None = 0,
        [XmlIgnore] Native = VisualGuard,
        [XmlIgnore] Application = VisualGuard,
        [XmlIgnore] Repository = VisualGuard,
        [XmlIgnore] Hashed = VisualGuard,
        [XmlIgnore] Explicit = VisualGuard,
        [XmlIgnore] Default = VisualGuard,
        [XmlIgnore] UserName = VisualGuard,
        [XmlIgnore] MembershipCredential = VisualGuard,
        [XmlIgnore] Specific = VisualGuard,
        [XmlIgnore] Other = VisualGuard,
        [XmlIgnore] UserDefinitionOrActiveDirectoryImport = VisualGuard,
        [XmlIgnore] ExternalRepository = VisualGuard,
        VisualGuard = 1,
        [XmlIgnore] Domain = Windows,
        [XmlIgnore] Window = Windows,
        [XmlIgnore] WindowsGiven = Windows,
        [XmlIgnore] WindowsAuthentication = Windows,
        [XmlIgnore] WindowsAccountsCredential = Windows,
        [XmlIgnore] OSIntegrated = Windows,
        Windows = 2,
        [XmlIgnore] DatabaseAuthentication = Database,
        [XmlIgnore] DBUser = Database,
        Database = 4,
        [XmlIgnore] CustomCredential = Custom,
        [XmlIgnore] UserDefinedAuthentication = Custom,
        [XmlIgnore] AuthenticationModule = Custom,
        Custom = 8,
        [XmlIgnore] Federated = Federation,
        [XmlIgnore] FederationAuthentication = Federation,
        [XmlIgnore] FederatedAuthentication = Federation,
        [XmlIgnore] Adfs = Federation,
        Federation = 16,
        [XmlIgnore] PasswordLess = Passwordless,
        [XmlIgnore] MFA = Passwordless,
        Passwordless = 32,
        Okta = 64,
        DynamicCredential = 128,
        DynamicTokenCertificateCredential = 256,
        VGTokenCredential = 512,
        [XmlIgnore] UserCredential = WindowsByCredential,
        WindowsByCredential = 1024,
        ActiveDirectory = 8192,
        ActiveDirectoryInternetOrganizationalUnit = 16384,
        [XmlIgnore] OAuth2 = OAuth,
        OAuth = 131072,
        [XmlIgnore] Any = All,
        All = VisualGuard | Windows | Database | Custom | Federation | Passwordless | Okta | DynamicCredential | DynamicTokenCertificateCredential
            | VGTokenCredential | WindowsByCredential | ActiveDirectory | ActiveDirectoryInternetOrganizationalUnit | OAuth,
        Unique = 524288,
        Manual = 1048576,
        Validation = 2097152,
        Undefined = 4194304,
        NoAuthentication = 8388608
    }
}
