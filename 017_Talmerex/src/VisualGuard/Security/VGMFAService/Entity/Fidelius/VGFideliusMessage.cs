/*
 * These types model an outgoing FIDELIUS message and the status record returned for it.
 * VGFideliusInfo fills in defaults: channel "SMSsmart", an empty sender and DateTime.MinValue as
 * the programmed time. Its fixed Name is left out of JSON. VGFideliusMessageStatus keeps the
 * posted and message statuses as raw strings and offers enum views parsed from them.
 */
using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.VGMFAService.Entity.Fidelius
{
	public sealed class VGFideliusInfo
	{
		[JsonIgnore]
		public string Name { get; } = "FIDELIUS";
		public string Channel { get; set; } = "SMSsmart";
		public string MessageText { get; set; }
		public string Recipient { get; set; }
		public bool IncludeInfoPageLink { get; set; }

		public string InfoPageText { get; set; }
		public DateTime ProgrammedDateTime { get; set; } = DateTime.MinValue;
		public string Sender { get; set; } = "";
	}

	public sealed class VGFideliusMessageStatus
	{
		public string Channel { get; set; }
		public string MessageText { get; set; }
		public string Recipient { get; set; }
		public bool IncludeInfoPageLink { get; set; }
		public string InfoPageText { get; set; }
		/// <summary>
		/// This is nullable, unlike in VGFideliusInfo, so it stays null when the JSON omits it.
		/// </summary>
		public DateTime? ProgrammedDateTime { get; set; }
		public string Sender { get; set; }
		public string PostedStatus { get; set; }
		public string MessageStatus { get; set; }
		public string ConfirmationStatus { get; set; }
		public decimal CreditsUsed { get; set; }
		public DateTime CreatedDateTime { get; set; }
		public DateTime SentDateTime { get; set; }
		public DateTime DeliveredDateTime { get; set; }
		public DateTime? ReadDateTime { get; set; }
		public DateTime? ConfirmedDateTime { get; set; }

		public PostedStatus PostedStatusEnum
		{
			get
			{
				// Parsing ignores case, so "sent" or "SENT" give Sent. A numeric string such as
				// "2" also parses, giving Sent. A null, empty or unknown name throws and is mapped
				// to None.
				try { return (PostedStatus)Enum.Parse(typeof(PostedStatus), this.PostedStatus, true); }
				catch (Exception ex) { return Fidelius.PostedStatus.None; }
			}
		}

		public MessageStatus MessageStatusEnum
		{
			get
			{
				// This uses the same scheme as PostedStatusEnum: "delivered" gives Delivered, and
				// anything that cannot be parsed gives None.
				try { return (MessageStatus)Enum.Parse(typeof(MessageStatus), this.MessageStatus, true); }
				catch (Exception ex) { return Fidelius.MessageStatus.None; }
			}
		}
	}

	public enum PostedStatus
	{
		None,
		Queue,
		Sent,
		NotSent,
		Error
	}

	public enum MessageStatus
	{
		None,
		Draft,
		Created,
		Queued,
		Sent,
		Delivered,
		Read,
		Expired,
		Undelivered
	}
}
