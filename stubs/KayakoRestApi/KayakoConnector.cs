// Stand-in for the Kayako REST API client: the signed HTTP exchange behind every controller.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml;

namespace Talmerex.KayakoRestApi
{
    internal sealed class KayakoConnector
    {
        private readonly string apiKey;
        private readonly string secretKey;
        private readonly string apiUrl;

        internal KayakoConnector(string apiKey, string secretKey, string apiUrl)
        {
            this.apiKey = apiKey;
            this.secretKey = secretKey;
            this.apiUrl = apiUrl;
        }

        /// <summary>
        /// Posts the fields to the controller path (e.g. "/Tickets/Ticket") and returns the XML
        /// document the help desk answers with; a refused request throws a WebException.
        /// </summary>
        internal XmlDocument Post(string controller, IDictionary<string, string> fields)
        {
            string salt = Guid.NewGuid().ToString("N");
            string signature;
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(salt)));
            }

            StringBuilder body = new StringBuilder();
            foreach (KeyValuePair<string, string> field in fields)
            {
                if (field.Value == null)
                {
                    continue;
                }
                // The values go as the caller gives them: the caller encodes what needs it. A value
                // it left plain (a subject) keeps its '&' from ending the field.
                body.Append(field.Key).Append('=').Append(field.Value.Replace("&", "%26")).Append('&');
            }
            body.Append("apikey=").Append(HttpUtility.UrlEncode(apiKey));
            body.Append("&salt=").Append(salt);
            body.Append("&signature=").Append(HttpUtility.UrlEncode(signature));

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(apiUrl + "?e=" + controller);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] data = Encoding.UTF8.GetBytes(body.ToString());
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (Stream stream = response.GetResponseStream())
            {
                XmlDocument document = new XmlDocument();
                document.Load(stream);
                return document;
            }
        }

        internal static int ReadInt(XmlNode node, string name)
        {
            XmlNode child = node == null ? null : node.SelectSingleNode(name);
            int value;
            return child != null && int.TryParse(child.InnerText, out value) ? value : 0;
        }

        internal static string ReadString(XmlNode node, string name)
        {
            XmlNode child = node == null ? null : node.SelectSingleNode(name);
            return child == null ? null : child.InnerText;
        }
    }
}
