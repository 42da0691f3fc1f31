/*
 * Drives the Web Forms sample as a browser does, through one WebSite per test whose cookie
 * container carries the session from request to request. Each test fetches the login page and
 * posts the credentials with that page's hidden fields. rbrown is let in at once, while jsmith is
 * first shown a role choice that is posted back before any other page. The tests then check the
 * start, orders, log and user-list pages and the redirects in between.
 */
using System;
using System.Net;
using Xunit;

namespace Program.Tests.Part002
{
    /// <summary>The Web Forms sample as its starter serves it, driven as a browser does.</summary>
    public class SiteTests
    {
        /// <summary>
        /// Every path starts with this virtual directory, which must match the /vpath that WebSite
        /// gives the server for the site name passed here.
        /// </summary>
        private const string VirtualPath = "/CSharpWebApplicationSample";

        [Fact]
        public void AfterLogInTheStartPageIsTheDefaultDocumentAndTheOrdersListKeepsTheUser()
        {
            using (WebSite site = new WebSite("CSharpWebApplicationSample"))
            {
                // The login page is fetched first only so that Post can copy its hidden __ fields
                // into the postback.
                string form = WebSite.Read(site.Get(VirtualPath + "/Login.aspx"));
                HttpWebResponse logIn = site.Post(VirtualPath + "/Login.aspx", form, "loginControl$UserName=rbrown&loginControl$Password=pwd&loginControl$LoginButton=Log+In");
                // WebSite never follows redirects, so a 302 Found is what a successful login looks
                // like here.
                Assert.Equal(HttpStatusCode.Found, logIn.StatusCode);

                HttpWebResponse start = site.Get(VirtualPath + "/");
                Assert.Equal(HttpStatusCode.OK, start.StatusCode);
                Assert.Contains("salesOrderLinkButton", WebSite.Read(start));

                HttpWebResponse orders = site.Get(VirtualPath + "/OrdersList.aspx");
                Assert.Equal(HttpStatusCode.OK, orders.StatusCode);
                // The expired-credentials text must be missing, which shows the login still holds
                // on a later page of the same session.
                Assert.DoesNotContain("Your credentials are no more valid", WebSite.Read(orders));
            }
        }

        [Fact]
        public void TheLogPageShowsThePermissionsArgumentToAnAdministratorAndNotToSales()
        {
            using (WebSite site = new WebSite("CSharpWebApplicationSample"))
            {
                string form = WebSite.Read(site.Get(VirtualPath + "/Login.aspx"));
                // The response is closed unread, because only the cookies it sets are needed.
                site.Post(VirtualPath + "/Login.aspx", form, "loginControl$UserName=rbrown&loginControl$Password=pwd&loginControl$LoginButton=Log+In").Close();
                Assert.Contains("the permission 'Permission with argument' is not granted to the current user", WebSite.Read(site.Get(VirtualPath + "/LogSample.aspx")));

                form = WebSite.Read(site.Get(VirtualPath + "/Login.aspx"));
                // jsmith's login answers with a role-choice page instead of a redirect, and its
                // markup is kept so the next post carries that page's hidden fields.
                string roles = WebSite.Read(site.Post(VirtualPath + "/Login.aspx", form, "loginControl$UserName=jsmith&loginControl$Password=pwd&loginControl$LoginButton=Log+In"));
                site.Post(VirtualPath + "/Login.aspx", roles, "roleListBox=Administrator&selectButton=Select").Close();
                Assert.Contains("(My Argument =  Argument for the user: jsmith)", WebSite.Read(site.Get(VirtualPath + "/LogSample.aspx")));
            }
        }

        [Fact]
        public void AnAdministratorCreatesAUserContinuesToTheUsersAndStaysLoggedOnAsHimself()
        {
            using (WebSite site = new WebSite("CSharpWebApplicationSample"))
            {
                string form = WebSite.Read(site.Get(VirtualPath + "/Login.aspx"));
                string roles = WebSite.Read(site.Post(VirtualPath + "/Login.aspx", form, "loginControl$UserName=jsmith&loginControl$Password=pwd&loginControl$LoginButton=Log+In"));
                Assert.Equal(HttpStatusCode.Found, site.Post(VirtualPath + "/Login.aspx", roles, "roleListBox=Administrator&selectButton=Select").StatusCode);

                // The prefix shared by the wizard's input names; Post turns each $ into %24 before
                // sending.
                const string Fields = "CreateUserForm1$createUserWizard$ctl02$";
                string create = WebSite.Read(site.Get(VirtualPath + "/CreateUser.aspx"));
                // The @ in the email is passed already escaped as %40, because Post escapes only
                // the hidden fields and the $ signs.
                string created = WebSite.Read(site.Post(VirtualPath + "/CreateUser.aspx", create,
                    Fields + "UserName=mwhite&" + Fields + "Password=White1&" + Fields + "ConfirmPassword=White1&" + Fields + "Email=mwhite%40example.test&"
                    + "CreateUserForm1$createUserWizard$CustomNavigationTemplateContainerID0$StepNextButtonButton=Create+User"));
                Assert.Contains("Your account has been successfully created.", created);
                using (HttpWebResponse next = site.Post(VirtualPath + "/CreateUser.aspx", created, "CreateUserForm1$createUserWizard$ctl03$ContinueButtonButton=Continue"))
                {
                    Assert.Equal(HttpStatusCode.Found, next.StatusCode);
                    Assert.EndsWith(VirtualPath + "/UsersList.aspx", next.Headers["Location"]);
                }

                // Reaching the user list with OK and seeing mwhite shows the session still belongs
                // to the administrator, jsmith, and not to the new user.
                HttpWebResponse users = site.Get(VirtualPath + "/UsersList.aspx");
                Assert.Equal(HttpStatusCode.OK, users.StatusCode);
                Assert.Contains("<td>mwhite</td>", WebSite.Read(users));
            }
        }
    }
}
