/*
 * These are the link-mode request and response. The request becomes indented camel-case JSON
 * through an explicit cast to string, and the response is built back from JSON through an explicit
 * cast from string.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
 

namespace Talmerex.VisualGuard.Security.VGMFAService.Entity.Fidelius
{
	   public class VGMFALinkRequest : VGMFARequest
	{
		public LinkOptions Options { get; set; }

		public static explicit operator string(VGMFALinkRequest request)
		{
			return VGMFARequestBase.Serialize<VGMFALinkRequest>(request);
		}

		 

		public override string GetTemplateKey()
		{
			return "{%VGMFALINK%}";
		}
	}

	public class LinkOptions
	{
	}

	public sealed class VGMFALinkResponse : VGMFAResponse
	{
		   /// <summary>
		   /// Json.NET matches property names without regard to case by default, so camel-case JSON
		   /// still binds to these Pascal-case properties.
		   /// </summary>
		   public static explicit operator VGMFALinkResponse(string request)
		{
			return VGMFAResponse.Deserialize<VGMFALinkResponse>(request);
		}

	}

}
