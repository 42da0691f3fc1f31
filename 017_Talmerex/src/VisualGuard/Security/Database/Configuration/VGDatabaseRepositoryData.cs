/*
 * Holds the database connection settings of a repository as XML attributes: the connection string,
 * the authentication mode and an encrypted flag. DisplayInformation rebuilds the connection string
 * without any password entry, so it can be shown or compared.
 */
using System;
using System.Xml.Serialization;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.Database.Configuration
{
    /// <summary>A repository kept in a database: its connection string and how the console logs on to it.</summary>
    public abstract class VGDatabaseRepositoryData : VGRepositoryData
    {
        protected VGDatabaseRepositoryData()
        {
        }

        /// <summary>
        /// The name goes to the base class; the remaining values are stored as given.
        /// </summary>
        protected VGDatabaseRepositoryData(string name, VGAuthenticationMode authenticationMode, bool encrypted, Guid applicationId, string connectionString) : base(name)
        {
            AuthenticationMode = authenticationMode;
            Encrypted = encrypted;
            ApplicationId = applicationId;
            ConnectionString = connectionString;
        }

        [XmlAttribute("connectionString")]
        public virtual string ConnectionString { get; set; }

        [XmlAttribute("authenticationMode")]
        public VGAuthenticationMode AuthenticationMode { get; set; }

        [XmlAttribute("encrypted")]
        public bool Encrypted { get; set; }

        /// <summary>The connection string without its password, to show or compare.</summary>
        [XmlIgnore]
        public override string DisplayInformation
        {
            // Each part is trimmed and kept with a trailing ';', except empty parts and those
            // whose key, lowercased, is "password" or "pwd". For example, "Server=a; User ID=u;
            // PWD=p;" gives "Server=a;User ID=u;". A null connection string gives "".
            get
            {
                System.Text.StringBuilder result = new System.Text.StringBuilder();
                foreach (string part in (ConnectionString ?? string.Empty).Split(';'))
                {
                    string key = part.Split('=')[0].Trim().ToLowerInvariant();
                    if (part.Trim().Length == 0 || key == "password" || key == "pwd")
                    {
                        continue;
                    }
                    result.Append(part.Trim()).Append(';');
                }
                return result.ToString();
            }
        }
    }
}
