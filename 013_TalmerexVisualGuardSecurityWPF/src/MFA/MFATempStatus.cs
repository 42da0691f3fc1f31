/*
 * Enumerates nine status values: None, then canceled, timed-out, authentication-failed and
 * request-sending-failed outcomes, each for Link and OTP.
 */
namespace Talmerex.VisualGuard.Security.WPF.MFA
{
    internal enum MFATempStatus
    {
        None = 0,
        LinkCanceled = 1,
        OTPCanceled = 2,
        LinkTimedOut = 3,
        OTPTimedOut = 4,
        LinkAuthenticationFailed = 5,
        OTPAuthenticationFailed = 6,
        LinkRequestSendingFailed = 7,
        OTPRequestSendingFailed = 8,
    }
}
