/*
 * Shows whether the current principal holds a permission with an argument, and writes a custom log
 * entry. The GET sets a label for the view, and the POST logs an event and then redirects back to
 * the GET.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Logging;
using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Web.Mvc;

namespace CSharpMVCRazorApplicationSample.Controllers
{
    public class SampleController : Controller
    {
        public ActionResult Index()
        {
            ViewBag.PermissionLabel = "The permission 'Permission with argument' is not granted to the current user";

            // Principal can be null, so it is checked before asking for the permission; otherwise
            // the default label stays.
            if ((VGSecurityManager.Principal != null) && VGSecurityManager.Principal.HasPermission("/Samples/Permission with argument"))
            {
                VGIPermission permission = VGSecurityManager.Principal.GetPermission("/Samples/Permission with argument");
                ViewBag.PermissionLabel = string.Format("The current user has the permission 'Permission with argument (My Argument =  {0})'", permission["My Argument"]);
            }

            return View();
        }

        [HttpPost]
        public ActionResult Index(FormCollection collection)
        {
            StringDictionary customData = new StringDictionary();
            customData.Add("myproperty", "my value");

            // The [p:myproperty] token in the message names the key added to customData above.
            VGLogEntry logEntry = new VGLogEntry(1, "My title", "[username] (id=[userid]) has generated the event with the property 'myproperty' equal to [p:myproperty]", TraceEventType.Error, customData);
            VGSecurityManager.WriteLog(logEntry);

            return RedirectToAction("Index");
        }
    }
}
