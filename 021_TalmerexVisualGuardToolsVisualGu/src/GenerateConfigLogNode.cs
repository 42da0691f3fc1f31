/*
 * A log entry warning that an application's configuration file must be regenerated. It shows the
 * warning sub-icon and offers one menu item that runs the application node's GenerateConfigAction.
 * That same action is also its default action.
 */
using System.Windows.Forms;
using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    internal class GenerateConfigLogNode : LogNode
    {
        public GenerateConfigLogNode(ApplicationNode app)
            : base(app,
            SR.MustRegenerateConfigFile(app.DisplayName),
            new NodeMenuItem[]{
                new NodeMenuItem(SR.GenerateSettingsMenuText, ApplicationNode.ApplicationActionCommands.GenerateConfigAction.ToString(), app, Keys.None, SR.GenerateSettingsStatusBarText, InsertionPoint.Neutral, true),
            },
            ApplicationNode.ApplicationActionCommands.GenerateConfigAction.ToString())
        {
            this.SubIcon = NamedImage.SubIcons.Warning;
        }
    }
}
