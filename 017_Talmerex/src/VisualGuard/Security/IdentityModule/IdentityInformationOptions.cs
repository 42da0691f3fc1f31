namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>Options of the identity information an identity module gives of its accounts.</summary>
    public static class IdentityInformationOptions
    {
        /// <summary>Whether an account stands for one person or for a group of the directory.</summary>
        public enum VGIdentityAccountType
        {
            User = 0,
            Group = 1
        }
    }
}
