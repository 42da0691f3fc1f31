using System;
using System.IO;
using System.Net;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>
    /// Checks the services a federated (ADFS) account depends on before they are declared: the
    /// federation server must publish its metadata, and the relying party must answer.
    /// </summary>
    public class VGAdfsAuthenticateService
    {
        /// <summary>Where a federation server publishes its metadata, under its address.</summary>
        public const string FederationMetadataPath = "FederationMetadata/2007-06/FederationMetadata.xml";

        public int TimeoutMilliseconds { get; set; } = 10000;

        /// <summary>Throws when the federation server at the address does not give its metadata.</summary>
        public void CheckAdfsService(string adfsUrl)
        {
            Uri address = ToUri(adfsUrl, "adfsUrl");
            string metadata = Get(new Uri(new Uri(address.AbsoluteUri.TrimEnd('/') + "/"), FederationMetadataPath));
            if (metadata.IndexOf("EntityDescriptor", StringComparison.Ordinal) < 0)
            {
                throw new VGInvalidOperationException("the server '" + adfsUrl + "' does not publish federation metadata");
            }
        }

        /// <summary>Throws when the relying party at the address does not answer.</summary>
        public void CheckRelayingPartyService(string relyingPartyUrl)
        {
            Get(ToUri(relyingPartyUrl, "relyingPartyUrl"));
        }

        /// <summary>The address as given, or an https one for an address written without a scheme (as the console takes them).</summary>
        private static Uri ToUri(string url, string name)
        {
            Uri address;
            string text = url == null ? null : url.Trim();
            if (!string.IsNullOrEmpty(text) && text.IndexOf("://", StringComparison.Ordinal) < 0)
            {
                text = Uri.UriSchemeHttps + "://" + text;
            }
            if (string.IsNullOrEmpty(text) || !Uri.TryCreate(text, UriKind.Absolute, out address) || (address.Scheme != Uri.UriSchemeHttp && address.Scheme != Uri.UriSchemeHttps))
            {
                throw new ArgumentException("'" + url + "' is not an http or https address", name);
            }
            return address;
        }

        private string Get(Uri address)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
                request.Method = "GET";
                request.Timeout = TimeoutMilliseconds;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                {
                    return reader.ReadToEnd();
                }
            }
            catch (WebException exception)
            {
                throw new VGInvalidOperationException("'" + address + "' does not answer: " + exception.Message);
            }
        }
    }
}
