using System.Drawing;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Identity;

namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>
    /// The Windows Forms editor of an identity module in which a new account of the module is
    /// filled in; the console hosts its control in its account creation dialog.
    /// </summary>
    public interface VGIIdentityModuleUserCreatorEditorUIWinForm
    {
        /// <summary>The icon of the module's accounts, shown on the dialog and its menu command.</summary>
        Icon GetFormIcon();

        /// <summary>The control in which the account is filled in.</summary>
        Control GetEditorControl();

        /// <summary>True when what was filled in can make an account; otherwise the message tells what is wrong.</summary>
        bool ValidateInput(out string errorMessage);

        /// <summary>What the module knows of the account filled in (its name, e-mail and module).</summary>
        VGIdentityInformation GetIdentityInformation();
    }
}
