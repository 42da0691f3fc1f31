/*
 * Wraps one VGMFAAvailable for display in the MFA preference list, working out its caption and
 * icon once in the constructor.
 */
using Talmerex.VisualGuard.Security.Authentication;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;

namespace Talmerex.VisualGuard.Security.WPF.MFA
{
    public class VGMFAAvailableItem
    {
        public VGMFAAvailable MFAAvailable { get; set; }

        public VGMFAAvailableItem(VGMFAAvailable mfaAvailable)
        {
            // Assigned before ToString is called because ToString reads it; ItemText and ImagePath
            // are fixed here and do not follow later changes to MFAAvailable.
            this.MFAAvailable = mfaAvailable;
            this.ItemText = this.ToString();

            // Transport modes other than SMS, EMAIL and TOTP leave ImagePath null.
            if (mfaAvailable.TransportMode == VGMFATransportMode.SMS)
                this.ImagePath = "pack://application:,,,/Talmerex.VisualGuard.Security.WPF;component/Images/081-message.png";
            else if (mfaAvailable.TransportMode == VGMFATransportMode.EMAIL)
                this.ImagePath = "pack://application:,,,/Talmerex.VisualGuard.Security.WPF;component/Images/018-email_unread.png";
            else if (mfaAvailable.TransportMode == VGMFATransportMode.TOTP)
                this.ImagePath = "pack://application:,,,/Talmerex.VisualGuard.Security.WPF;component/Images/totp-24.png";
        }

        public string ItemText { get; set; }
        public string ImagePath { get; set; }


        /// <summary>
        /// TOTP options name the authenticator app instead of a transport and destination; every
        /// other mode shows authentication mode, transport mode and destination.
        /// </summary>
        public override string ToString()
        {
            string text = string.Empty;

            if (MFAAvailable.TransportMode == VGMFATransportMode.TOTP)
            {
                text = string.Format(SR.SendMFAPreferenceItemForTOTP, MFAAvailable.AuthenticationMode.ToString(),SR.MicrosoftAuthenticator);

            }
            else
            {
                text = string.Format(SR.SendMFAPreferenceItem, MFAAvailable.AuthenticationMode.ToString(),
                MFAAvailable.TransportMode.ToString(), MFAAvailable.DestinationDisplay);
            }
            return text;
        }
    }
}
