/*
 * Generic base controller. Each instance is registered with VGSecurityManager.SetSecurity as a
 * VGISecurable, and the repository supplied by the subclass is stored for its actions.
 */
using System.Web.Mvc;
using System.Web.SessionState;
using Talmerex.VisualGuard.Security;
using Sample.Common.DataManager;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class BaseController<T> : Controller, VGISecurable where T : class
    {
        internal Repository<T> _repository;

        public BaseController(Repository<T> obj)
        {
            VGSecurityManager.SetSecurity(this);

            if (_repository == null)
            {
                this._repository = obj;
            }
        }
    }
}
