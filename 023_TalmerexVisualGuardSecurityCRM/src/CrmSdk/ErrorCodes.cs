/*
 * Declares a sealed partial class that outside code can neither construct nor derive from.
 */
namespace Talmerex.VisualGuard.Security.CRM.CrmSdk
{
    public sealed partial class ErrorCodes
    {
        /// <summary>
        /// Declaring this constructor replaces the implicit public parameterless one C# would
        /// otherwise add.
        /// </summary>
        private ErrorCodes() { }
    }
}
