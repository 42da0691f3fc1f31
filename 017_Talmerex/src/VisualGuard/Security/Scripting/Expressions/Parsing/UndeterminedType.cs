namespace Talmerex.VisualGuard.Security.Scripting.Expressions.Parsing
{
    /// <summary>
    /// Stands for the type of an expression that cannot be known before run time (for example a
    /// permission argument or a late-bound member), so that no type compatibility is checked on it.
    /// </summary>
    public sealed class UndeterminedType
    {
        private UndeterminedType()
        {
        }
    }
}
