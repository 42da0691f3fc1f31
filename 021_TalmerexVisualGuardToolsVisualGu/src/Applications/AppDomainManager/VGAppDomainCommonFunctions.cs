/*
 * Builds the AppDomainSetup for loading an assembly into a separate application domain. It picks a
 * target framework name from the framework type and gives the domain a unique application name. It
 * roots the domain at the assembly's folder with shadow copying turned on.
 */
using Talmerex.VisualGuard.Security.App;
using System;
using System.IO;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.AppDomainManager
{
    internal class VGAppDomainCommonFunctions
    {
        internal static AppDomainSetup GetAppDomainSetup(string assemblyPath, VGApplicationFrameworkType framework, string appName = "")
        {
            var domaininfo = new AppDomainSetup();
            // Net copies the current domain's target framework name and NetCore uses a fixed name.
            // Any other value throws InvalidOperationException, so no setup is returned for it.
            switch (framework)
            {
                case VGApplicationFrameworkType.Net:
                    domaininfo.TargetFrameworkName = AppDomain.CurrentDomain.SetupInformation.TargetFrameworkName;
                    break;
                case VGApplicationFrameworkType.NetCore:
                    domaininfo.TargetFrameworkName = "netcoreapp2.1";
                    break;
                default:
                    throw new System.InvalidOperationException(string.Format("Framework Type - {0} is not supported yet for creating Domain ", framework.ToString()));                   
            }
       
            if (string.IsNullOrEmpty(appName)) appName = "testApp";

            // A fresh GUID suffix keeps every call's name distinct; for example, an empty appName
            // becomes "testApp_" followed by 36 characters of GUID text.
            appName = string.Format("{0}_{1}", appName, Guid.NewGuid().ToString());
            domaininfo.ApplicationName = appName;

            // Assemblies in the new domain are probed from the folder that holds the target
            // assembly.
            domaininfo.ApplicationBase = Path.GetDirectoryName(assemblyPath);
            // With shadow copying on, the runtime loads copies of the files under ApplicationBase,
            // so the originals on disk stay unlocked while the domain runs.
            domaininfo.ShadowCopyFiles = "true";
            domaininfo.ShadowCopyDirectories = domaininfo.ApplicationBase;

            return domaininfo;
        }
    }
}
