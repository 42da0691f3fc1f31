/*
 * Checks the MFA service entity types on their own. It covers token generation, JSON conversion of
 * OTP requests and responses, parsing of status strings into enums, and how a key's status is
 * stored.
 */
using System;
using Talmerex.VisualGuard.Security.VGMFAService.Entity;
using Talmerex.VisualGuard.Security.VGMFAService.Entity.Fidelius;
using Xunit;

namespace Program.Tests.Part017
{
	public class MFAEntityTests
	{
		[Fact]
		public void TokenManagerGivesDistinctUnpaddedTokens()
		{
			var manager = new VGMFATokenManager();
			string first = manager.GenerateToken(), second = manager.GenerateToken();
			// A length of 22 and no '=' check that the token text carries no padding, and two
			// calls must give different tokens.
			Assert.Equal(22, first.Length);
			Assert.DoesNotContain("=", first);
			Assert.NotEqual(first, second);
		}

		[Fact]
		public void OtpRequestRoundTripsThroughCamelCaseJson()
		{
			var request = new VGMFAOTPRequest { Recipient = "+100", Options = new OTPOptions { OTPLength = 6 } };
			// The explicit string conversion writes camelCase names, and the reverse conversion
			// reads responseStatus 1 as Success.
			string json = (string)request;
			Assert.Contains("\"recipient\": \"+100\"", json);
			Assert.Contains("\"otpLength\": 6", json);
			var response = (VGMFAOTPResponse)"{\"responseStatus\":1,\"vgmfaotpHash\":\"AB\"}";
			Assert.Equal(ResponseStatus.Success, response.ResponseStatus);
			Assert.Equal("AB", response.VGMFAOTPHash);
			// The hash of a code is a 64-character string.
			Assert.Equal(64, request.GetHashString("1234").Length);
		}

		[Fact]
		public void FideliusStatusParsesCaseInsensitivelyAndFallsBackToNone()
		{
			Assert.Equal(MessageStatus.Delivered, new VGFideliusMessageStatus { MessageStatus = "delivered" }.MessageStatusEnum);
			// Both an unknown text and an unset PostedStatus map to None.
			Assert.Equal(PostedStatus.None, new VGFideliusMessageStatus { PostedStatus = "??" }.PostedStatusEnum);
			Assert.Equal(PostedStatus.None, new VGFideliusMessageStatus().PostedStatusEnum);
		}

		[Fact]
		public void KeyInfoStatusIsStoredAsItsNumber()
		{
			var key = new Talmerex.PACS.Data.MFA_KeyInfo();
			key.Status = Talmerex.PACS.Data.MFAStatus.Deleted;
			// StatusEnum holds the enum's number, here 2 for Deleted, and StatusText holds its
			// name.
			Assert.Equal(2, key.StatusEnum);
			Assert.Equal(key.Status.ToString(), key.StatusText);
		}
	}
}
