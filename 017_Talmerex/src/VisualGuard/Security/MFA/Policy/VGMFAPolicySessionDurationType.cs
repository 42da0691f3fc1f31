namespace Talmerex.VisualGuard.Security.MFA.Policy
{
    /// <summary>Unit of the duration of a second-factor session.</summary>
    public enum VGMFAPolicySessionDurationType
    {
        Mins = 0,
        minutes = Mins,
        Hours = 1,
        hours = Hours,
        Days = 2,
        days = Days
    }
}
