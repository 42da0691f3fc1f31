using System;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>A kind of action that can run under a condition, offering the conditions ready-made for a target type.</summary>
    public interface VGISupportCondition
    {
        /// <summary>The predefined conditions for the target type (for example its boolean properties).</summary>
        string[] GetPredefinedConditionList(Type targetType);
    }
}
