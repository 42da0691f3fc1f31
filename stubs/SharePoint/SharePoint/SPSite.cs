// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System;
using System.Collections.Generic;

namespace Microsoft.SharePoint
{
    /// <summary>A site collection, known by its address ("http://host:port/").</summary>
    public class SPSite : IDisposable
    {
        private static readonly Dictionary<string, SPWeb> webs = new Dictionary<string, SPWeb>(StringComparer.OrdinalIgnoreCase);

        private readonly string url;

        public SPSite(string requestUrl)
        {
            if (string.IsNullOrEmpty(requestUrl))
            {
                throw new ArgumentNullException("requestUrl");
            }
            Uri uri = new Uri(requestUrl);
            url = uri.GetLeftPart(UriPartial.Authority) + "/";
        }

        public string Url => url;

        /// <summary>The root web of the site.</summary>
        public SPWeb OpenWeb()
        {
            lock (webs)
            {
                SPWeb web;
                if (!webs.TryGetValue(url, out web))
                {
                    web = new SPWeb(url);
                    webs.Add(url, web);
                }
                return web;
            }
        }

        public void Dispose()
        {
        }
    }
}
