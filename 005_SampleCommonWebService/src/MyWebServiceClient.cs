using System.Data;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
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
                string folder = Path.GetDirectoryName(new System.Uri(typeof(MyWebServiceClient).Assembly.CodeBase).LocalPath);
                ClientCredentials.ServiceCertificate.DefaultCertificate = new X509Certificate2(Path.Combine(folder, ServiceCertificateFileName));
            }
        }

        public DataSet GetSalesOrderList()
        {
            return WithoutContext(() => Channel.GetSalesOrderList());
        }

        public void SaveSalesOrder()
        {
            WithoutContext(() => { Channel.SaveSalesOrder(); return true; });
        }

        public bool CanCreateNewSalesOrder()
        {
            return WithoutContext(() => Channel.CanCreateNewSalesOrder());
        }

        public bool CanDeleteSalesOrder()
        {
            return WithoutContext(() => Channel.CanDeleteSalesOrder());
        }

        /// <summary>
        /// Makes a call with no synchronization context. Mono's HTTP channel resumes a request on
        /// the caller's context, which a window thread waiting for the reply never runs: once the
        /// connection is reused, the call would end in a time-out.
        /// </summary>
        private static T WithoutContext<T>(System.Func<T> call)
        {
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return call();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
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
                WithoutContext(() => { Close(); return true; });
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
