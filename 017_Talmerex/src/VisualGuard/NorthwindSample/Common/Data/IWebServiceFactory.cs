using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    /// <summary>
    /// Builds clients of the sample web service; the implementation lives in the web-service
    /// assembly and is loaded by name by <see cref="MyWebServiceFactory"/>.
    /// </summary>
    public interface IWebServiceFactory
    {
        IMyWebServiceBase GetWebServiceByPrincipal(VGIPrincipal principal);

        IMyWebServiceBase GetUserNameWebService(string username, string password);

        IMyWebServiceBase GetWindowsWebService();
    }
}
