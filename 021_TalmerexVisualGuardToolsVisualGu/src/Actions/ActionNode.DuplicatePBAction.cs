using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions
{
    public partial class ActionNode
    {
        /// <summary>
        /// A PowerBuilder application has no assembly loader: the action is copied from its own
        /// properties, stored under the same permission, and a node is added for the copy.
        /// </summary>
        private void DuplicatePBAction()
        {
            VGGrantedAction grantedAction = ((VGGrantedAction)(this.objVGAction.InternalAction)).Duplicate(this.Permission.objVGPermission);
            VGAction newAction = this.Repository.Runtime.Actions.AddActionToPermission(
                this.Permission.objVGPermission,
                grantedAction);
            this.Permission.AddNewGrantedActionUINode(newAction);
        }
    }
}
