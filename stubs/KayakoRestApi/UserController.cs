// Stand-in for the Kayako REST API client: help desk user accounts.
using System.Collections.Generic;
using System.Globalization;

namespace Talmerex.KayakoRestApi.Core.Users
{
    public class UserRequest
    {
        public string FullName { get; set; }
        public string[] EmailAddresses { get; set; }
        public int GroupId { get; set; }
        public bool IsEnabled { get; set; }
    }

    public class UserController
    {
        private readonly KayakoConnector connector;

        internal UserController(KayakoConnector connector)
        {
            this.connector = connector;
        }

        public void CreateUser(UserRequest request, string password, bool sendWelcomeEmail)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>
            {
                { "fullname", request.FullName },
                { "usergroupid", request.GroupId.ToString(CultureInfo.InvariantCulture) },
                { "password", password },
                { "isenabled", request.IsEnabled ? "1" : "0" },
                { "sendwelcomeemail", sendWelcomeEmail ? "1" : "0" },
            };
            for (int i = 0; request.EmailAddresses != null && i < request.EmailAddresses.Length; i++)
            {
                fields.Add("email[" + i.ToString(CultureInfo.InvariantCulture) + "]", request.EmailAddresses[i]);
            }
            connector.Post("/Base/User", fields);
        }
    }
}
