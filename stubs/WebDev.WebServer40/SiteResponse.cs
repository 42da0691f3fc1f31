// Stand-in for WebDev.WebServer40.EXE: the answer of the site's application domain to one request.
using System;

namespace WebDev.WebServer40
{
    [Serializable]
    public class SiteResponse
    {
        public int Status { get; set; }
        public string[][] Headers { get; set; }
        public byte[] Body { get; set; }
    }
}
