using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Scripting
{
    /// <summary>
    /// Base class of the script of an execute-script action: the action designer writes a class
    /// deriving directly from it, whose Execute override runs on the target.
    /// </summary>
    public abstract class VGDynamicScript
    {
        /// <summary>Runs the script on the target, for the permission, with the arguments of the event raised (null for SetSecurity).</summary>
        public abstract void Execute(object target, EventArgs eventArgs, VGPermission permission);
    }
}
