/*
 * Builds WCF clients for the sales-order service in three ways: from a VisualGuard principal, from
 * a plain user name and password, or from the caller's Windows identity. Each method creates a
 * fresh WSHttpBinding with message-level security, wraps it in a new MyWebServiceClient and
 * returns it as IMyWebServiceBase. The two user-name variants share one endpoint, while the
 * Windows variant targets another. No state is kept between calls, so each call yields an
 * independent client that the caller owns.
 */
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.WebService;
using System.ServiceModel;
using System;

namespace Sample.Common.WebService
{
    public class MyWebServiceFactory : IWebServiceFactory
    {
        public IMyWebServiceBase GetWebServiceByPrincipal(VGIPrincipal principal)
        {
            EndpointAddress endPoint = new EndpointAddress("http://localhost:62220/talmerex/username");
            WSHttpBinding binding = new WSHttpBinding();
            binding.CloseTimeout = TimeSpan.FromSeconds(30);
            // WCF rejects any reply larger than this byte limit, so a large sales-order DataSet
            // would fail at receive time.
            binding.MaxReceivedMessageSize = 999999;

            // Configure security
            binding.Security.Mode = SecurityMode.Message;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;

            MyWebServiceClient client = new MyWebServiceClient(binding, endPoint);
            client.ClientCredentials.Windows.AllowNtlm = false;

            // Set the principal.
            VGWebServiceAuthentication.SetCredendial(client.ClientCredentials.UserName, principal);
            // PeerOrChainTrust accepts the service certificate when it is in the trusted people
            // store or chains to a trusted root.
            client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;

            return client;
        }

        public IMyWebServiceBase GetUserNameWebService(string username, string password)
        {
            EndpointAddress endPoint = new EndpointAddress("http://localhost:62220/talmerex/username");
            WSHttpBinding binding = new WSHttpBinding();
            binding.CloseTimeout = TimeSpan.FromSeconds(30);
            binding.MaxReceivedMessageSize = 999999;

            // Configure security
            binding.Security.Mode = SecurityMode.Message;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;

            MyWebServiceClient client = new MyWebServiceClient(binding, endPoint);
            client.ClientCredentials.Windows.AllowNtlm = false;

            // Set the credentials.
            client.ClientCredentials.UserName.UserName = username;
            // These values travel in the message-security header, so an empty or wrong pair shows
            // up as a security fault when an operation is invoked, not when the client is built.
            client.ClientCredentials.UserName.Password = password;

            client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;

            return client;
        }

        public IMyWebServiceBase GetWindowsWebService()
        {
            EndpointAddress endPoint = new EndpointAddress("http://localhost:62220/talmerex");
            WSHttpBinding binding = new WSHttpBinding();
            binding.CloseTimeout = TimeSpan.FromSeconds(30);
            binding.MaxReceivedMessageSize = 999999;

            // Configure security
            binding.Security.Mode = SecurityMode.Message;
            // The Windows credential comes from the current process identity, so this method sets
            // no user name or password.
            binding.Security.Message.ClientCredentialType = MessageCredentialType.Windows;

            MyWebServiceClient client = new MyWebServiceClient(binding, endPoint);
            // Allowing NTLM lets Windows authentication fall back from Kerberos when Kerberos
            // cannot be negotiated.
            client.ClientCredentials.Windows.AllowNtlm = true;
            client.ClientCredentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.PeerOrChainTrust;

            return (client);
        }
    }
}
