/*
 * Drives the MVC sample's log-on through a WebSite host, as a browser would. It fetches the form
 * and posts the credentials of a user with two roles, expecting a full page that offers the role
 * choice.
 */
using System.Net;
using Program.Tests.Part002;
using Xunit;

namespace Program.Tests.Part018
{
	/// <summary>The MVC sample's log-on as its starter serves it, driven as a browser does.</summary>
	public class LogOnTests
	{
		[Fact]
		public void AUserWithTwoRolesGetsTheRoleChoicePageAlone()
		{
			using (WebSite site = new WebSite("CSharpMVCRazorApplicationSample"))
			{
				string form = WebSite.Read(site.Get("/CSharpMVCRazorApplicationSample/Account/LogOn"));
				HttpWebResponse answer = site.Post("/CSharpMVCRazorApplicationSample/Account/LogOn", form, "UserName=jsmith&Password=pwd");
				string page = WebSite.Read(answer);

				Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
				// The answer must be a whole document, not a fragment, and must list the roles to
				// choose from.
				Assert.StartsWith("<!DOCTYPE html>", page);
				Assert.Contains("name=\"lstRolesToGranted\"", page);
				Assert.Contains(">Administrator<", page);
			}
		}
	}
}
