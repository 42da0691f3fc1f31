namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>An operation an extension module offers on itself or on an account.</summary>
    public class VGModuleAction
    {
        public VGModuleAction(string operationName)
        {
            OperationName = operationName;
        }

        public string OperationName { get; }
        public override string ToString() => OperationName;
    }
}
