/*
 * Declares integer-backed enumerations, one per choice field, that pair fixed numeric codes with
 * member names for data-contract serialization. None of the types has methods or state, and none
 * refers to another; what they share is one pattern of attributes. DataContractAttribute on each
 * type, together with EnumMemberAttribute on each member, lets DataContractSerializer write and
 * read a value as its member name. The member names therefore form the serialized text, while the
 * explicit numbers are what a cast from int yields. Some enums start at 0 and others at 1, which
 * decides whether default(T) is a named member.
 */
namespace Talmerex.VisualGuard.Sample.CRM.App_Code
{
    /// <summary>
    /// Has a single member numbered 1, so default(InvoiceShipTo_FreightTermsCode) is 0, which is
    /// not defined: Enum.IsDefined returns false for it, and DataContractSerializer throws a
    /// SerializationException when asked to write it, because only EnumMember-marked values can be
    /// serialized. The GeneratedCodeAttribute only labels the type as tool output and changes
    /// neither values nor serialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum InvoiceShipTo_FreightTermsCode
    {
        /// <summary>
        /// EnumMemberAttribute with no Value argument makes the serializer write the member name,
        /// so this value travels as the text "DefaultValue", not as the number 1; renaming the
        /// member changes the wire text.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    /// <summary>
    /// Numbers 1 through 7 are contiguous, so (InvoiceShippingMethodCode)3 is the third member and
    /// 0 or 8 is undefined. Because every number is explicit, reordering these lines would not
    /// change any value.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum InvoiceShippingMethodCode
    {
        /// <summary>
        /// As with every member in this namespace, the explicit "= n" fixes the number regardless
        /// of position, and the identifier fixes the serialized text.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Airborne = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DHL = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FedEx = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UPS = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostalMail = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullLoad = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WillCall = 7,
    }

    /// <summary>
    /// This and the three following single-member types have the same shape but are distinct types.
    /// Moving a value between them needs a cast through int, such as
    /// (LeadAddress2_AddressTypeCode)(int)x, and every one of them has 0 as an undefined default.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadAddress1_AddressTypeCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    /// <summary>
    /// Like the address-type enum above, the only defined value is 1, so any other integer stored
    /// in a field of this type cannot be serialized.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadAddress1_ShippingMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadAddress2_AddressTypeCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadAddress2_ShippingMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    /// <summary>
    /// Contiguous 1 through 33: (LeadIndustryCode)16 is Financial and (LeadIndustryCode)33 is
    /// Wholesale, while 34 or 0 is undefined, and ToString on such a value returns digits rather
    /// than a name. The long run-together identifiers are also the exact strings Enum.Parse
    /// expects.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadIndustryCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Accounting = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AgricultureandNonpetrolNaturalResourceExtraction = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BroadcastingPrintingandPublishing = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Brokers = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BuildingSupplyRetail = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessServices = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Consulting = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConsumerServices = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DesignDirectionandCreativeManagement = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DistributorsDispatchersandProcessors = 10,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DoctorsOfficesandClinics = 11,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DurableManufacturing = 12,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EatingandDrinkingPlaces = 13,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntertainmentRetail = 14,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EquipmentRentalandLeasing = 15,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Financial = 16,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FoodandTobaccoProcessing = 17,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InboundCapitalIntensiveProcessing = 18,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InboundRepairandServices = 19,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Insurance = 20,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LegalServices = 21,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NonDurableMerchandiseRetail = 22,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutboundConsumerService = 23,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PetrochemicalExtractionandDistribution = 24,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceRetail = 25,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIGAffiliations = 26,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SocialServices = 27,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpecialOutboundTradeContractors = 28,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpecialtyRealty = 29,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transportation = 30,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UtilityCreationandDistribution = 31,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        VehicleRetail = 32,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wholesale = 33,
    }

    /// <summary>
    /// Hot, Warm and Cold use 1, 2 and 3, the same names and numbers as
    /// OpportunityOpportunityRatingCode. A cast through int therefore carries a value across by
    /// name: (OpportunityOpportunityRatingCode)(int)LeadLeadQualityCode.Warm is Warm.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadLeadQualityCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hot = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warm = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cold = 3,
    }

    /// <summary>
    /// Runs 1 through 10 with Other last at 10, so a new choice added after Other takes 11 unless
    /// the existing numbers change, and changing them would alter what stored integers mean.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadLeadSourceCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Advertisement = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmployeeReferral = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExternalReferral = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Partner = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PublicRelations = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Seminar = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TradeShow = 7,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Web = 8,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WordofMouth = 9,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Other = 10,
    }

    /// <summary>
    /// Starts at Any = 1 with no zero member, so an unassigned field of this type holds 0 and
    /// cannot be serialized until one of these names is set.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadPreferredContactMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Any = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Phone = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fax = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mail = 5,
    }

    /// <summary>
    /// Single member at 1, so the only serializable value is DefaultValue; 0, the default, is not.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadPriorityCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    /// <summary>
    /// Same single-member shape as LeadPriorityCode but a separate type, so the two cannot be
    /// assigned to each other without a cast.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
     System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LeadSalesStageCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    /// <summary>
    /// Starts at 0, so default(LetterPriorityCode) is Low and an unassigned field serializes as
    /// "Low". PhoneCallPriorityCode repeats these three names and numbers.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LetterPriorityCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 2,
    }
	
	/// <summary>
	/// Numbers are 1, 2 and 4 with nothing at 3. Without FlagsAttribute, 1 | 2 gives 3, which is
	/// not a member: ToString returns "3" and DataContractSerializer cannot write it.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ListCreatedFromCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contact = 2,
        /// <summary>
        /// The jump from 2 to 4 is kept exactly as stated; casting 3 to this type yields an
        /// undefined value.
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lead = 4,
		
    }

	/// <summary>
	/// Source = 0 makes Source the default value of this type.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LookUpMappingLookUpSourceCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Source = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 1,
    }

    /// <summary>
    /// Process, Ignore and Internal at 1, 2 and 3 match OwnerMappingProcessCode exactly and the
    /// first three members of PickListMappingProcessCode, so int casts between these three types
    /// keep the name for those values.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum LookUpMappingProcessCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Process = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ignore = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 3,
    }

    /// <summary>
    /// C# identifiers cannot begin with a digit, hence the leading underscore. The underscore is
    /// part of the name, so the serialized text is "_2003" or "_2007", and Enum.Parse needs it too.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailMergeTemplateDocumentFormat
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _2003 = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _2007 = 2,
    }

    /// <summary>
    /// Contiguous 1 through 6; 0 is undefined, so a merge type has to be assigned before
    /// serialization.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailMergeTemplateMailMergeType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Letter = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailMessage = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Envelope = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Labels = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quotes = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fax = 6,
    }

	/// <summary>
	/// None here is 2, while None in MailboxIncomingEmailDeliveryMethod and
	/// MailboxOutgoingEmailDeliveryMethod is 0. Code that compares "None" across these types by
	/// number, not name, would match different members.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailboxACTDeliveryMethod
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MicrosoftDynamicsCRMforOutlook = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerSideSynchronization = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 2,
    }

	/// <summary>
	/// NotRun, Success and Failure at 0, 1 and 2 are repeated by MailboxIncomingEmailStatus and
	/// MailboxOutgoingEmailStatus, so in all three the default value is NotRun.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailboxACTStatus
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotRun = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 2,
    }

	/// <summary>
	/// Empty = 0 is the default, so an unset field of this type reads back and serializes as
	/// "Empty", not as an error.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailboxEmailRouterAccessApproval
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empty = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Approved = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PendingApproval = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rejected = 3,
    }

	/// <summary>
	/// Goes one step past MailboxOutgoingEmailDeliveryMethod by adding ForwardMailbox at 3; casting
	/// that value to the outgoing enum gives an undefined value.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailboxIncomingEmailDeliveryMethod
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MicrosoftDynamicsCRMforOutlook = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerSideSynchronizationorEmailRouter = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ForwardMailbox = 3,
    }

	/// <summary>
	/// Same three-state shape as MailboxACTStatus; the types are kept separate, so each status
	/// field has its own type.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailboxIncomingEmailStatus
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotRun = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 2,
    }

    /// <summary>
    /// Defines None, 0, through 2, matching the first three members of the incoming method enum by
    /// number and name.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailboxOutgoingEmailDeliveryMethod
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MicrosoftDynamicsCRMforOutlook = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerSideSynchronizationorEmailRouter = 2,
    }

    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum MailboxOutgoingEmailStatus
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotRun = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 2,
    }

	/// <summary>
	/// Same names and numbers as LeadLeadQualityCode, 1 to 3; no zero member, so the default is
	/// undefined.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OpportunityOpportunityRatingCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Hot = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Warm = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Cold = 3,
    }

    /// <summary>
    /// Single member at 1, like the other DefaultValue-only enums in this file.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OpportunityPriorityCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

    /// <summary>
    /// Open = 0 is the default, so an unset value reads as Open; Won and Lost follow at 1 and 2.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OpportunityProductOpportunityStateCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Open = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Won = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lost = 2,
    }

    /// <summary>
    /// Single member at 1; any other stored number cannot be serialized through this type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OpportunitySalesStageCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

	/// <summary>
	/// Immediate = 0 is the default. "Notknown" uses a lower-case k, and Enum.Parse matches case by
	/// default, so "NotKnown" fails unless the ignoreCase overload is used.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OpportunityTimeLine
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Immediate = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThisQuarter = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NextQuarter = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ThisYear = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Notknown = 4,
    }

	/// <summary>
	/// Currencysymbol = 0 is the default. The lower-case second word is part of each identifier and
	/// of the serialized text.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationCurrencyDisplayOption
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Currencysymbol = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Currencycode = 1,
    }

	/// <summary>
	/// Identifiers are taken as they stand; they differ only in where the underscores fall and in
	/// the trailing _2, so they are easy to mix up when typed by hand. The serialized text is
	/// exactly these identifiers, and the numbers run 0 to 3.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationCurrencyFormatCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrencySymbol_123 = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _123CurrencySymbol_ = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrencySymbol_123_2 = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _123CurrencySymbol__2 = 3,
    }

	/// <summary>
	/// Contiguous 1 through 3 with no zero member, so a default-valued field is undefined.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationDefaultRecurrenceEndRangeType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoEndDate = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NumberofOccurrences = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EndByDate = 3,
    }

	/// <summary>
	/// ServerSideSynchronization = 0 is the default; the only other member is 1.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationEmailConnectionChannel
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerSideSynchronization = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MicrosoftDynamicsCRM2013EmailRouter = 1,
    }

	/// <summary>
	/// The trailing 0 in most of these names is part of each identifier as written. The numbers run
	/// 1 to 7 and 0 is undefined.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationFiscalPeriodFormatPeriod
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quarter0 = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Q0 = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        P0 = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Month0 = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        M0 = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Semester0 = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MonthName = 7,
    }

	/// <summary>
	/// FY here and FY in OrganizationFiscalYearFormatSuffix are both 1 but belong to separate
	/// types, so Enum.Parse of "FY" returns a value of whichever type it is given.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationFiscalYearFormatPrefix
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FY = 1,
        /// <summary>
        /// Used as it stands; it serializes as the text "UnknownLabel2".
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownLabel2 = 2,
    }

	/// <summary>
	/// Three members at 1 to 3; UnknownLabel3 serializes under that exact name, like UnknownLabel2
	/// in the prefix enum.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationFiscalYearFormatSuffix
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FY = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FiscalYear = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownLabel3 = 3,
    }

	/// <summary>
	/// Contiguous 1 through 3; the upper-case letters are part of each name and of the serialized
	/// text.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationFiscalYearFormatYear
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YYYY = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        YY = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GGYY = 3,
    }

	/// <summary>
	/// Contiguous 0 through 7, so default(T) is LastNameFirstName and every integer from 0 to 7
	/// names a member.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationFullNameConventionCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastNameFirstName = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstName = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastNameFirstNameMiddleInitial = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstNameMiddleInitialLastName = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastNameFirstNameMiddleName = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstNameMiddleNameLastName = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastNamespaceFirstName = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastNamenospaceFirstName = 7,
    }
	
	/// <summary>
	/// Values run 0 through 7 but the type has no FlagsAttribute, so each number is a separate
	/// member: ToString on 3 returns "WebOutlookWorkstationClient", not a list of combined names,
	/// and All is just the member numbered 7.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationISVIntegrationCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Web = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutlookWorkstationClient = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebOutlookWorkstationClient = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutlookLaptopClient = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebOutlookLaptopClient = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Outlook = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        All = 7,
    }

	/// <summary>
	/// Brackets = 0 is the default; the remaining four styles use 1 through 4.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(), 
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationNegativeFormatCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Brackets = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dash = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DashplusSpace = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrailingDash = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SpaceplusTrailingDash = 4,
    }

	/// <summary>
	/// These long identifiers are written out in full as the serialized text, so a renamed member
	/// stops matching data written under the old name.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationReportScriptErrors
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NopreferenceforsendinganerrorreporttoMicrosoftaboutMicrosoftDynamicsCRM = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AskmeforpermissiontosendanerrorreporttoMicrosoft = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutomaticallysendanerrorreporttoMicrosoftwithoutaskingmeforpermission = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NeversendanerrorreporttoMicrosoftaboutMicrosoftDynamicsCRM = 3,
    }

	/// <summary>
	/// Public = 0 is the default value for this type.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OrganizationYammerPostMethod
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Public = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Private = 1,
    }

	/// <summary>
	/// Same three codes as LookUpMappingProcessCode; PickListMappingProcessCode is the only mapping
	/// enum with a fourth value.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(), 
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum OwnerMappingProcessCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Process = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ignore = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 3,
    }

	/// <summary>
	/// Same Low/Normal/High at 0/1/2 as LetterPriorityCode, so the default here is Low too.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PhoneCallPriorityCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 2,
    }

	/// <summary>
	/// Adds Unmapped at 4. Casting that value to LookUpMappingProcessCode or
	/// OwnerMappingProcessCode yields an undefined value that cannot be serialized.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PickListMappingProcessCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Process = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ignore = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unmapped = 4,
    }

	/// <summary>
	/// None is 1 here, not 0, so default(PluginAssemblyIsolationMode) is an undefined 0 rather than
	/// None.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PluginAssemblyIsolationMode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sandbox = 2,
    }

	/// <summary>
	/// Database = 0 is the default value; Disk and Normal use 1 and 2.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PluginAssemblySourceType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Database = 0,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Disk = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 2,
    }

	/// <summary>
	/// Two members at 1 and 2; 0 is undefined.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PostSource
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AutoPost = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ManualPost = 2,
    }

	/// <summary>
	/// Contiguous 1 through 7, with Status last; 0 is undefined, so a post type must be set before
	/// serialization.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PostType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Checkin = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Idea = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        News = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrivateMessage = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Question = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Repost = 6,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Status = 7,
    }

	/// <summary>
	/// This enum and the next two each hold only DefaultValue = 1, so 1 is the only value a
	/// price-level freight, payment or shipping field can serialize.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PriceLevelFreightTermsCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

	/// <summary>
	/// Single member at 1, separate from the freight-terms enum above.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PriceLevelPaymentMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

	/// <summary>
	/// Single member at 1; values of the shipping-method enums elsewhere in this file are not
	/// interchangeable with it without a cast.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PriceLevelShippingMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

	/// <summary>
	/// Attribute = 1 and FormTab = 2; 0 is undefined.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ProcessTriggerControlType
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attribute = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FormTab = 2,
    }

	/// <summary>
	/// Contiguous 1 through 6; the names are kept as written, with lower-case joining words such as
	/// "of".
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ProductPriceLevelPricingMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CurrencyAmount = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PercentofList = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PercentMarkupCurrentCost = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PercentMarginCurrentCost = 4,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PercentMarkupStandardCost = 5,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PercentMarginStandardCost = 6,
    }

	/// <summary>
	/// NoControl = 1 is the lowest value, so the zero default is not NoControl but undefined.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(), 
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ProductPriceLevelQuantitySellingCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoControl = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Whole = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WholeandFractional = 3,
    }

	/// <summary>
	/// Two members at 1 and 2; the lower-case words inside "Endsin" and "Multipleof" are part of
	/// the serialized names.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ProductPriceLevelRoundingOptionCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Endsin = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Multipleof = 2,
    }

	/// <summary>
	/// None is 1 here, as in PluginAssemblyIsolationMode, so the zero default is not None.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ProductPriceLevelRoundingPolicyCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Up = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Down = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ToNearest = 4,
    }

	/// <summary>
	/// Contiguous 1 through 4; (ProductProductTypeCode)3 is Services.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ProductProductTypeCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SalesInventory = 1,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MiscellaneousCharges = 2,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Services = 3,
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FlatFees = 4,
    }

	/// <summary>
	/// This and the next three publisher address enums repeat the lead address pattern: one member,
	/// DefaultValue = 1, and an undefined zero default.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PublisherAddress1_AddressTypeCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }

	[System.Runtime.Serialization.DataContractAttribute(),
	 System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PublisherAddress1_ShippingMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
	
	/// <summary>
	/// Separate from PublisherAddress1_AddressTypeCode despite having identical content, so values
	/// move between them only by casting through int.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(), 
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PublisherAddress2_AddressTypeCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
	
	/// <summary>
	/// Last of the single-member enums; like the others, only the value 1 can be serialized through
	/// it.
	/// </summary>
	[System.Runtime.Serialization.DataContractAttribute(), 
	System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum PublisherAddress2_ShippingMethodCode
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
}
