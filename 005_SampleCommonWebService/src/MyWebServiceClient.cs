using System.Data;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Sample.Common.WebService
{
    /// <summary>
    /// WCF client of the sample sales-order service (<see cref="IMyWebService"/>), built by
    /// <see cref="MyWebServiceFactory"/> with the binding and address of the service.
    /// </summary>
    public class MyWebServiceClient : ClientBase<IMyWebService>, IMyWebService
    {
        /// <summary>Public certificate of the sample service, shipped beside this assembly.</summary>
        public const string ServiceCertificateFileName = "Sample.CSharpWebService.cer";

        public MyWebServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
            // Mono's WCF neither negotiates the service certificate nor opens a secure session, so
            // message security runs message by message with the service certificate known ahead.
            WSHttpBinding wsBinding = binding as WSHttpBinding;
            if (wsBinding != null && wsBinding.Security.Mode == SecurityMode.Message)
            {
                wsBinding.Security.Message.EstablishSecurityContext = false;
                wsBinding.Security.Message.NegotiateServiceCredential = false;
                string folder = Path.GetDirectoryName(typeof(MyWebServiceClient).Assembly.Location);
                ClientCredentials.ServiceCertificate.DefaultCertificate = new X509Certificate2(Path.Combine(folder, ServiceCertificateFileName));
            }
        }

        public DataSet GetSalesOrderList()
        {
            return Channel.GetSalesOrderList();
        }

        public void SaveSalesOrder()
        {
            Channel.SaveSalesOrder();
        }

        public bool CanCreateNewSalesOrder()
        {
            return Channel.CanCreateNewSalesOrder();
        }

        public bool CanDeleteSalesOrder()
        {
            return Channel.CanDeleteSalesOrder();
        }

        /// <summary>Closes the client, or aborts it when it is faulted or closing fails.</summary>
        public void CloseOrAbort()
        {
            if (State == CommunicationState.Faulted)
            {
                Abort();
                return;
            }
            try
            {
                Close();
            }
            catch (CommunicationException)
            {
                Abort();
            }
            catch (System.TimeoutException)
            {
                Abort();
            }
        }
    }
}
