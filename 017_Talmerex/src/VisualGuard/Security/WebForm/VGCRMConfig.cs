using System.Configuration;

namespace Talmerex.VisualGuard.Security.WebForm
{
    /// <summary>
    /// The Dynamics CRM server a CRM site's module keeps in step with (element "crm" of the
    /// VGWebConfiguration section): server name or URL, and the domain account it connects with.
    /// </summary>
    public class VGCRMConfig : ConfigurationElement
    {
        [ConfigurationProperty("serverName", DefaultValue = "")]
        public string ServerName
        {
            get { return (string)this["serverName"]; }
            set { this["serverName"] = value; }
        }

        [ConfigurationProperty("domainName", DefaultValue = "")]
        public string DomainName
        {
            get { return (string)this["domainName"]; }
            set { this["domainName"] = value; }
        }

        [ConfigurationProperty("domainUserName", DefaultValue = "")]
        public string DomainUserName
        {
            get { return (string)this["domainUserName"]; }
            set { this["domainUserName"] = value; }
        }

        [ConfigurationProperty("domainPassword", DefaultValue = "")]
        public string DomainPassword
        {
            get { return (string)this["domainPassword"]; }
            set { this["domainPassword"] = value; }
        }
    }
}
