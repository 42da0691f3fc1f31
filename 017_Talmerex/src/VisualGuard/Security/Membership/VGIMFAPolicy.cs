/*
 * Declares the second-factor settings a policy exposes: a read-only preference list, a session
 * duration with its type, an optional grace-login count, a scope, and a check of whether a
 * transport and authentication mode pair is preferred.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;
using Talmerex.VisualGuard.Security.MFA.Policy;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The second-factor rules of the repository or of an application.</summary>
    public interface VGIMFAPolicy
    {
        List<MFAPriority> Preference { get; }
        /// <summary>
        /// Nullable, so an unset duration is distinct from zero.
        /// </summary>
        int? SessionDuration { get; set; }
        VGMFAPolicySessionDurationType SessionDurationType { get; set; }
        int? GraceLogin { get; set; }
        VGMFAScopeInformation Scope { get; set; }
        bool HasPreference(VGMFATransportMode transportMode, VGMFAAuthMode authMode);
    }
}
