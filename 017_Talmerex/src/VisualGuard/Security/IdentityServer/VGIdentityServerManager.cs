/*
 * Manages the identity servers kept in the repository header and the account they impersonate.
 * Before a server is stored it passes through Protect, which writes its signing-certificate
 * password in protected form using the repository key. When handed out it passes through Open,
 * which restores the password and records a snapshot in IdentityServerBeforeUpdate. Both change
 * the object they receive and return it, so the returned instance is the one held in the header
 * list. Each change is persisted with Storage.Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.IdentityModule.VGModule.IdentityServerIdentity;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.IdentityServer
{
    /// <summary>The identity servers declared in the repository and the account they act as (VGSecurityRuntime.IdentityServers).</summary>
    public class VGIdentityServerManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGIdentityServerManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>
        /// Every call opens each stored server anew, unprotecting its password and taking a fresh
        /// snapshot.
        /// </summary>
        public List<VGIdentityServer> GetAllIdentityServers() => Storage.Header.IdentityServers.Select(Open).ToList();

        /// <summary>
        /// Opens all servers before filtering by Id; returns null when none matches.
        /// </summary>
        public VGIdentityServer GetVGIdentityServer(Guid id) => GetAllIdentityServers().FirstOrDefault(s => s.Id == id);

        public VGIdentityServer CreateIdentityServer(string name, string description, X509Certificate2 certificate, string certificatePassword, bool isClustered, string issuerUri,
            bool isOverwriteCertificateDetailsWhenDeployed, bool allowAutoRestart, int checkForRestartAtEveryMinutes, string defaultDomain, VGAuthenticationMode defaultAuthenticationMode,
            bool isEnableGrpc, bool isEnableGrpcWeb, int grpcPort, bool isWindowsAuthenticationEnabled, bool isAutomaticWindowsAuthenticationEnabled)
        {
            // Null and empty names throw ArgumentNullException; a whitespace-only name passes this
            // check.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            // Names are unique ignoring case: with a server named 'Main' stored, creating 'MAIN'
            // throws.
            if (Storage.Header.IdentityServers.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("an identity server named '" + name + "' already exists", "name");
            }
            VGIdentityServer server = new VGIdentityServer
            {
                Name = name,
                Description = description,
                SigningCertificatePassword = certificatePassword,
                SigningCertificate = certificate,
                IsClustered = isClustered,
                IssuerUri = issuerUri,
                IsOverwriteCertificateDetailsWhenDeployed = isOverwriteCertificateDetailsWhenDeployed,
                AllowAutoRestart = allowAutoRestart,
                CheckForRestartAtEveryMinutes = checkForRestartAtEveryMinutes,
                DefaultDomain = defaultDomain,
                DefaultAuthenticationMode = defaultAuthenticationMode,
                IsEnableGrpc = isEnableGrpc,
                IsEnableGrpcWeb = isEnableGrpcWeb,
                GrpcPort = grpcPort,
                IsWindowsAuthenticationEnabled = isWindowsAuthenticationEnabled,
                IsAutomaticWindowsAuthenticationEnabled = isAutomaticWindowsAuthenticationEnabled
            };
            // Protect runs before Add, so the stored entry already carries the protected password
            // when Save writes the header.
            Storage.Header.IdentityServers.Add(Protect(server));
            Storage.Save();
            // Open returns the same instance that was just added, now with its snapshot set.
            return Open(server);
        }

        /// <summary>Writes the server's changes; returns it as stored, with its state before the next change.</summary>
        public VGIdentityServer UpdateIdentityServer(VGIdentityServer server)
        {
            // The server is found by Id, so a renamed server still updates its own entry.
            int index = Storage.Header.IdentityServers.FindIndex(s => s.Id == server.Id);
            if (index < 0)
            {
                throw new ArgumentException("the identity server '" + server.Name + "' is not in the repository", "server");
            }
            // A built-in server stays built-in even when the passed object has the flag cleared,
            // so DeleteIdentityServer keeps refusing it.
            if (Storage.Header.IdentityServers[index].IsBuiltin)
            {
                server.IsBuiltin = true;
            }
            // The passed object replaces the stored entry, so later changes to it reach the header
            // list as well.
            Storage.Header.IdentityServers[index] = Protect(server);
            Storage.Save();
            return Open(server);
        }

        /// <summary>Deletes the server (a built-in server cannot be deleted).</summary>
        public void DeleteIdentityServer(VGIdentityServer server)
        {
            // As in the update, the built-in flag is read from the stored entry rather than the
            // argument.
            if (Storage.Header.IdentityServers.Any(s => s.Id == server.Id && s.IsBuiltin))
            {
                throw new VGInvalidOperationException("the identity server '" + server.Name + "' comes with the repository and cannot be deleted");
            }
            Storage.Header.IdentityServers.RemoveAll(s => s.Id == server.Id);
            Storage.Save();
        }

        /// <summary>The account the identity servers act as, or null when none is set.</summary>
        public VGIdentityServerIdentity GetIdentityServerImpersonatedUserIdentity() => Storage.Header.IdentityServerImpersonatedUser;

        public void SetIdentityServerImpersonatedUserIdentity(VGMembershipUser user)
        {
            // The display name joins first and last name with a space and trims, so a user with
            // only a first name gets that name with no trailing space; a null user clears the
            // setting.
            Storage.Header.IdentityServerImpersonatedUser = user == null ? null : new VGIdentityServerIdentity { UserId = user.Id, Username = user.UserName, Name = ((user.FirstName ?? string.Empty) + " " + (user.LastName ?? string.Empty)).Trim() };
            Storage.Save();
        }

        private VGIdentityServer Protect(VGIdentityServer server)
        {
            // Runs on every create and update, so a changed SigningCertificatePassword is
            // protected again before Save.
            server.ProtectedSigningCertificatePassword = VGSecretProtector.Protect(server.SigningCertificatePassword, runtime.GetRepositoryKey());
            return server;
        }

        private VGIdentityServer Open(VGIdentityServer server)
        {
            server.SigningCertificatePassword = VGSecretProtector.Unprotect(server.ProtectedSigningCertificatePassword, runtime.GetRepositoryKey());
            // Taken after the password is restored, so it records the server as handed out: the
            // state from which the caller's next change starts.
            server.IdentityServerBeforeUpdate = (VGIdentityServer)server.MemberwiseCloneForHistory();
            return server;
        }
    }
}
