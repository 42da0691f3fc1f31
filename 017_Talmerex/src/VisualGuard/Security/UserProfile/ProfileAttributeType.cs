namespace Talmerex.VisualGuard.Security.UserProfile
{
    /// <summary>Whose a user profile attribute is.</summary>
    public enum ProfileAttributeType
    {
        /// <summary>Defined by the repository's administrators.</summary>
        Custom = 0,
        /// <summary>Relied on by the security itself: the console neither changes nor deletes it.</summary>
        Security = 1
    }
}
