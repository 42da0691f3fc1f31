/*
 * Defines the MFA policy scope and the transport and auth modes. The mode values are plain codes,
 * so Email_SMS is its own code 4 and not SMS plus Email.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy
{
    public enum MFAPolicyType
    {
        Repository,
        Application
    }

    public enum VGMFATransportMode : int
    {
        None = 0x00,
        SMS = 0x01,
        Email = 0x02,
        Whatsapp = 0x03,
        Email_SMS = 0x04
    }

    public enum VGMFAAuthMode : int
    {
        None = 0x00,
        Link = 0x01,
        OTP = 0x02
    }
}
