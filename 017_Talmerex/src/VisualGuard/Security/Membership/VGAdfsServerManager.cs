/*
 * Lists, finds and adds the ADFS servers held in the repository header. When a new server comes
 * with a certificate, the certificate is exported as password-protected PKCS #12 text and its
 * password is encrypted with the repository key before the header is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// The ADFS servers declared in the repository (VGSecurityRuntime.AdfsServers), through which
    /// federated accounts authenticate; the signing certificate is kept with its password protected.
    /// </summary>
    public class VGAdfsServerManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGAdfsServerManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>
        /// Returns a copy of the list, so adding to it or removing from it does not change the
        /// repository.
        /// </summary>
        public List<VGAdfsServer> GetAllAdfsServer() => Storage.Header.AdfsServers.ToList();

        /// <summary>The server a federated account authenticates through, or null.</summary>
        public VGAdfsServer GetAdfsServer(VGMembershipUser user)
        {
            // Null when the user is null, has no server id, or names an id that no declared server
            // has.
            return user == null || !user.AdfsServerId.HasValue ? null : Storage.Header.AdfsServers.FirstOrDefault(s => s.Id == user.AdfsServerId.Value);
        }

        public VGAdfsServer Create(string name, string description, string url, string relyingPartyUrl, X509Certificate2 privateCertificate, string certificatePassword)
        {
            VGAdfsServer server = new VGAdfsServer { Name = name, Description = description, Url = url, RelyingPartyUrl = relyingPartyUrl };
            if (privateCertificate != null)
            {
                server.Certificate = Convert.ToBase64String(privateCertificate.Export(X509ContentType.Pfx, certificatePassword));
                // A null password is protected as an empty string, while the Pfx export above
                // receives the password as given.
                server.ProtectedCertificatePassword = VGSecretProtector.Protect(certificatePassword ?? string.Empty, runtime.GetRepositoryKey());
            }
            // Names are not checked, so two servers may share one; each still gets a new Guid from
            // VGAdfsServer's initializer.
            Storage.Header.AdfsServers.Add(server);
            Storage.Save();
            return server;
        }
    }
}
