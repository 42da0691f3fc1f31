namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>Names an identity server gives to the clients of its applications.</summary>
    public static class VGIdentityServerCommonFunctions
    {
        /// <summary>The client id of an application's client: the application id and the platform type, joined by '_'.</summary>
        public static string GetClientId(string applicationId, string platformType)
        {
            return (applicationId ?? string.Empty).Trim() + "_" + (platformType ?? string.Empty).Trim();
        }
    }
}
