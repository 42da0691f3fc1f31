using System;

namespace Talmerex.VisualGuard.Common.UI.Nodes
{
    /// <summary>
    /// Comparison flags of a <see cref="FindOptions"/>; callers combine them with +.
    /// </summary>
    [Flags]
    public enum TreeSearchOption
    {
        None = 0,
        IgnoreCase = 1,
        RegularExpression = 2,
        ContainsAnyWord = 4,
        StartWith = 8
    }
}
