namespace Talmerex.VisualGuard.Security.App
{
    /// <summary>What an application may do with the membership through its runtime.</summary>
    public enum VGMembershipAccessLevel
    {
        NothingReadNothingDelegate = 0,
        MembershipReadAndDenyNewPermissions = 1,
        DelegateAdministration = 2
    }
}
