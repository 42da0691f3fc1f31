/*
 * These are alternative request shapes that carry a name, the auth mode as free text, and per-mode
 * options. Each Options property starts as a new instance, so it is non-null unless a caller
 * assigns null.
 */
namespace Talmerex.VisualGuard.Security.VGMFAService.Entity.Fidelius
{
	public class VGMFABaseRequestV2
	{
		public string Name { get; set; }
		public string authMode { get; set; }
	}

	public class VGMFALinkRequestV2 : VGMFABaseRequestV2
	{
		public VGMFALinkRequestV2Options Options { get; set; } = new VGMFALinkRequestV2Options();
	}

	public class VGMFALinkRequestV2Options
	{
		public string Link { get; set; }
	}

	public class VGMFAOTPRequestV2 : VGMFABaseRequestV2
	{
		public VGMFAOTPRequestV2Options Options { get; set; } = new VGMFAOTPRequestV2Options();
	}

	public class VGMFAOTPRequestV2Options
	{
	}

}
