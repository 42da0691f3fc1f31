/*
 * Holds a stored multi-factor key record together with its sort and status enums. StatusEnum is
 * the stored integer. Status casts it to and from MFAStatus, and StatusText returns that enum
 * name. The members marked IgnoreDataMember are skipped by serializers that honor that attribute.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Talmerex.PACS.Data
{
	 
	public class MFA_KeyInfo
	{
		public Guid Id { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public DateTime CreatedDate { get; set; }
		public DateTime UpdatedDate { get; set; }
		public int? KeyLicenseInfoId { get; set; }		 
		public string VGMFAKey { get; set; }	
		public DateTime ExpiryDate { get; set; }
		public string ProviderName { get; set; }
		public string Data { get; set; }
		public int  StatusEnum { get; set; }
	     

		[IgnoreDataMember]
		public MFAStatus Status {
			get {
				// A StatusEnum outside 0–2 still casts without error. StatusText then shows the
				// bare number, so 7 becomes "7".
				return ((MFAStatus)StatusEnum);
			}
			set {
				StatusEnum = (int)(value);
			}
		}

		public string StatusText {
			get {
				return Status.ToString();
			}
		}

		[IgnoreDataMember]
		public MFAKeyData MFAKeyData { get; set; } = new MFAKeyData();
	}
	
	public class KeyLicenceInfo
	{
	}
	

	public class MFAKeyData
	{
		public string PartnerAPIKey{get;set;}
		public string CustomerAPIKey{get;set;}
		 
		public string CustomerId{get;set;}

	}	
	
	
	
	public enum MFASortBy
	{
		None,
		Name=1,
		CreatedDate=2	,
		ExpiryDate=3,
		ProviderName=4,
		Status=5,
		UpdatedDate=6
	}
	
	public enum MFAStatus
	{
		InActive=0,
		Active=1,
		Deleted=2
	}
	
}
