/*
 * This is the OTP request and response. The request adds code options and becomes camel-case
 * indented JSON through an explicit string cast, which ToString also uses. It can also make a
 * SHA-256 hex digest of a string. The response adds VGMFAOTPHash to the shared status fields.
 */
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
 

namespace Talmerex.VisualGuard.Security.VGMFAService.Entity.Fidelius
{
		public class VGMFAOTPRequest : VGMFARequest
	{
		public OTPOptions Options { get; set; }

		public override string ToString()
		{
			// This routes through the explicit operator below, so printing the request yields its
			// JSON.
			return (string)this;
		}

		public static explicit operator string(VGMFAOTPRequest request)
		{
			return VGMFARequestBase.Serialize<VGMFAOTPRequest>(request);
		}

		 
		public override string GetTemplateKey()
		{
			return "{%VGMFAOTP%}";
		}


		byte[] GetHash(string inputString)
		{
			using (HashAlgorithm algorithm = SHA256.Create())
				return algorithm.ComputeHash(Encoding.UTF8.GetBytes(inputString));
		}

		/// <summary>
		/// The UTF-8 bytes are hashed, and each of the 32 digest bytes becomes two uppercase hex
		/// digits, giving 64 characters. A null input throws when encoding.
		/// </summary>
		public string GetHashString(string inputString)
		{
			StringBuilder sb = new StringBuilder();
			foreach (byte b in GetHash(inputString))
				sb.Append(b.ToString("X2"));

			return sb.ToString();
		}
		
	}

	public class OTPOptions
	{	 
		public OTPType OTPType { get; set; } = OTPType.Numeric;
		 
		/// <summary>
		/// The defaults together ask for a 4-character numeric code.
		/// </summary>
		public int OTPLength { get; set; } = 4;
		  
	}

	public sealed class VGMFAOTPResponse : VGMFAResponse
	{
		public string VGMFAOTPHash { get; set; }
		public static explicit operator VGMFAOTPResponse(string request)
		{
			return VGMFAResponse.Deserialize<VGMFAOTPResponse>(request);
		}
	}

	public enum OTPType
	{
		Numeric = 1,
		Alphabets = 2,
		AlphaNumeric = 3
	}

}
