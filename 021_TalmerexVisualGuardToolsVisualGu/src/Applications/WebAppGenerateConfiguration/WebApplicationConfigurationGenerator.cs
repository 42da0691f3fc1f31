/*
 * Adds Visual Guard settings to an existing web configuration file. Under a wait cursor it checks
 * that the file exists, then four config-element helpers each write their element into the same
 * path: three under system.web and one under system.webServer.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.WebAppGenerateConfiguration
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    using Talmerex.VisualGuard.Common.UI;

    /// <summary>
    /// This class is using to generate Configuration for VG Web Application.
    /// </summary>
    internal class WebApplicationConfigurationGenerator
    {
        /// <summary>
        /// This method is using to modify the given web configuration file.
        /// </summary>
        /// <param name="path">this is configuration file path</param>
        public static void ModifyConfigurationFile(String path)
        {
            // The using block disposes the wait cursor on every exit: early return, normal end or
            // rethrown exception.
            using (WaitCursor wc = new WaitCursor())
            {
                if (!System.IO.File.Exists(path))
                {
                    // A missing file is reported in a message box, and the method returns without
                    // writing anything.
                    MessageBox.Show(SR.FileNotFound(path));
                    return;
                }

                try
                {
                    XmlReaderAndXmlWriter.ConfigElement_VGHttpModule configHttpModule = new XmlReaderAndXmlWriter.ConfigElement_VGHttpModule();
                    XmlReaderAndXmlWriter.ConfigElement_VGMembershipProvider configMemberShipProvider = new XmlReaderAndXmlWriter.ConfigElement_VGMembershipProvider();
                    XmlReaderAndXmlWriter.ConfigElement_VGRoleProvider configRoleProvider = new XmlReaderAndXmlWriter.ConfigElement_VGRoleProvider();
                    XmlReaderAndXmlWriter.ConfigElement_ModuleSystemWebServer configModuleSystemWebServer = new XmlReaderAndXmlWriter.ConfigElement_ModuleSystemWebServer();

                    // The calls run one after another on the same file; if one throws, the
                    // remaining calls are skipped and the exception leaves the method.
                    configHttpModule.ModifyConfigFileToWriteElement(path, "system.web");
                    configMemberShipProvider.ModifyConfigFileToWriteElement(path, "system.web");
                    configRoleProvider.ModifyConfigFileToWriteElement(path, "system.web");
                    configModuleSystemWebServer.ModifyConfigFileToWriteElement(path, "system.webServer");
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
    }
}
