// Stand-in for the Kayako REST API client (KayakoClient): signs each request with the API key and
// secret (salt + HMAC-SHA256, as the help desk's REST API expects) and posts it to the API URL.
using Talmerex.KayakoRestApi.Core.Tickets;
using Talmerex.KayakoRestApi.Core.Users;

namespace Talmerex.KayakoRestApi
{
    public class KayakoClient
    {
        public KayakoClient(string apiKey, string secretKey, string apiUrl)
        {
            Connector = new KayakoConnector(apiKey, secretKey, apiUrl);
            Tickets = new TicketController(Connector);
            Users = new UserController(Connector);
        }

        internal KayakoConnector Connector { get; }

        public TicketController Tickets { get; }

        public UserController Users { get; }
    }
}
