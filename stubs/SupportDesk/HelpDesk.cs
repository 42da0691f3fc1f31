// Stand-in for the help desk server: its settings page (API key, the secret key encrypted for the
// console, department, status, priorities, ticket types) and its REST calls (user search, user
// creation, tickets, notes, attachments), each checked against the request's signature and
// recorded as files in the folder.
using System;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Linq;
using System.Xml.Linq;

namespace SupportDesk
{
    internal sealed class HelpDesk
    {
        // The settings page encrypts the secret key with the passphrase and vector the console
        // decrypts it with (its KayakoHelper).
        private const string PassPhrase = "<PASS_PHRASE>";
        private const string InitVector = "<INIT_VECTOR_16>";
        private const int DepartmentId = 2;
        private const int OpenStatusId = 1;

        private readonly string apiKey;
        private readonly string secretKey;
        private readonly object gate = new object();

        internal HelpDesk(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            string keys = Path.Combine(Folder, "keys.txt");
            if (!File.Exists(keys))
            {
                File.WriteAllLines(keys, new[] { Guid.NewGuid().ToString("N"), Convert.ToBase64String(Guid.NewGuid().ToByteArray()) });
            }
            string[] lines = File.ReadAllLines(keys);
            apiKey = lines[0];
            secretKey = lines[1];
        }

        internal string Folder { get; }

        /// <summary>
        /// Department, status, priorities and types are fixed values here, not read from a help
        /// desk's configuration.
        /// </summary>
        internal string Settings()
        {
            return new XElement("Support",
                new XElement("APIKey", apiKey),
                new XElement("APIKeyEncrypted", Encrypt(secretKey)),
                new XElement("StatusId", OpenStatusId),
                new XElement("Department", DepartmentId),
                new XElement("Priorities",
                    new XElement("Priority", new XAttribute("Name", "Low"), new XAttribute("Id", 1)),
                    new XElement("Priority", new XAttribute("Name", "Normal"), new XAttribute("Id", 2)),
                    new XElement("Priority", new XAttribute("Name", "High"), new XAttribute("Id", 3))),
                new XElement("Types",
                    new XElement("Type", new XAttribute("Name", "Question"), new XAttribute("Id", 1)),
                    new XElement("Type", new XAttribute("Name", "Issue"), new XAttribute("Id", 2)))).ToString();
        }

        internal string Call(NameValueCollection fields)
        {
            CheckSignature(fields);
            string[] operation = fields.GetValues("e");
            switch (operation == null ? string.Empty : operation[0])
            {
                case "/Base/UserSearch":
                    return SearchUsers(fields["query"] ?? string.Empty);
                case "/Base/User":
                    return CreateUser(fields);
                case "/Tickets/Ticket":
                    return CreateTicket(fields);
                case "/Tickets/TicketNote":
                    return AddNote(fields);
                case "/Tickets/TicketAttachment":
                    return AddAttachment(fields);
                default:
                    throw new HelpDeskException(400, "unknown operation");
            }
        }

        private void CheckSignature(NameValueCollection fields)
        {
            if (fields["apikey"] != apiKey || string.IsNullOrEmpty(fields["salt"]))
            {
                throw new HelpDeskException(401, "invalid API key");
            }
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secretKey)))
            {
                string expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(fields["salt"])));
                if (fields["signature"] != expected)
                {
                    throw new HelpDeskException(401, "invalid signature");
                }
            }
        }

        private string UsersFile => Path.Combine(Folder, "users.xml");

        private XElement Users()
        {
            return File.Exists(UsersFile) ? XElement.Load(UsersFile) : new XElement("users");
        }

        private string SearchUsers(string query)
        {
            XElement found = new XElement("users");
            foreach (XElement user in Users().Elements("user"))
            {
                if (string.Equals((string)user.Element("email"), query.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    found.Add(new XElement(user));
                }
            }
            return found.ToString();
        }

        /// <summary>
        /// No line here reads password, isenabled or sendwelcomeemail, so no welcome email is sent,
        /// and only email[0] is kept. Kayako's own server acts on these fields.
        /// </summary>
        private string CreateUser(NameValueCollection fields)
        {
            lock (gate)
            {
                XElement users = Users();
                int id = users.Elements("user").Count() + 1;
                XElement user = new XElement("user",
                    new XElement("id", id),
                    new XElement("fullname", Required(fields, "fullname")),
                    new XElement("email", Required(fields, "email[0]")),
                    new XElement("usergroupid", fields["usergroupid"]));
                users.Add(user);
                users.Save(UsersFile);
                return new XElement("users", user).ToString();
            }
        }

        /// <summary>
        /// staffid and autouserid are ignored here, and the ticket keeps only the posted contents,
        /// as post 1.
        /// </summary>
        private string CreateTicket(NameValueCollection fields)
        {
            lock (gate)
            {
                int id = 1;
                while (Directory.Exists(TicketFolder(id)))
                {
                    id++;
                }
                Directory.CreateDirectory(TicketFolder(id));
                XElement ticket = new XElement("ticket", new XAttribute("id", id),
                    new XElement("subject", Required(fields, "subject")),
                    new XElement("fullname", Required(fields, "fullname")),
                    new XElement("email", Required(fields, "email")),
                    new XElement("departmentid", fields["departmentid"]),
                    new XElement("statusid", fields["ticketstatusid"]),
                    new XElement("priorityid", fields["ticketpriorityid"]),
                    new XElement("typeid", fields["tickettypeid"]),
                    new XElement("userid", fields["userid"]),
                    new XElement("posts", new XElement("post", new XElement("id", 1), new XElement("contents", Required(fields, "contents")))));
                ticket.Save(Path.Combine(TicketFolder(id), "ticket.xml"));
                return new XElement("tickets", ticket).ToString();
            }
        }

        /// <summary>
        /// staffid is ignored here, so every note is stored only under the posted full name.
        /// </summary>
        private string AddNote(NameValueCollection fields)
        {
            string folder = ExistingTicket(fields);
            lock (gate)
            {
                XElement note = new XElement("note", new XElement("fullname", fields["fullname"]), new XElement("contents", Required(fields, "contents")));
                File.AppendAllText(Path.Combine(folder, "notes.xml"), note + Environment.NewLine);
                return new XElement("notes", note).ToString();
            }
        }

        private string AddAttachment(NameValueCollection fields)
        {
            string folder = ExistingTicket(fields);
            string name = Path.GetFileName(Required(fields, "filename"));
            byte[] contents = Convert.FromBase64String(Required(fields, "contents"));
            lock (gate)
            {
                Directory.CreateDirectory(Path.Combine(folder, "attachments"));
                File.WriteAllBytes(Path.Combine(folder, "attachments", name), contents);
            }
            return new XElement("attachments", new XElement("attachment",
                new XElement("ticketpostid", fields["ticketpostid"]), new XElement("filename", name), new XElement("filesize", contents.Length))).ToString();
        }

        private string TicketFolder(int id)
        {
            return Path.Combine(Folder, "ticket-" + id.ToString(CultureInfo.InvariantCulture));
        }

        private string ExistingTicket(NameValueCollection fields)
        {
            int id;
            if (!int.TryParse(fields["ticketid"], NumberStyles.Integer, CultureInfo.InvariantCulture, out id) || !Directory.Exists(TicketFolder(id)))
            {
                throw new HelpDeskException(404, "no such ticket");
            }
            return TicketFolder(id);
        }

        private static string Required(NameValueCollection fields, string name)
        {
            string value = fields[name];
            if (string.IsNullOrEmpty(value))
            {
                throw new HelpDeskException(400, "missing field: " + name);
            }
            return value;
        }

        private static string Encrypt(string plainText)
        {
            byte[] keyBytes = new PasswordDeriveBytes(PassPhrase, null).GetBytes(32);
            using (AesCryptoServiceProvider aes = new AesCryptoServiceProvider { Mode = CipherMode.CBC })
            using (ICryptoTransform encryptor = aes.CreateEncryptor(keyBytes, Encoding.ASCII.GetBytes(InitVector)))
            {
                byte[] plain = Encoding.UTF8.GetBytes(plainText);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }
    }
}
