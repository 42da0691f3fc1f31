/*
 * These are the base shapes shared by provider requests and responses. Concrete requests derive
 * from VGMFARequest, supply a template key and serialize through VGMFARequestBase.Serialize.
 * Responses are parsed with VGMFAResponse.Deserialize into whichever response subtype is asked
 * for.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using System;
using System.Net;

 

namespace Talmerex.VisualGuard.Security.VGMFAService.Entity
{
	public abstract class VGMFARequest : VGMFARequestBase
	{
		public int TimeoutSeconds { get; set; } = 120;
		public string VGMFAKey { get; set; }
		public string RepositoryId { get; set; }
		public string Id { get; set; }
		public string Template { get; set; }
		public string Sender { get; set; }
		public string Recipient { get; set; }
		public VGMFAAuthMode AuthMode { get; set; }
		public VGMFATransportMode TransportMode { get; set; }

		public abstract string GetTemplateKey();

	}


	public class VGMFARequestBase
	{
		public static string Serialize<T>(T request)
		{
			try
			{
				// A resolver is built on each call. Camel casing writes TimeoutSeconds as
				// timeoutSeconds, and enums such as AuthMode are written as numbers, so OTP is
				// written as 2.
				var Resolver = new DefaultContractResolver
				{
					NamingStrategy = new CamelCaseNamingStrategy
					{ 
					}
				};
				return JsonConvert.SerializeObject(request, new JsonSerializerSettings
				{
					ContractResolver = Resolver,
					Formatting = Newtonsoft.Json.Formatting.Indented
				});
			}
			catch (Exception ex)
			{
				// The exception is rethrown unchanged, so the caller gets the original error and
				// stack.
				throw;
			}
		}

	}
	 

	public class VGMFAResponse
	{
		public ResponseStatus ResponseStatus { get; set; }
		public string MessageId { get; set; }
		public HttpStatusCode StatusCode { get; set; }
		public string ErrorMessage { get; set; }

		public static T Deserialize<T>(string request)
		{
			try
			{
					return JsonConvert.DeserializeObject<T>(request);
			}
			catch (Exception ex)
			{
				throw;
			}
		}
	}

	public enum ResponseStatus
	{
		Failed = 0,
		Success = 1
	}

	public enum VGMFAAuthMode
	{
		None = 0,
		Link = 1,
		OTP = 2,
		MagicLink = 3
	}

	/// <summary>
	/// Some names share a value: EMAIL equals Email (2), MicrosoftAuthenticator equals
	/// MicrosoftAuth (4), and Mobile equals SMS (1). Either name therefore parses to the same
	/// value, and ToString cannot tell the two apart.
	/// </summary>
	public enum VGMFATransportMode
	{
		None = 0,
		SMS = 1,
		Email = 2,
		EMAIL = Email,
		Whatsapp = 3,
		MicrosoftAuth = 4,
		MicrosoftAuthenticator = MicrosoftAuth,
		TOTP = 5,
		Mobile = SMS
	}
}
