/*
 * Loads a web service client factory from an assembly file beside this one, creating it by
 * reflection on first use and caching it in a shared static field. Every public method goes
 * through GetFactory and casts the factory's result through object to IMyWebServiceClient, so the
 * factory decides which client each call gets.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.NorthwindSample.Common.Data
{
    public class MyWebServiceFactory
    {
        private static IWebServiceFactory _factory;

        private static IWebServiceFactory GetFactory()
        {
            // The reflection load runs only while the field is null, so later calls reuse the
            // first instance.
            if (_factory == null)
            {
                string path = new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath;
                string basepath = Path.GetDirectoryName(path);
                // CodeBase is a URI; its local path is the file system path of this assembly.
                string temp = Path.Combine(basepath, "Sample.Common.WebService.dll");
                string dllpath = Path.GetFullPath(temp);
                Assembly asm = Assembly.LoadFile(dllpath);
                // CreateInstance returns null when the type name is not found, which leaves the
                // field null and makes the next call repeat the whole load.
                _factory = (IWebServiceFactory)asm.CreateInstance("Sample.Common.WebService.MyWebServiceFactory");
            }

            return _factory;
        }

        public static IMyWebServiceClient GetUserNameWebService(string username, string pwd)
        {
            return (IMyWebServiceClient)(object)GetFactory().GetUserNameWebService(username, pwd);
        }

        public static IMyWebServiceClient GetWindowsWebService()
        {
            return (IMyWebServiceClient)(object)GetFactory().GetWindowsWebService();
        }



        public static IMyWebServiceClient GetWebServiceByPrincipal(VGIPrincipal principal)
        {
            return (IMyWebServiceClient)(object)GetFactory().GetWebServiceByPrincipal(principal);
        }

    }
}
