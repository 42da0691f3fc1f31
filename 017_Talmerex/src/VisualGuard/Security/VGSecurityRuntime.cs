using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Logging;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// The security of one program on one repository: who is logged on (Principal), what the
    /// repository holds (Application, Roles, Membership, Permissions, Groups), the security actions
    /// (SetSecurity) and the log. The repository is found through a configuration file, by default
    /// VisualGuardConfiguration.config beside the program.
    /// </summary>
    public class VGSecurityRuntime : IDisposable
    {
        private string configurationFile;
        private VGRepositoryData repositoryData;
        private VGFileRepositoryStorage storage;
        private Guid applicationId;

        /// <summary>A runtime configured by the file beside the program.</summary>
        public VGSecurityRuntime()
        {
            configurationFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, VGSecurityManager.DefaultConfigurationFilename);
            CreateManagers();
        }

        public VGSecurityRuntime(string configurationFile)
        {
            this.configurationFile = configurationFile;
            CreateManagers();
        }

        /// <summary>
        /// A new runtime on the same repository and application as another, with its logged-on
        /// user (a session of its own, reading the repository again).
        /// </summary>
        public VGSecurityRuntime(VGSecurityRuntime runtime)
        {
            if (runtime == null)
            {
                throw new ArgumentNullException("runtime");
            }
            configurationFile = runtime.configurationFile;
            repositoryData = runtime.repositoryData;
            applicationId = runtime.applicationId;
            if (repositoryData == null && configurationFile == null)
            {
                storage = VGFileRepositoryStorage.Open(runtime.Storage.Folder);
            }
            allowedAuthenticationModes = runtime.allowedAuthenticationModes;
            CreateManagers();
            Principal = runtime.Principal;
            AuthenticationState = runtime.AuthenticationState;
        }

        /// <summary>A runtime on the repository and application given by the data.</summary>
        public VGSecurityRuntime(VGRepositoryData repositoryData)
        {
            this.repositoryData = repositoryData;
            applicationId = repositoryData.ApplicationId;
            CreateManagers();
        }

        /// <summary>
        /// A runtime on the repository of a repository server. The server's protocol has no client
        /// here, so the server is reported as not reachable.
        /// </summary>
        public static VGSecurityRuntime CreateRuntimeForVGServer(string url, string applicationName, Guid applicationId, bool useCache, int timeoutSeconds)
        {
            throw new System.Net.WebException("the repository server '" + url + "' cannot be reached", System.Net.WebExceptionStatus.ConnectFailure);
        }

        /// <summary>
        /// A runtime on the repository behind an identity server. The server's protocol has no
        /// client here, so the server is reported as not reachable.
        /// </summary>
        public static VGSecurityRuntime CreateRuntimeForVGIdentityServer(string url, string applicationName, bool useCache, Guid applicationId, int timeoutSeconds)
        {
            throw new System.Net.WebException("the identity server '" + url + "' cannot be reached", System.Net.WebExceptionStatus.ConnectFailure);
        }

        /// <summary>
        /// A runtime on the file repository in the folder given, for the application given, its
        /// users logging on with the modes given.
        /// </summary>
        public static VGSecurityRuntime CreateRuntimeForFile(string applicationName, VGAuthenticationMode authenticationModes, bool anonymousSessionSupported, Guid applicationId, string path, int cacheDuration)
        {
            return new VGSecurityRuntime(new VGFileRepositoryData(applicationName, authenticationModes, anonymousSessionSupported, applicationId, path) { CacheDuration = cacheDuration });
        }

        /// <summary>A runtime on the SQL Server repository of the connection string.</summary>
        public static VGSecurityRuntime CreateRuntimeForSQLServer(string applicationName, VGAuthenticationMode authenticationModes, bool anonymousSessionSupported, Guid applicationId, string connectionString, int cacheDuration)
        {
            return new VGSecurityRuntime(new Talmerex.VisualGuard.Security.SQLServer.Repository.Configuration.VGSQLServerRepositoryData(applicationName, authenticationModes, false, applicationId, connectionString) { IsAnonymousSessionSupported = anonymousSessionSupported, CacheDuration = cacheDuration });
        }

        /// <summary>A runtime on the Oracle repository of the connection string, in the schema given.</summary>
        public static VGSecurityRuntime CreateRuntimeForOracle(string applicationName, VGAuthenticationMode authenticationModes, bool anonymousSessionSupported, Guid applicationId, string connectionString, string schema, int cacheDuration)
        {
            return new VGSecurityRuntime(new Talmerex.VisualGuard.Security.Oracle.Repository.Configuration.VGOracleRepositoryData(applicationName, schema, authenticationModes, false, applicationId, connectionString) { IsAnonymousSessionSupported = anonymousSessionSupported, CacheDuration = cacheDuration });
        }

        /// <summary>A runtime on an open repository, for the given application.</summary>
        public VGSecurityRuntime(VGFileRepositoryStorage storage, Guid applicationId)
        {
            this.storage = storage;
            this.applicationId = applicationId;
            CreateManagers();
        }

        private void CreateManagers()
        {
            Application = new VGApplicationManager(this);
            Roles = new VGRoleManager(this);
            Membership = new VGMembershipManager(this);
            Permissions = new VGPermissionManager(this);
            Groups = new VGGroupManager(this);
            PermissionSets = new VGPermissionSetManager(this);
            EventLogs = new VGEventLogManager(this);
            Monitoring = new Talmerex.VisualGuard.Security.Monitoring.VGMonitoringManager(this);
            PowerBuilder = new VGPowerBuilderManager(this);
            AdfsServers = new VGAdfsServerManager(this);
            WebPortals = new VGWebPortalManager(this);
            Deployment = new Talmerex.VisualGuard.Security.Deployment.VGDeploymentManager(this);
            Cache = new Talmerex.VisualGuard.Security.Common.VGRuntimeCache();
            Actions = new VGActionManager(this);
            MFA = new Talmerex.VisualGuard.Security.MFA.Policy.VGMFAManager(this);
            IdentityServers = new Talmerex.VisualGuard.Security.IdentityServer.VGIdentityServerManager(this);
            IdentityAppClients = new Talmerex.VisualGuard.Security.IdentityServer.VGIdentityAppClientManager(this);
            WorkFlow = new Talmerex.VisualGuard.Security.IdentityModule.VGWorkflowManager(this);
            Domains = new Talmerex.VisualGuard.Security.Domain.VGDomainManager(this);
            Auditing = new VGAuditingManager(this);
            Profile = new Talmerex.VisualGuard.Security.UserProfile.VGProfileManager(this);
            Modules = new Talmerex.VisualGuard.Security.Module.VGModuleManager(this);
            IdentityModules = new Talmerex.VisualGuard.Security.IdentityModule.VGIdentityModuleManager(this);
            Repository = new VGRepositoryAccess(this);
            Administration = new VGAdministration(this);
        }

        /// <summary>The configuration file; setting it makes the runtime read its repository again.</summary>
        public string ConfigurationFile
        {
            get { return configurationFile; }
            set
            {
                configurationFile = value;
                repositoryData = null;
                storage = null;
            }
        }

        /// <summary>The repository named by the configuration (its default one).</summary>
        public VGRepositoryData RepositoryData
        {
            get
            {
                if (repositoryData == null && configurationFile != null)
                {
                    VGSecuritySettings settings = File.Exists(configurationFile) ? VGSecuritySettingsHelper.GetSecuritySettings(configurationFile) : null;
                    if (settings == null || settings.DefaultRepository == null)
                    {
                        throw new VGConfigurationException("the configuration file '" + configurationFile + "' is missing or lists no repository");
                    }
                    repositoryData = settings.DefaultRepository;
                    applicationId = repositoryData.ApplicationId;
                }
                return repositoryData;
            }
        }

        /// <summary>The repository's files, read on first use.</summary>
        public VGFileRepositoryStorage Storage
        {
            get
            {
                if (storage == null)
                {
                    VGFileRepositoryData fileData = RepositoryData as VGFileRepositoryData;
                    if (fileData == null)
                    {
                        throw new NotSupportedException("the repository '" + RepositoryData.Name + "' is not a file repository");
                    }
                    storage = VGFileRepositoryStorage.Open(ResolvePath(fileData.Path));
                }
                return storage;
            }
        }

        /// <summary>A relative repository path is taken from the configuration file's folder (else the program's).</summary>
        public string ResolvePath(string path)
        {
            if (string.IsNullOrEmpty(path) || Path.IsPathRooted(path))
            {
                return path;
            }
            string folder = configurationFile == null ? AppDomain.CurrentDomain.BaseDirectory : Path.GetDirectoryName(Path.GetFullPath(configurationFile));
            string resolved = Path.GetFullPath(Path.Combine(folder, path.Replace('\\', Path.DirectorySeparatorChar)));
            // A repository that is not beside the configuration file is looked for in the program's
            // folder, where the repository data places a relative path.
            string fromProgram = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Replace('\\', Path.DirectorySeparatorChar)));
            return !VGFileRepositoryStorage.Exists(resolved) && VGFileRepositoryStorage.Exists(fromProgram) ? fromProgram : resolved;
        }

        /// <summary>
        /// The application the runtime works for; when none is configured, the repository's
        /// administration application (the console's).
        /// </summary>
        public Guid ApplicationId
        {
            get
            {
                if (storage == null && repositoryData == null && configurationFile != null)
                {
                    _ = RepositoryData;
                }
                if (applicationId == Guid.Empty)
                {
                    VGApplication manager = Storage.Applications.FirstOrDefault(a => a.IsMembershipManager);
                    return manager == null ? Guid.Empty : manager.RepositoryId;
                }
                return applicationId;
            }
        }

        public VGRepositoryAccess Repository { get; private set; }

        /// <summary>The repository's name.</summary>
        public string RepositoryName => Storage.Header.Name;

        /// <summary>The storage operations of the runtime on its repository.</summary>
        public Talmerex.VisualGuard.Security.CraftSystem.VGICraftConnection CraftSystem => new Talmerex.VisualGuard.Security.CraftSystem.VGFileCraftConnection(Storage);

        /// <summary>How accounts of the repository may log on.</summary>
        public VGAuthenticationMode SupportedAuthenticationModes => Storage.Header.SupportedAuthenticationModes;

        /// <summary>Whether two accounts may not share an e-mail address (the repository's password policy).</summary>
        public bool RequiresUniqueEmail => Membership.RequiresUniqueEmail;

        /// <summary>Whether an account must have a password question and answer (the repository's password policy).</summary>
        public bool RequiresQuestionAndAnswer => Membership.RequiresQuestionAndAnswer;

        /// <summary>Whether the configured application allows anonymous sessions (it has an anonymous role).</summary>
        public bool IsAnonymousSessionSupported()
        {
            VGApplication application = Application.GetCurrentApplication();
            return application != null && application.AnonymousRoleId != Guid.Empty && Storage.FindRole(application.AnonymousRoleId) != null;
        }

        /// <summary>Opens an anonymous session with the application's anonymous role.</summary>
        public VGAuthorizationState LoadAnomymousSecurity()
        {
            if (!IsAnonymousSessionSupported())
            {
                return new VGAuthorizationState(VGAuthorizationStatus.Failure | VGAuthorizationStatus.NoRolesFound);
            }
            VGRole role = Storage.FindRole(Application.GetCurrentApplication().AnonymousRoleId);
            List<VGPermission> permissions = Permissions.GetAllPermission(role);
            Principal = new VGPrincipal(new VGIdentity(string.Empty, Guid.Empty, VGAuthenticationMode.None), new[] { role }, permissions);
            return new VGAuthorizationState(VGAuthorizationStatus.Success);
        }

        /// <summary>The repository's licence (see <see cref="Talmerex.VisualGuard.Security.Repository.License.VGLicense"/>).</summary>
        public Talmerex.VisualGuard.Security.Repository.License.VGLicense Licence => Repository.GetCurrentRepository().License;
        public VGAdministration Administration { get; private set; }

        public event VGRepositoryConnectionErrorEventHandler RepositoryConnectionError;
        public event VGRepositoryLostConnectionEventHandler RepositoryLostConnection;

        /// <summary>
        /// Checks that the repository can be read (reading it again when reload is true); on failure
        /// raises RepositoryConnectionError and throws.
        /// </summary>
        public void CheckContext(bool reload)
        {
            bool wasOpen = storage != null;
            try
            {
                if (reload && storage != null)
                {
                    storage.Reload();
                }
                _ = Storage;
            }
            catch (Exception exception)
            {
                if (wasOpen)
                {
                    RepositoryLostConnection?.Invoke(this, new VGRepositoryLostConnectionEventArgs(exception));
                }
                else
                {
                    RepositoryConnectionError?.Invoke(this, new VGRepositoryConnectionErrorEventArgs(exception));
                }
                throw;
            }
        }

        /// <summary>Authenticates a credential (a name and password, or the current Windows account).</summary>
        public VGAuthenticationResult Authenticate(VGICredential credential)
        {
            if (credential == null)
            {
                return new VGAuthenticationResult(new VGAuthenticationState(VGAuthenticationStatus.Failure | VGAuthenticationStatus.SimpleAuthenticationFailedWithError));
            }
            VGNamePasswordCredential namePassword = credential as VGNamePasswordCredential;
            if (namePassword != null)
            {
                return new VGAuthenticationResult(Authenticate(namePassword.UserName, namePassword.Password, VGAuthenticationMode.VisualGuard));
            }
            if (credential is VGWindowsCredential)
            {
                VGMembershipUser user = Storage.FindUser(credential.UserName);
                if (user == null || user.AuthenticationMode != VGAuthenticationMode.Windows || (AllowedAuthenticationModes & VGAuthenticationMode.Windows) == 0)
                {
                    AuthenticationState = new VGAuthenticationState(VGAuthenticationStatus.Failure | VGAuthenticationStatus.SimpleAuthenticationFailedWithError);
                }
                else
                {
                    VGAuthorizationState authorization = LoadSecurity(user, VGAuthenticationMode.Windows);
                    AuthenticationState = new VGAuthenticationState(authorization.IsFailed ? VGAuthenticationStatus.Failure | VGAuthenticationStatus.ValidUser | VGAuthenticationStatus.NotAuthorized : VGAuthenticationStatus.Success);
                }
                WriteLogonLog(credential.UserName, AuthenticationState);
                return new VGAuthenticationResult(AuthenticationState);
            }
            AuthenticationState = new VGAuthenticationState(VGAuthenticationStatus.Failure | VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid);
            return new VGAuthenticationResult(AuthenticationState);
        }

        /// <summary>
        /// Answers a logon request. When the password must be changed first, the answer goes to the
        /// handlers of <see cref="VGAuthenticationResponse"/> (a login dialog asks for the new password
        /// and marks the answer valid once it is changed), and the user's security is then loaded.
        /// A second-factor step needs the MFA service, which a file repository does not have.
        /// </summary>
        public Talmerex.VisualGuard.Security.Authentication.VGAuthenticationResponse Authenticate(VGAuthenticationRequest request)
        {
            if (request == null)
            {
                throw new ArgumentNullException(nameof(request));
            }
            Talmerex.VisualGuard.Security.Authentication.VGAuthenticationResponse response;
            if (request.Credential is Talmerex.VisualGuard.Security.Common.Securistic.VGMFACredentialRequest)
            {
                response = new Talmerex.VisualGuard.Security.Authentication.VGAuthenticationResponse(VGAuthenticationStatus.Failure | VGAuthenticationStatus.MFALinkEmailOrSMSRequestTransmissionFailure);
            }
            else
            {
                response = Authenticate(request.Credential);
                if ((response.Status & VGAuthenticationStatus.MustChangePasswordAtNextLogon) == VGAuthenticationStatus.MustChangePasswordAtNextLogon)
                {
                    VGAuthenticationResponse?.Invoke(this, new VGAuthenticationResponseEventArgs(response));
                    if (!response.IsFailed)
                    {
                        VGAuthorizationState authorization = LoadSecurity(request.Credential.UserName, request.Credential.AuthenticationMode, true);
                        response.Status = !authorization.IsFailed ? VGAuthenticationStatus.Success
                            : VGAuthenticationStatus.Failure | VGAuthenticationStatus.ValidUser | (authorization.IsCanceled ? VGAuthenticationStatus.Canceled : VGAuthenticationStatus.NotAuthorized);
                    }
                }
            }
            AuthenticationState = new VGAuthenticationState(response.Status);
            return response;
        }

        /// <summary>
        /// Logon through an ADFS server (as the account running the program, or by name and
        /// password). The security token exchange with ADFS (WS-Trust) is not part of this runtime,
        /// so such a logon is refused as a mode this runtime cannot check.
        /// </summary>
        public VGAuthenticationResult Authenticate(VGAdfsServer adfsServer)
        {
            return Authenticate(adfsServer, null, null);
        }

        public VGAuthenticationResult Authenticate(VGAdfsServer adfsServer, string userName, string password)
        {
            if (adfsServer == null)
            {
                throw new ArgumentNullException(nameof(adfsServer));
            }
            AuthenticationState = new VGAuthenticationState(VGAuthenticationStatus.Failure | VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid);
            return new VGAuthenticationResult(AuthenticationState);
        }

        /// <summary>Raised by <see cref="Authenticate(VGAuthenticationRequest)"/> when the user must change his password before going on.</summary>
        public event VGAuthenticationResponseEventHandler VGAuthenticationResponse;

        /// <summary>For the choice of the groups a session is bound to.</summary>
        public event VGGroupsLoadingEventHandler GroupsLoading;

        /// <summary>For a repository reached over a network, whose users' security is kept for logons without it (a file repository is always at hand).</summary>
        public event Talmerex.VisualGuard.Security.OfflineMode.VGUnableToSaveOffline UnableToSaveOffline;

        /// <summary>
        /// A token, valid for an hour, that a service on the same repository accepts as the
        /// principal's password (see <see cref="AuthenticateWithToken"/>).
        /// </summary>
        public string CreateAuthenticationToken(VGIPrincipal principal)
        {
            VGIdentity identity = principal == null ? null : principal.Identity as VGIdentity;
            if (identity == null)
            {
                throw new ArgumentException("the principal is not an authenticated user of the repository", "principal");
            }
            VGFileRepositoryHeader header = Storage.Header;
            return VGAuthenticationToken.Create(identity.UserId, DateTime.UtcNow.AddHours(1), GetCommunicationKey());
        }

        /// <summary>The repository's secret key (Base64, 256 bits), made on first use.</summary>
        internal string GetRepositoryKey()
        {
            VGFileRepositoryHeader header = Storage.Header;
            if (string.IsNullOrEmpty(header.TokenKey))
            {
                byte[] key = new byte[32];
                using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create())
                {
                    random.GetBytes(key);
                }
                header.TokenKey = Convert.ToBase64String(key);
                Storage.Save();
            }
            return header.TokenKey;
        }

        /// <summary>The key that signs the tokens standing for a logged-on user: the repository's communication key, else its storage key.</summary>
        internal string GetCommunicationKey()
        {
            Talmerex.VisualGuard.Security.Repository.VGRepositoryCryptography cryptography = Storage.Header.Cryptography;
            return cryptography != null && !string.IsNullOrEmpty(cryptography.CommunicationKey) ? cryptography.CommunicationKey : GetRepositoryKey();
        }

        /// <summary>Checks the federation (ADFS) services before a federation server is declared.</summary>
        public Talmerex.VisualGuard.Security.Authentication.VGAdfsAuthenticateService ADFSAuthenticateService { get; } = new Talmerex.VisualGuard.Security.Authentication.VGAdfsAuthenticateService();

        /// <summary>
        /// Loads the roles and permissions of an identity already authenticated (a principal's
        /// identity of a runtime on the same repository, or a Windows identity), found by its
        /// account id or name. The authentication response of an external provider is not needed
        /// for accounts of the repository.
        /// </summary>
        public VGAuthorizationState LoadSecurity(System.Security.Principal.IIdentity identity, object authenticationResponse)
        {
            if (identity == null || !identity.IsAuthenticated)
            {
                return new VGAuthorizationState(VGAuthorizationStatus.Failure | VGAuthorizationStatus.NoRolesFound);
            }
            VGIdentity vgIdentity = identity as VGIdentity;
            VGMembershipUser user = vgIdentity != null && vgIdentity.UserId != Guid.Empty ? Storage.FindUser(vgIdentity.UserId) : Storage.FindUser(identity.Name ?? string.Empty);
            if (user == null || user.IsLockedOut || !user.IsApproved)
            {
                return new VGAuthorizationState(VGAuthorizationStatus.Failure | VGAuthorizationStatus.NoRolesFound);
            }
            return LoadSecurity(user, vgIdentity != null && vgIdentity.Mode != VGAuthenticationMode.None ? vgIdentity.Mode : user.AuthenticationMode);
        }

        /// <summary>
        /// Loads the security of an identity authenticated by a web host: a session token's identity
        /// (<see cref="Talmerex.VisualGuard.Security.Token.VGTokenIdentity"/>) by its token, any other
        /// by its account. The details of the client's request are not kept by a file repository.
        /// </summary>
        public VGAuthorizationState LoadSecurity(System.Security.Principal.IIdentity identity, object authenticationDetails, object authenticationResponse)
        {
            Talmerex.VisualGuard.Security.Token.VGTokenIdentity tokenIdentity = identity as Talmerex.VisualGuard.Security.Token.VGTokenIdentity;
            if (tokenIdentity == null)
            {
                return LoadSecurity(identity, authenticationResponse);
            }
            string data = tokenIdentity.Token == null ? null : tokenIdentity.Token.Data;
            VGMembershipUser user = Storage.FindUser(VGAuthenticationToken.GetUserId(data));
            if (user == null || user.IsLockedOut || !VGAuthenticationToken.Verify(data, user.Id, GetCommunicationKey()))
            {
                return new VGAuthorizationState(VGAuthorizationStatus.Failure);
            }
            return LoadSecurity(user, user.AuthenticationMode);
        }

        /// <summary>Loads the security of the account with this name, authenticated by the host (its own authentication mode).</summary>
        public VGAuthorizationState LoadSecurity(string userName)
        {
            return LoadSecurity(new VGIdentity(userName, Guid.Empty, VGAuthenticationMode.None), null);
        }

        /// <summary>Whether the runtime secures the program; a host turns it off to let everything through.</summary>
        public bool Enabled { get; set; } = true;

        /// <summary>Locks a runtime shared by the requests of a web host while a request loads its security.</summary>
        public object SyncRoot { get; } = new object();

        /// <summary>Loads the security of the principal a session token was made for (by a runtime on the same repository).</summary>
        public VGAuthorizationState LoadSecurity(VGToken token)
        {
            VGMembershipUser user = token == null ? null : Storage.FindUser(token.UserName ?? string.Empty);
            if (user == null || user.IsLockedOut || !VGAuthenticationToken.Verify(token.Data, user.Id, GetCommunicationKey()))
            {
                return new VGAuthorizationState(VGAuthorizationStatus.Failure);
            }
            return LoadSecurity(user, user.AuthenticationMode);
        }

        /// <summary>Authenticates with a password or with a token made by <see cref="CreateAuthenticationToken"/>.</summary>
        public VGAuthenticationState AuthenticateWithToken(string userName, string passwordOrToken)
        {
            if (!VGAuthenticationToken.IsToken(passwordOrToken))
            {
                return Authenticate(userName, passwordOrToken);
            }
            VGMembershipUser user = Storage.FindUser(userName ?? string.Empty);
            if (user == null || !VGAuthenticationToken.Verify(passwordOrToken, user.Id, GetCommunicationKey()))
            {
                AuthenticationState = new VGAuthenticationState(VGAuthenticationStatus.Failure | VGAuthenticationStatus.SimpleAuthenticationFailedWithError);
            }
            else if (user.IsLockedOut)
            {
                AuthenticationState = new VGAuthenticationState(VGAuthenticationStatus.Failure | VGAuthenticationStatus.Locked);
            }
            else
            {
                VGAuthorizationState authorization = LoadSecurity(user, user.AuthenticationMode);
                AuthenticationState = new VGAuthenticationState(authorization.IsFailed ? VGAuthenticationStatus.Failure | VGAuthenticationStatus.ValidUser | VGAuthenticationStatus.NotAuthorized : VGAuthenticationStatus.Success);
            }
            return AuthenticationState;
        }

        /// <summary>Logs the user off.</summary>
        public void SignOut() => Logout();

        /// <summary>Logs off and forgets the repository read so far.</summary>
        public void Dispose()
        {
            Logout();
            storage = null;
        }

        public VGApplicationManager Application { get; private set; }
        public VGRoleManager Roles { get; private set; }
        public VGMembershipManager Membership { get; private set; }

        /// <summary>Deployment of this repository's applications to other repositories.</summary>
        public Talmerex.VisualGuard.Security.Deployment.VGDeploymentManager Deployment { get; private set; }

        /// <summary>
        /// Imports a deployment file (written by Deployment.CreateDeployFileFor...) into the
        /// repository. The account and database names are those of a database target; a file
        /// repository needs none.
        /// </summary>
        public void ImportConfiguration(string fileName, string userName, string password, string clientDB, string identityDB, string technicalDB)
        {
            Deployment.Import(fileName);
        }
        public VGPermissionManager Permissions { get; private set; }
        public VGGroupManager Groups { get; private set; }
        public VGPermissionSetManager PermissionSets { get; private set; }
        public VGEventLogManager EventLogs { get; private set; }
        public Talmerex.VisualGuard.Security.Monitoring.VGMonitoringManager Monitoring { get; private set; }
        public VGPowerBuilderManager PowerBuilder { get; private set; }
        public VGAdfsServerManager AdfsServers { get; private set; }
        public VGWebPortalManager WebPortals { get; private set; }
        public Talmerex.VisualGuard.Security.Common.VGRuntimeCache Cache { get; private set; }

        /// <summary>How this runtime reaches its repository (the file repository: directly).</summary>
        public Talmerex.VisualGuard.Security.Repository.VGConnectionType ConnectionType => Talmerex.VisualGuard.Security.Repository.VGConnectionType.Direct;
        public VGActionManager Actions { get; private set; }
        public Talmerex.VisualGuard.Security.MFA.Policy.VGMFAManager MFA { get; private set; }

        /// <summary>The repository's second-factor licence.</summary>
        public Talmerex.VisualGuard.Security.Repository.License.VGMFALicense MFALicence => new Talmerex.VisualGuard.Security.Repository.License.VGMFALicense(Storage.Header.MFASerialNumber);
        public Talmerex.VisualGuard.Security.IdentityServer.VGIdentityServerManager IdentityServers { get; private set; }
        public Talmerex.VisualGuard.Security.IdentityServer.VGIdentityAppClientManager IdentityAppClients { get; private set; }
        public Talmerex.VisualGuard.Security.IdentityModule.VGWorkflowManager WorkFlow { get; private set; }
        public Talmerex.VisualGuard.Security.Domain.VGDomainManager Domains { get; private set; }
        public VGAuditingManager Auditing { get; private set; }
        public Talmerex.VisualGuard.Security.UserProfile.VGProfileManager Profile { get; private set; }
        public Talmerex.VisualGuard.Security.Module.VGModuleManager Modules { get; private set; }
        public Talmerex.VisualGuard.Security.IdentityModule.VGIdentityModuleManager IdentityModules { get; private set; }

        /// <summary>The runtime modules of the repository, loaded from their assemblies.</summary>
        public Talmerex.VisualGuard.Security.Module.VGRuntimeModuleManager RuntimeModules => runtimeModules ?? (runtimeModules = new Talmerex.VisualGuard.Security.Module.VGRuntimeModuleManager(this));

        private Talmerex.VisualGuard.Security.Module.VGRuntimeModuleManager runtimeModules;

        /// <summary>The logged-on user, or null.</summary>
        public VGIPrincipal Principal { get; private set; }

        public VGAuthenticationState AuthenticationState { get; private set; }

        private VGAuthenticationMode? allowedAuthenticationModes;

        /// <summary>
        /// The modes users may log on with: unless set, those of the repository in the
        /// configuration (its supportedAuthenticationModes).
        /// </summary>
        public VGAuthenticationMode AllowedAuthenticationModes
        {
            get { return allowedAuthenticationModes ?? RepositoryData?.SupportedAuthenticationModes ?? (VGAuthenticationMode.VisualGuard | VGAuthenticationMode.Windows); }
            set { allowedAuthenticationModes = value; }
        }

        public bool LogEnabled => Storage.Header.LogEnabled;

        /// <summary>The rules a new password must follow, as shown to the user.</summary>
        public string PasswordPolicyMessage => PasswordPolicy.PasswordPolicyMessage;

        /// <summary>The password and lock-out rules of the repository.</summary>
        public VGPasswordPolicyInstance PasswordPolicy
        {
            get
            {
                VGPasswordPolicyInstance policy = Storage.Header.PasswordPolicy;
                policy.Runtime = this;
                return policy;
            }
        }

        public event VGValidatePasswordEventHandler ValidatingPassword;
        public event VGPermissionsLoadingEventHandler PermissionsLoading;
        public event VGSecurityErrorEventHandler SecurityError;

        public VGAuthenticationState Authenticate(string userName, string password)
        {
            return Authenticate(userName, password, VGAuthenticationMode.VisualGuard);
        }

        /// <summary>
        /// Checks the password of the account, then loads its roles and permissions into
        /// <see cref="Principal"/>. A wrong password counts towards locking the account.
        /// </summary>
        public VGAuthenticationState Authenticate(string userName, string password, VGAuthenticationMode mode)
        {
            AuthenticationState = new VGAuthenticationState(Check(userName, password, mode));
            WriteLogonLog(userName, AuthenticationState);
            return AuthenticationState;
        }

        /// <summary>
        /// Records a change made through the administration calls (when the repository's log is
        /// on), for the connected account and the application changed (Guid.Empty: the runtime's).
        /// </summary>
        internal void WriteAdministrationLog(VGPredefinedMessageId eventId, string title, string subject, Guid applicationId)
        {
            VGLogEntry entry = new VGLogEntry((int)eventId, title, title + ": " + subject);
            if (applicationId != Guid.Empty)
            {
                entry.SetApplicationId(applicationId);
            }
            WriteLog(entry);
        }

        /// <summary>Logs a log-on attempt (LogonAttemptSucceed or LogonAttemptFailed) for the name given, with its account's id when it has one.</summary>
        private void WriteLogonLog(string userName, VGAuthenticationState state)
        {
            VGLogEntry entry = state.IsFailed
                ? new VGLogEntry((int)VGPredefinedMessageId.LogonAttemptFailed, "Failed logon attempt", "Invalid logon attempt: " + userName + " (" + state.Status + ")", System.Diagnostics.TraceEventType.Warning)
                : new VGLogEntry((int)VGPredefinedMessageId.LogonAttemptSucceed, "Successful logon attempt", "Successful logon attempt: " + userName);
            entry.SetUserName(userName);
            VGMembershipUser user = Storage.FindUser(userName ?? string.Empty);
            if (user != null)
            {
                entry.SetUserId(user.Id);
            }
            WriteLog(entry);
        }

        private VGAuthenticationStatus Check(string userName, string password, VGAuthenticationMode mode)
        {
            const VGAuthenticationStatus failure = VGAuthenticationStatus.Failure;
            if ((mode & AllowedAuthenticationModes) == 0)
            {
                return failure | VGAuthenticationStatus.FailedUserAuthenticationModeIsNotValid;
            }
            VGMembershipUser user = Storage.FindUser(userName ?? string.Empty);
            if (user == null || (user.AuthenticationMode & mode) == 0)
            {
                return failure | VGAuthenticationStatus.InvalidPassword;
            }
            VGPasswordPolicy policy = PasswordPolicy;
            if (user.IsLockedOut && policy.AutoUnlockBlockedAccountAfterDelayInMinutes > 0 && user.LastLockoutDate.AddMinutes(policy.AutoUnlockBlockedAccountAfterDelayInMinutes) < DateTime.Now)
            {
                user.IsLockedOut = false;
                user.FailedPasswordAttemptCount = 0;
            }
            if (user.IsLockedOut)
            {
                return failure | VGAuthenticationStatus.Locked;
            }
            if (!user.CheckPassword(password))
            {
                int allowed = policy.ConsecutiveBadLoginsAllowed;
                user.FailedPasswordAttemptCount++;
                VGAuthenticationStatus status = failure | VGAuthenticationStatus.InvalidPassword;
                if (allowed > 0 && user.FailedPasswordAttemptCount >= allowed)
                {
                    status = failure | VGAuthenticationStatus.SimpleAuthenticationFailedWithError;
                    user.IsLockedOut = true;
                    user.LastLockoutDate = DateTime.Now;
                }
                else if (allowed > 0 && user.FailedPasswordAttemptCount == allowed - 1)
                {
                    status = failure | VGAuthenticationStatus.SimpleAuthenticationFailedWithWarn;
                }
                Storage.Save();
                return status;
            }
            if (!user.IsApproved)
            {
                return failure | VGAuthenticationStatus.NotApproved;
            }
            if (user.ValidFrom.HasValue && user.ValidFrom.Value > DateTime.Now)
            {
                return failure | VGAuthenticationStatus.NotYetAvailable;
            }
            if (user.ValidUntil.HasValue && user.ValidUntil.Value < DateTime.Now)
            {
                return failure | VGAuthenticationStatus.Expired;
            }
            user.FailedPasswordAttemptCount = 0;
            user.LastLoginDate = DateTime.Now;
            Storage.Save();

            if (policy.MaxAge != long.MaxValue && policy.MaxAge > 0 && DateTime.Now - user.LastPasswordChangedDate > new TimeSpan(policy.MaxAge))
            {
                return failure | VGAuthenticationStatus.MustChangePasswordAtNextLogon | VGAuthenticationStatus.ExpiredPassword;
            }
            if (!policy.CheckNewPassword(password))
            {
                return failure | VGAuthenticationStatus.MustChangePasswordAtNextLogon | VGAuthenticationStatus.NotEnoughSecurePassword;
            }
            if (user.MustChangePasswordAtNextLogon)
            {
                return failure | VGAuthenticationStatus.MustChangePasswordAtNextLogon;
            }

            VGAuthorizationState authorization = LoadSecurity(user, mode);
            if (authorization.IsFailed)
            {
                return failure | VGAuthenticationStatus.ValidUser | (authorization.IsCanceled ? VGAuthenticationStatus.Canceled : VGAuthenticationStatus.NotAuthorized);
            }
            return VGAuthenticationStatus.Success;
        }

        /// <summary>Loads the roles and permissions of an account already authenticated elsewhere.</summary>
        public VGAuthorizationState LoadSecurity(string userName, VGAuthenticationMode mode, bool raiseEvents)
        {
            VGMembershipUser user = Storage.FindUser(userName ?? string.Empty);
            if (user == null)
            {
                return new VGAuthorizationState(VGAuthorizationStatus.Failure | VGAuthorizationStatus.NoRolesFound);
            }
            return LoadSecurity(user, mode);
        }

        private VGAuthorizationState LoadSecurity(VGMembershipUser user, VGAuthenticationMode mode)
        {
            // The roles of the current application (or shared) that the user holds, directly or
            // through a group.
            Guid applicationId = ApplicationId;
            VGRole[] roles = Roles.GetAllRolesForUser(user).Where(r => r.ApplicationId == applicationId || r.IsSharedRole).ToArray();
            if (roles.Length == 0)
            {
                Principal = null;
                return new VGAuthorizationState(VGAuthorizationStatus.Failure | VGAuthorizationStatus.NoRolesFound);
            }

            VGPermissionsLoadingEventArgs args = new VGPermissionsLoadingEventArgs(user.UserName, roles);
            OnPermissionsLoading(args);
            if ((args.Status & VGAuthorizationStatus.Failure) == VGAuthorizationStatus.Failure)
            {
                Principal = null;
                return new VGAuthorizationState(args.Status);
            }
            roles = args.Roles ?? new VGRole[0];
            if (roles.Length == 0)
            {
                Principal = null;
                return new VGAuthorizationState(VGAuthorizationStatus.Failure | VGAuthorizationStatus.UserRolesNotSelected);
            }

            // A permission granted by several roles is taken once, with the first grant's values.
            Dictionary<Guid, VGPermission> permissions = new Dictionary<Guid, VGPermission>();
            foreach (VGRole role in roles)
            {
                VGRole stored = Storage.FindRole(role.RepositoryId) ?? role;
                List<VGGrantedPermission> grants = new List<VGGrantedPermission>(stored.Permissions);
                foreach (Guid setId in stored.PermissionSetIds.SelectMany(id => PermissionSets.Expand(id)).Distinct())
                {
                    VGPermissionSet set = Storage.FindPermissionSet(setId);
                    if (set != null)
                    {
                        grants.AddRange(set.Permissions);
                    }
                }
                foreach (VGGrantedPermission grant in grants)
                {
                    VGPermission permission = Storage.FindPermission(grant.PermissionId);
                    if (permission != null && !permissions.ContainsKey(permission.Id))
                    {
                        permissions.Add(permission.Id, permission.CloneForGrant(grant));
                    }
                }
            }
            VGPrincipal principal = new VGPrincipal(new VGIdentity(user.UserName, user.Id, mode), roles, permissions.Values);
            principal.TokenFactory = () => new VGToken(user.UserName, VGAuthenticationToken.Create(user.Id, DateTime.UtcNow + Storage.Header.TokenDuration, GetCommunicationKey()));
            Principal = principal;
            Thread.CurrentPrincipal = principal;
            return new VGAuthorizationState(args.Status);
        }

        /// <summary>Forgets the logged-on user.</summary>
        public void Logout()
        {
            Principal = null;
            AuthenticationState = null;
        }

        /// <summary>
        /// Changes the password when the account is not locked, the old password matches, the
        /// confirmation equals the new password and the new one passes validation.
        /// </summary>
        public VGPasswordModificationState ChangePassword(string userName, string oldPassword, string newPassword, string confirmation)
        {
            const VGPasswordModificationStatus failure = VGPasswordModificationStatus.Failure;
            VGMembershipUser user = Storage.FindUser(userName ?? string.Empty);
            if (user == null)
            {
                return new VGPasswordModificationState(failure | VGPasswordModificationStatus.UserNotFound);
            }
            if (user.IsLockedOut)
            {
                return new VGPasswordModificationState(failure | VGPasswordModificationStatus.UserAccountLockedOut);
            }
            if (!user.CheckPassword(oldPassword))
            {
                return new VGPasswordModificationState(failure | VGPasswordModificationStatus.OldPasswordDoesNotMatch);
            }
            if (!string.Equals(newPassword, confirmation, StringComparison.Ordinal))
            {
                return new VGPasswordModificationState(failure | VGPasswordModificationStatus.PasswordConfirmationDoesNotMatch);
            }
            if (!ValidatePassword(user.UserName, newPassword) || user.WasRecentPassword(newPassword, PasswordPolicy.HistoryLength))
            {
                return new VGPasswordModificationState(failure | VGPasswordModificationStatus.NewPasswordDoesNotPassValidation);
            }
            user.SetPassword(newPassword);
            user.MustChangePasswordAtNextLogon = false;
            Storage.Save();
            // Logged for the connected account; while the account logs on, nobody is: for itself.
            VGLogEntry entry = new VGLogEntry((int)VGPredefinedMessageId.AccountChanged, "Password changed", "Password changed: " + user.UserName);
            if (!(Principal?.Identity is VGIdentity))
            {
                entry.SetUserName(user.UserName);
                entry.SetUserId(user.Id);
            }
            WriteLog(entry);
            return new VGPasswordModificationState(VGPasswordModificationStatus.Success);
        }

        /// <summary>True when the password follows the repository's rules and no ValidatingPassword handler cancels it.</summary>
        public bool ValidatePassword(string userName, string password)
        {
            if (!PasswordPolicy.CheckNewPassword(password))
            {
                return false;
            }
            VGValidatePasswordEventArgs args = new VGValidatePasswordEventArgs(userName, password ?? string.Empty);
            ValidatingPassword?.Invoke(this, args);
            VGSecurityManager.OnValidatingPassword(this, args);
            return !args.Cancel;
        }

        protected virtual void OnPermissionsLoading(VGPermissionsLoadingEventArgs args)
        {
            PermissionsLoading?.Invoke(this, args);
            VGSecurityManager.OnPermissionsLoading(this, args);
        }

        /// <summary>
        /// Runs on the object the actions of the granted permissions that target its type: now, or,
        /// for an action on an event of the object, each time the object raises it; an action with a
        /// condition runs only when it holds. A failing action raises SecurityError; unless a
        /// handler sets Continue, the error is thrown.
        /// </summary>
        public void SetSecurity(object target)
        {
            VGPrincipal principal = Principal as VGPrincipal;
            if (target == null || principal == null)
            {
                return;
            }
            Type type = target.GetType();
            foreach (VGPermission permission in principal.GrantedPermissions)
            {
                foreach (VGSecurityAction action in permission.Actions)
                {
                    if (action.AppliesTo(type))
                    {
                        RunAction(principal, permission, action, target, null, true);
                    }
                }
            }
        }

        /// <summary>Runs the action when its condition holds, or, when subscribe and it names an event of the target, on each raise of that event.</summary>
        private void RunAction(VGPrincipal principal, VGPermission permission, VGSecurityAction action, object target, EventArgs eventArgs, bool subscribe)
        {
            try
            {
                string message;
                if (subscribe && !string.IsNullOrEmpty(action.EventName))
                {
                    if (!VGSecurityAction.CheckEvent(target.GetType(), action.EventName, out message))
                    {
                        throw new InvalidOperationException(message);
                    }
                    System.Reflection.EventInfo raised = target.GetType().GetEvent(action.EventName);
                    EventHandler handler = (sender, e) => RunAction(principal, permission, action, target, e, false);
                    raised.AddEventHandler(target, Delegate.CreateDelegate(raised.EventHandlerType, handler.Target, handler.Method));
                }
                else if (action.ConditionHolds(target, eventArgs, permission, principal))
                {
                    action.Execute(target, eventArgs, permission);
                }
            }
            catch (Exception exception)
            {
                VGSecurityErrorEventArgs args = new VGSecurityErrorEventArgs(exception, target);
                SecurityError?.Invoke(this, args);
                VGSecurityManager.OnSecurityError(this, args);
                if (!args.Continue)
                {
                    throw new VGSecurityException("the action of the permission '" + permission.FullName + "' failed on " + target.GetType().FullName + ": " + exception.Message, exception);
                }
            }
        }

        /// <summary>Writes the entry to the repository's log (nothing when the log is disabled).</summary>
        public void WriteLog(VGLogEntry entry)
        {
            if (entry == null || !LogEnabled)
            {
                return;
            }
            VGIdentity identity = Principal == null ? null : Principal.Identity as VGIdentity;
            VGLogRecord record = new VGLogRecord
            {
                TimeStamp = entry.TimeStamp,
                EventId = entry.EventId,
                Severity = entry.Severity,
                Title = Expand(entry.Title, entry, identity),
                Message = Expand(entry.Message, entry, identity),
                UserName = entry.UserName ?? (identity == null ? null : identity.Name),
                UserId = entry.UserId != Guid.Empty ? entry.UserId : identity == null ? Guid.Empty : identity.UserId,
                ApplicationId = entry.ApplicationId != Guid.Empty ? entry.ApplicationId : ApplicationId,
                MachineName = entry.MachineName ?? Environment.MachineName
            };
            Storage.AppendLog(record);
        }

        /// <summary>Fills [username], [userid], [tab], [newline] and [p:Name] in a log text.</summary>
        public static string Expand(string text, VGLogEntry entry, VGIdentity identity)
        {
            if (text == null)
            {
                return null;
            }
            StringBuilder result = new StringBuilder();
            int position = 0;
            while (position < text.Length)
            {
                int open = text.IndexOf('[', position);
                int close = open < 0 ? -1 : text.IndexOf(']', open);
                if (close < 0)
                {
                    result.Append(text, position, text.Length - position);
                    break;
                }
                result.Append(text, position, open - position);
                string key = text.Substring(open + 1, close - open - 1);
                string value;
                if (key == "username")
                {
                    value = identity == null ? string.Empty : identity.Name;
                }
                else if (key == "userid")
                {
                    value = identity == null ? string.Empty : identity.UserId.ToString();
                }
                else if (key == "tab")
                {
                    value = "\t";
                }
                else if (key == "newline")
                {
                    value = Environment.NewLine;
                }
                else if (key.StartsWith("p:", StringComparison.Ordinal) && entry.Parameters.ContainsKey(key.Substring(2)))
                {
                    value = entry.Parameters[key.Substring(2)];
                }
                else
                {
                    value = "[" + key + "]";
                }
                result.Append(value);
                position = close + 1;
            }
            return result.ToString();
        }
    }
}
