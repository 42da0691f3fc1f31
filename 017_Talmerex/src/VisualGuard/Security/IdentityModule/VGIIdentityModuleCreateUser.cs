namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>An identity module that lets the console create its accounts: the shortcut and status text of its "Add user" command.</summary>
    public interface VGIIdentityModuleCreateUser
    {
        /// <summary>The keyboard shortcut of the module's "Add user" command.</summary>
        Talmerex.VisualGuard.Security.Common.Keys GetCreateUserShortcutKeys();

        /// <summary>The text shown in the status bar for the module's "Add user" command.</summary>
        string GetCreateUserStatusBarMessage();
    }
}
