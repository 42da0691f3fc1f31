/*
 * Loads a sales order list from a separate web service process into a DataView, and records from
 * the service whether orders may be created, edited and deleted. The public constructor starts
 * that process if it is not running and chooses a Windows or principal-based client from the
 * current identity. Under non-Windows logins it first checks that the session login still matches
 * the principal. It then fills the view and passes the instance to VGSecurityManager.SetSecurity.
 * Failures are retried, and the client is closed after each attempt.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.Diagnostics;
using System.Threading;
using System.IO;
using System.Reflection;

using Talmerex.VisualGuard.NorthwindSample.Common.Data;
using System.Security.Authentication;
using Talmerex.VisualGuard.Security;

public class WebServiceDataSource : VGISecurable
{
    private System.Data.DataView _salesOrderList;

    /// <summary>
    /// Built through the private constructor, so it contacts no service and its view has no table.
    /// </summary>
    public static WebServiceDataSource EmptyList = new WebServiceDataSource(true);

    private WebServiceDataSource(bool empty)
    {
        _salesOrderList = new System.Data.DataView();
    }

    /// <summary>
    /// Return the Sales order list loaded by the client
    /// </summary>
    public WebServiceDataSource()
    {
        // Counts attempts. After a failure the count is compared to 3 before it is incremented, so
        // failures on attempts 1 to 3 retry and a fourth failure is rethrown, giving four tries in
        // all.
        int numberOfTentative = 1;

        IMyWebServiceClient webService = null;

        while (true)
        {
            try
            {
                LaunchWebserviceServer();

                if (VGSecurityManager.Principal == null)
                {
                    throw new Exception("Your credentials are no more valid, please connect again to the website");
                }

                if (VGSecurityManager.Principal.Identity is WindowsIdentity)
                {
                    webService = MyWebServiceFactory.GetWindowsWebService();
                }
                else
                {
                    try
                    {
                        // A missing session value makes ToString throw, which lands in the catch
                        // below just like a login that no longer matches the principal.
                        string login = new String(System.Web.HttpContext.Current.Session["login"].ToString().ToCharArray());
                        string password = new String(System.Web.HttpContext.Current.Session["password"].ToString().ToCharArray());
                        if (login.Trim().Equals(VGSecurityManager.Principal.Identity.Name, StringComparison.InvariantCultureIgnoreCase) == false)
                        {
                            throw new Exception("Your credentials are no more valid, please connect again to the website");
                        }
                    }
                    catch (Exception e)
                    {
                        // Signs the user out, then wraps the cause. The outer catch treats that
                        // exception like any other failure and counts it as an attempt.
                        Talmerex.VisualGuard.Security.WebForm.VGFormsAuthentication.SignOut();
                        
                        throw new Exception("Your credentials are no more valid, please connect again to the website ", e);
                    }

                    webService = MyWebServiceFactory.GetWebServiceByPrincipal(VGSecurityManager.Principal);
                }

                this._salesOrderList = new System.Data.DataView(webService.GetSalesOrderList().Tables[0]);
                this._salesOrderList.AllowNew = webService.CanCreateNewSalesOrder();
                this._salesOrderList.AllowDelete = webService.CanDeleteSalesOrder();
                // Editing is allowed exactly when creating is, since both come from
                // CanCreateNewSalesOrder.
                this._salesOrderList.AllowEdit = _salesOrderList.AllowNew;

                VGSecurityManager.SetSecurity(this);
                break;
            }
            catch (Exception e)
            {
                if (numberOfTentative > 3)
                {
                    throw e;
                }

                numberOfTentative++;
            }
            finally
            {
                // Runs on success and failure alike, so the client is closed even after a
                // successful load.
                if (webService != null)
                {
                    webService.CloseOrAbort();
                }
            }
        }
    }

    /// <summary>
    /// DataTable which contains the sales order list
    /// </summary>
    public System.Data.DataView GetSalesOrderList() 
    {
        return _salesOrderList;
    }

    public bool IsEditable
    {
        get
        {
            return this._salesOrderList.AllowEdit;
        }
    }

    public bool IsDeletable
    {
        get
        {
            return this._salesOrderList.AllowDelete;
        }
    }


    private static void LaunchWebserviceServer()
    {
        // Runs on every attempt. When a process with this name already exists, nothing is started.
        Process[] processesList = Process.GetProcessesByName("Sample.CSharpWebService");
        if (processesList.Length == 0)
        {
            // Calcul du répertoire courant
            string currentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Replace(@"file:\", "");

            // The executable is located relative to the last Samples\ folder in the assembly path.
            // For C:\x\Samples\Web\bin the prefix is C:\x\, and the file is looked for under
            // C:\x\Samples\CSharpWebService. Without such a folder, nothing is launched.
            int index = currentDirectory.LastIndexOf(@"Samples\");
            if (index < 0)
            {
                return;
            }

            string webServiceCSharpExecutablePath = Path.Combine(currentDirectory.Substring(0, index), @"Samples\CSharpWebService\Sample.CSharpWebService.exe");

            if (File.Exists(webServiceCSharpExecutablePath))
            {
                Process process = new Process();
                ProcessStartInfo startInfo = process.StartInfo;
                startInfo.FileName = webServiceCSharpExecutablePath;
                process.Start();
                // Gives the new process five seconds before the caller creates a client for it.
                Thread.Sleep(5000);
            }
        }
    }
}
