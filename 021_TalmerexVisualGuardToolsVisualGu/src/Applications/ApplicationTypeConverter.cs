using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
    /// <summary>
    /// Shows the type of an application by the description of its value.
    /// </summary>
    public class ApplicationTypeConverter : EnumDescConverter
    {
        public ApplicationTypeConverter()
            : base(typeof(VGApplicationType))
        {
        }
    }
}
