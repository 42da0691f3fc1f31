using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Threading;

namespace Sample.CSharpWebService
{
    /// <summary>
    /// Hosts the sample sales-order service at http://localhost:62220/talmerex/username, where the
    /// samples' client factory sends user-name clients.
    /// </summary>
    public static class Program
    {
        public const string BaseAddress = "http://localhost:62220/talmerex";

        /// <summary>Certificate with its private key that secures the messages, beside this program.</summary>
        public const string CertificateFileName = "Sample.CSharpWebService.pfx";

        public static void Main(string[] args)
        {
            ServiceHost host = CreateHost();
            host.Open();
            Console.WriteLine("Sample.CSharpWebService listening at " + BaseAddress + "/username");
            new ManualResetEvent(false).WaitOne();
        }

        /// <summary>
        /// Builds the host: one endpoint whose binding matches the clients' (message security with
        /// user name and password, each message secured with the service certificate, as Mono's
        /// WCF supports neither negotiation nor secure sessions).
        /// </summary>
        public static ServiceHost CreateHost()
        {
            ServiceHost host = new ServiceHost(typeof(MyWebService), new Uri(BaseAddress));

            WSHttpBinding binding = new WSHttpBinding();
            binding.MaxReceivedMessageSize = 999999;
            binding.Security.Mode = SecurityMode.Message;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            binding.Security.Message.EstablishSecurityContext = false;
            binding.Security.Message.NegotiateServiceCredential = false;
            host.AddServiceEndpoint(typeof(IMyWebServiceOperations), binding, "username");

            // Mono reads the credentials from a behaviour added before opening, not from host.Credentials.
            host.Description.Behaviors.Remove<ServiceCredentials>();
            ServiceCredentials credentials = new ServiceCredentials();
            string folder = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            credentials.ServiceCertificate.Certificate = new X509Certificate2(Path.Combine(folder, CertificateFileName), string.Empty);
            credentials.UserNameAuthentication.UserNamePasswordValidationMode = UserNamePasswordValidationMode.Custom;
            credentials.UserNameAuthentication.CustomUserNamePasswordValidator = new VGUserNameValidator();
            host.Description.Behaviors.Add(credentials);
            return host;
        }
    }
}
