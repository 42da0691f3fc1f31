using System;
using System.Net;
using Xunit;

namespace Program.Tests.Part002
{
    /// <summary>The Web Forms sample as its starter serves it, driven as a browser does.</summary>
    public class SiteTests
    {
        private const string VirtualPath = "/CSharpWebApplicationSample";

        [Fact]
        public void AfterLogInTheStartPageIsTheDefaultDocumentAndTheOrdersListKeepsTheUser()
        {
            using (WebSite site = new WebSite("CSharpWebApplicationSample"))
            {
                string form = WebSite.Read(site.Get(VirtualPath + "/Login.aspx"));
                HttpWebResponse logIn = site.Post(VirtualPath + "/Login.aspx", form, "loginControl$UserName=rbrown&loginControl$Password=pwd&loginControl$LoginButton=Log+In");
                Assert.Equal(HttpStatusCode.Found, logIn.StatusCode);

                HttpWebResponse start = site.Get(VirtualPath + "/");
                Assert.Equal(HttpStatusCode.OK, start.StatusCode);
                Assert.Contains("salesOrderLinkButton", WebSite.Read(start));

                HttpWebResponse orders = site.Get(VirtualPath + "/OrdersList.aspx");
                Assert.Equal(HttpStatusCode.OK, orders.StatusCode);
                Assert.DoesNotContain("Your credentials are no more valid", WebSite.Read(orders));
            }
        }
    }
}
