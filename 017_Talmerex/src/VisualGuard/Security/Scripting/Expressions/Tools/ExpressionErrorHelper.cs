using System.CodeDom.Compiler;

namespace Talmerex.VisualGuard.Security.Scripting.Expressions.Tools
{
    /// <summary>Adds the errors and warnings found while checking an expression to the list the editor shows.</summary>
    public static class ExpressionErrorHelper
    {
        public static CompilerError AddError(CompilerErrorCollection errors, string message)
        {
            CompilerError error = new CompilerError(string.Empty, 0, 0, string.Empty, message);
            errors.Add(error);
            return error;
        }

        public static CompilerError AddWarning(CompilerErrorCollection errors, string message)
        {
            CompilerError error = AddError(errors, message);
            error.IsWarning = true;
            return error;
        }
    }
}
