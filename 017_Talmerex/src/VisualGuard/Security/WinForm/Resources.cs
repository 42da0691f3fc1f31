namespace Talmerex.VisualGuard.Security.WinForm
{
    /// <summary>Texts of the Windows Forms dialogs that the programs show beside their own.</summary>
    public static class Resources
    {
        /// <summary>Shown beside a password box whose text starts or ends with spaces.</summary>
        public static string PasswordTrimMessage
        {
            get { return "A password cannot start or end with a space."; }
        }
    }
}
