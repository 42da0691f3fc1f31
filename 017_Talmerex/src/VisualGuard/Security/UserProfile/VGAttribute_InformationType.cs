namespace Talmerex.VisualGuard.Security.UserProfile
{
    /// <summary>Who defined a profile attribute and whether it can be changed.</summary>
    public enum VGAttribute_InformationType
    {
        None = 0,
        Personal = 1,
        VGSystemInBuiltEditable = 2,
        VGSystemInBuiltReadOnly = 3
    }
}
