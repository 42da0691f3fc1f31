/*
 * Holds one MFA preference: its priority, transport mode and auth mode, plus up and down arrow
 * images taken from ImageResource.
 */
using Talmerex.VisualGuard.Security;
using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.MFAPolicy
{
    internal class MFAPreference
    {
        public int Priority { get; set; }
        public VGMFATransportMode TransportMode { get; set; }
        public VGMFAAuthMode AuthMode { get; set; }
        /// <summary>
        /// No field backs these images, so each read goes through ImageResource.
        /// </summary>
        public Image ImgUp => ImageResource.Up_16x16;
        public Image ImgDown => ImageResource.Down_16x16;
    }
}
