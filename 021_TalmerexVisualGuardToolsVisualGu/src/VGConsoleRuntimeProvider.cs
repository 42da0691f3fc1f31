/*
 * Supplies the security runtime. A runtime stored in the static CurrentRuntime is shared by every
 * instance and returned when set; while it is null, VGSecurityManager's default runtime is
 * returned instead.
 */
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    class VGConsoleRuntimeProvider : VGIRuntimeProvider
    {
        private static VGSecurityRuntime _currentRuntime = null;
        public static VGSecurityRuntime CurrentRuntime
        {
            get { return _currentRuntime; }
            set { _currentRuntime = value; }
        }

        public VGSecurityRuntime GetSecurityRuntime()
        {
            if (CurrentRuntime == null)
            {
                return VGSecurityManager.DefaultRuntime;
            }
            else
            {
                return CurrentRuntime;
            }
        }
    }
}
