namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>An identity module that gives a Windows Forms editor to fill in a new account of the module.</summary>
    public interface VGIIdentityModuleUserCreatorEditorUIWinProvider
    {
        /// <summary>A new editor for one account, or null when the module has none.</summary>
        VGIIdentityModuleUserCreatorEditorUIWinForm GetUserCreatorEditorForWinForm();
    }
}
