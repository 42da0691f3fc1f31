using System;
using System.Net;
using System.ServiceModel.Description;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.WebForm;

namespace Talmerex.VisualGuard.Security.CRM.Sdk
{
    /// <summary>
    /// The connection to an on-premises Dynamics CRM organization named by the site's CRM settings:
    /// its organization service address and the domain account's credentials.
    /// </summary>
    public class ServerConnection
    {
        /// <summary>The organization service path of CRM 2011 and later.</summary>
        public const string OrganizationServicePath = "/XRMServices/2011/Organization.svc";

        private readonly VGCRMConfig config;

        public ServerConnection(VGCRMConfig config)
        {
            if (config == null)
            {
                throw new ArgumentNullException("config");
            }
            this.config = config;
        }

        /// <summary>
        /// The organization service of the server ("crmserver/Organization" or a full address; http
        /// when no scheme is given), with the domain account's Windows credentials, or the process's
        /// own when no account is set.
        /// </summary>
        public Configuration GetServerConfiguration()
        {
            string server = (config.ServerName ?? string.Empty).Trim().TrimEnd('/');
            if (server.Length == 0)
            {
                throw new VGInvalidOperationException("The CRM server name is not set (serverName of the crm element of VGWebConfiguration).");
            }
            if (server.IndexOf("://", StringComparison.Ordinal) < 0)
            {
                server = "http://" + server;
            }
            if (!server.EndsWith(".svc", StringComparison.OrdinalIgnoreCase))
            {
                server += OrganizationServicePath;
            }

            ClientCredentials credentials = new ClientCredentials();
            if (string.IsNullOrEmpty(config.DomainUserName))
            {
                credentials.Windows.ClientCredential = CredentialCache.DefaultNetworkCredentials;
            }
            else
            {
                credentials.Windows.ClientCredential = new NetworkCredential(config.DomainUserName, config.DomainPassword, config.DomainName);
            }

            return new Configuration
            {
                ServerAddress = new Uri(server).Authority,
                OrganizationUri = new Uri(server),
                Credentials = credentials
            };
        }

        /// <summary>Where and how to reach the organization service.</summary>
        public class Configuration
        {
            public string ServerAddress { get; set; }
            public Uri OrganizationUri { get; set; }

            /// <summary>The identity provider's address for claims-based sign-in; null on premises.</summary>
            public Uri HomeRealmUri { get; set; }

            public ClientCredentials Credentials { get; set; }

            /// <summary>The device's credentials of a Microsoft account sign-in; null on premises.</summary>
            public ClientCredentials DeviceCredentials { get; set; }
        }
    }
}
