/*
 * A new Guid's 16 bytes are Base64-encoded into 24 characters, and the two trailing '=' pads are
 * trimmed, leaving a 22-character token.
 */
using System;
namespace Talmerex.VisualGuard.Security.VGMFAService.Entity.Fidelius
{
	public interface VGMFAITokenManager
	{
		string GenerateToken();
	}

	public class VGMFATokenManager : VGMFAITokenManager
	{
		public string GenerateToken()
		{
			return Convert.ToBase64String(Guid.NewGuid().ToByteArray())
						  .TrimEnd('=');
		}
	}

}
