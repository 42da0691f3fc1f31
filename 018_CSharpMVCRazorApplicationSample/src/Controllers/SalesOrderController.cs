/*
 * Serves a paged list of sales orders fetched from a separate web service process. Index first
 * makes sure that process is running, then builds a client from the signed-in name and the session
 * password. It loads the first table of the returned data set and pages it ten rows at a time.
 * Every exception is retried, and after the last failure the message goes into ModelState.
 */
using CSharpMVCRazorApplicationSample.Helpers;
using CSharpMVCRazorApplicationSample.Models;
using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using Talmerex.VisualGuard.Security;
using PagedList;
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class SalesOrderController : Controller, VGISecurable
    {
        private IMyWebServiceClient client;

        /// <summary>
        /// Hands this instance to VGSecurityManager.SetSecurity as a VGISecurable before any action
        /// runs.
        /// </summary>
        public SalesOrderController()
        {
            VGSecurityManager.SetSecurity(this);
        }

        private void LaunchWebserviceServer()
        {
            // The service is started only when no process with that name exists, so later calls
            // reuse a running instance.
            if (Process.GetProcessesByName("Sample.CSharpWebService").Length == 0)
            {
                try
                {
                    string currentPath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace(@"file:\", "");
                    // The executable is looked up beside the Samples folder that contains this
                    // assembly. If the path has no Samples\ segment, i is -1 and Substring throws,
                    // which the catch rethrows.
                    int i = currentPath.LastIndexOf("Samples\\");
                    string filePath = Path.Combine(currentPath.Substring(0, i), "Samples", "CSharpWebService", "Sample.CSharpWebService.exe");

                    if (!System.IO.File.Exists(filePath))
                    {
                        return;
                    }

                    Process process = new Process { StartInfo = { FileName = filePath } };
                    process.Start();

                    // Gives the new process five seconds to start before the caller uses it.
                    System.Threading.Thread.Sleep(5000);
                }
                catch (Exception exception)
                {
                    throw exception;
                }
            }
        }

        public ActionResult Index(int? page)
        {
            // The catch retries while nbRetry is 1, 2 or 3, so a persistent failure is attempted
            // four times in all before the error is shown.
            int nbRetry = 1;
            DataTable dataTable = new DataTable();
            while (true)
            {
                try
                {
                    LaunchWebserviceServer();

                    string consoleUserName = User.Identity.Name;
                    bool isNameEquals = consoleUserName.Trim().Equals(VGSecurityManager.Runtime.Principal.Identity.Name, StringComparison.InvariantCultureIgnoreCase);

                    string userName = Convert.ToString(Session["UserName"]);
                    string password = Convert.ToString(Session["Password"]);

                    // With neither session value set, the view is rendered without a model.
                    if (string.IsNullOrEmpty(userName) && string.IsNullOrEmpty(password))
                    {
                        return View();
                    }

                    client = MyWebServiceFactory.GetUserNameWebService(consoleUserName, password);

                    dataTable = client.GetSalesOrderList().Tables[0];

                    int pageSize = 10;
                    int pageNumber = (page ?? 1);
                    IPagedList<SalesOrder> orders = dataTable.ToCollection<SalesOrder>().ToPagedList(pageNumber, pageSize);

                    return View(orders);
                }
                catch (Exception exception)
                {
                    if (nbRetry <= 3)
                    {
                        nbRetry++;
                        continue;
                    }
                    ModelState.AddModelError("", exception.Message);
                    // dataTable is still empty here unless the failure came after loading; either
                    // way page 1 of 10 is shown.
                    IPagedList<SalesOrder> orders = dataTable.ToCollection<SalesOrder>().ToPagedList<SalesOrder>(1, 10);
                    return View(orders);
                }
            }
        }
    }
}
