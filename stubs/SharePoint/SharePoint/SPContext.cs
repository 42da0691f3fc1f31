// Stand-in for SharePoint (Microsoft.SharePoint server object model): only the members the SharePoint module calls.
using System.Web;

namespace Microsoft.SharePoint
{
    /// <summary>The SharePoint context of the current request: the web the request is for.</summary>
    public class SPContext
    {
        private const string ItemKey = "Microsoft.SharePoint.SPContext";

        private SPContext(SPWeb web)
        {
            Web = web;
        }

        /// <summary>The context of the current request, or null outside a request.</summary>
        public static SPContext Current
        {
            get
            {
                HttpContext context = HttpContext.Current;
                if (context == null)
                {
                    return null;
                }
                SPContext current = context.Items[ItemKey] as SPContext;
                if (current == null)
                {
                    current = new SPContext(new SPSite(context.Request.Url.GetLeftPart(System.UriPartial.Authority)).OpenWeb());
                    context.Items[ItemKey] = current;
                }
                return current;
            }
        }

        public SPWeb Web { get; }
    }
}
