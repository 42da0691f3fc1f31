using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>An object of the repository that a generated documentation can describe.</summary>
    public interface VGIDocumentationMembershipObject
    {
        Guid Id { get; }
    }
}
