namespace Talmerex.VisualGuard.Security
{
    /// <summary>Whether a property is shown in the console's property grid.</summary>
    public enum VGEditorBrowsableState
    {
        Always,
        Never,
        Advanced
    }
}
