namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>A property value computed when the action is applied, rather than stored as is.</summary>
    public interface VGIParameterizedValue
    {
        /// <summary>The text the value is computed from, as the editor shows it.</summary>
        string Expression { get; }
    }
}
