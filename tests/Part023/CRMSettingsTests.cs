/*
 * Writes a throwaway config file whose VGWebConfiguration section holds a crm element, then loads
 * that section through ConfigurationManager. It checks the server configuration that
 * ServerConnection builds from it. The server name becomes part of the organization service URI,
 * and the domain and user become the Windows client credential.
 */
using System;
using System.Configuration;
using System.IO;
using Talmerex.VisualGuard.Security.CRM.Sdk;
using Talmerex.VisualGuard.Security.WebForm;
using Xunit;

namespace Program.Tests.Part023
{
	/// <summary>The CRM server of a site's settings, as the CRM module reads and connects to it.</summary>
	public class CRMSettingsTests
	{
		[Fact]
		public void CrmElementOfTheSiteSettingsNamesTheOrganizationService()
		{
			string config = Path.Combine(Path.GetTempPath(), "vg023-" + Guid.NewGuid().ToString("N") + ".config");
			File.WriteAllText(config, @"<?xml version=""1.0""?>
<configuration>
  <configSections>
    <section name=""VGWebConfiguration"" type=""Talmerex.VisualGuard.Security.WebForm.VGWebConfiguration, Talmerex.VisualGuard.Security.WebForm"" />
  </configSections>
  <VGWebConfiguration>
    <crm serverName=""crm.example/Sales"" domainName=""SALES"" domainUserName=""crmagent"" domainPassword=""agentpwd"" />
  </VGWebConfiguration>
</configuration>");
			try
			{
				// Mapping the file as an exe configuration lets the section be read without a web
				// host.
				ExeConfigurationFileMap map = new ExeConfigurationFileMap { ExeConfigFilename = config };
				VGWebConfiguration settings = (VGWebConfiguration)ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None).GetSection("VGWebConfiguration");

				ServerConnection.Configuration server = new ServerConnection(settings.VGCRMConfig).GetServerConfiguration();

				Assert.Equal("http://crm.example/Sales/XRMServices/2011/Organization.svc", server.OrganizationUri.ToString());
				Assert.Equal("SALES", server.Credentials.Windows.ClientCredential.Domain);
				Assert.Equal("crmagent", server.Credentials.Windows.ClientCredential.UserName);
			}
			finally
			{
				// Deletes the temp file even when an assertion fails.
				File.Delete(config);
			}
		}
	}
}
