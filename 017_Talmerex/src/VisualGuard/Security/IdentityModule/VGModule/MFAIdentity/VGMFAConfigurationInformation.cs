using Talmerex.VisualGuard.Security.Module;

namespace Talmerex.VisualGuard.Security.IdentityModule.VGModule.MFAIdentity
{
    /// <summary>Settings of the second-factor identity module ("VGMFA").</summary>
    public class VGMFAConfigurationInformation : VGIModuleConfigurationObject
    {
        /// <summary>Seconds a sent link stays valid.</summary>
        public int LinkExpirationTime { get; set; } = 120;

        /// <summary>Seconds a sent code stays valid.</summary>
        public int OTPExpirationTime { get; set; } = 120;

        public VGIModuleConfigurationObject Clone() => (VGIModuleConfigurationObject)MemberwiseClone();
    }
}
