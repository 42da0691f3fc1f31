namespace Talmerex.VisualGuard.Security.Provider.CRM
{
	using System.Runtime.Serialization;

	[DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
	public enum DuplicateRuleBaseEntityTypeCode
	{
        #region Generated Code
		
        [EnumMemberAttribute()]
		UserEntityUISettings = 2500,

		[EnumMemberAttribute()]
		SdkMessageRequest = 4609,

		[EnumMemberAttribute()]
		Dependency = 7105,

		[EnumMemberAttribute()]
		WebWizardAccessPrivilege = 4803,

		[EnumMemberAttribute()]
		RoleTemplate = 1037,

		[EnumMemberAttribute()]
		UserApplicationMetadata = 7001,

		[EnumMemberAttribute()]
		PriceListItem = 1026,

		[EnumMemberAttribute()]
		CaseResolution = 4206,

		[EnumMemberAttribute()]
		AnnualFiscalCalendar = 2000,

		[EnumMemberAttribute()]
		Report = 9100,

		[EnumMemberAttribute()]
		DuplicateRuleCondition = 4416,

		[EnumMemberAttribute()]
		TransformationParameterMapping = 4427,

		[EnumMemberAttribute()]
		EmailHash = 4023,

		[EnumMemberAttribute()]
		ImportLog = 4423,

		[EnumMemberAttribute()]
		CampaignActivity = 4402,

		[EnumMemberAttribute()]
		Attachment = 1002,

		[EnumMemberAttribute()]
		WebResource = 9333,

		[EnumMemberAttribute()]
		Task = 4212,

		[EnumMemberAttribute()]
		PublisherAddress = 7102,

		[EnumMemberAttribute()]
		PartnerApplication = 1095,

		[EnumMemberAttribute()]
		PostRole = 8001,

		[EnumMemberAttribute()]
		RollupQuery = 9602,

		[EnumMemberAttribute()]
		DuplicateDetectionRule = 4414,

		[EnumMemberAttribute()]
		TimeZoneLocalizedName = 4812,

		[EnumMemberAttribute()]
		ReplicationBacklog = 1140,

		[EnumMemberAttribute()]
		Email = 4202,

		[EnumMemberAttribute()]
		RuleItem = 8199,

		[EnumMemberAttribute()]
		Trackinginformationfordeletedentities = 35,

		[EnumMemberAttribute()]
		ArticleComment = 1082,

		[EnumMemberAttribute()]
		BusinessUnit = 10,

		[EnumMemberAttribute()]
		OpportunityProduct = 1083,

		[EnumMemberAttribute()]
		User = 8,

		[EnumMemberAttribute()]
		EntitlementChannel = 9701,

		[EnumMemberAttribute()]
		SchedulingGroup = 4005,

		[EnumMemberAttribute()]
		RelationshipRoleMap = 4501,

		[EnumMemberAttribute()]
		OrderClose = 4209,

		[EnumMemberAttribute()]
		StringMap = 1043,

		[EnumMemberAttribute()]
		UserSettings = 150,

		[EnumMemberAttribute()]
		License = 2027,

		[EnumMemberAttribute()]
		MetadataDifference = 4231,

		[EnumMemberAttribute()]
		QuickCampaign = 4406,

		[EnumMemberAttribute()]
		PhoneCall = 4210,

		[EnumMemberAttribute()]
		ImportSourceFile = 4412,

		[EnumMemberAttribute()]
		Owner = 7,

		[EnumMemberAttribute()]
		InternalAddress = 1003,

		[EnumMemberAttribute()]
		Solution = 7100,

		[EnumMemberAttribute()]
		EmailServerProfile = 9605,

		[EnumMemberAttribute()]
		View = 1039,

		[EnumMemberAttribute()]
		Lead = 4,

		[EnumMemberAttribute()]
		SubscriptionSynchronizationInformation = 33,

		[EnumMemberAttribute()]
		OrderProduct = 1089,

		[EnumMemberAttribute()]
		SalesProcessInstance = 32,

		[EnumMemberAttribute()]
		ConnectionRole = 3231,

		[EnumMemberAttribute()]
		ConnectionRoleObjectTypeCode = 3233,

		[EnumMemberAttribute()]
		WorkflowWaitSubscription = 4702,

		[EnumMemberAttribute()]
		ReportLink = 9104,

		[EnumMemberAttribute()]
		FilterTemplate = 30,

		[EnumMemberAttribute()]
		ResourceExpansion = 4010,

		[EnumMemberAttribute()]
		LookupMapping = 4419,

		[EnumMemberAttribute()]
		OpportunityRelationship = 4503,

		[EnumMemberAttribute()]
		Announcement = 132,

		[EnumMemberAttribute()]
		UnitGroup = 1056,

		[EnumMemberAttribute()]
		Clientupdate = 36,

		[EnumMemberAttribute()]
		ImportData = 4413,

		[EnumMemberAttribute()]
		PostRegarding = 8002,

		[EnumMemberAttribute()]
		CampaignResponse = 4401,

		[EnumMemberAttribute()]
		Opportunity = 3,

		[EnumMemberAttribute()]
		BulkDeleteFailure = 4425,

		[EnumMemberAttribute()]
		Activity = 4200,

		[EnumMemberAttribute()]
		Contract = 1010,

		[EnumMemberAttribute()]
		SdkMessageProcessingStepSecureConfiguration = 4616,

		[EnumMemberAttribute()]
		SdkMessageFilter = 4607,

		[EnumMemberAttribute()]
		ISVConfig = 4705,

		[EnumMemberAttribute()]
		EmailSearch = 4299,

		[EnumMemberAttribute()]
		RibbonDifference = 1130,

		[EnumMemberAttribute()]
		ImportJob = 9107,

		[EnumMemberAttribute()]
		QuoteProduct = 1085,

		[EnumMemberAttribute()]
		RibbonContextGroup = 1115,

		[EnumMemberAttribute()]
		Like = 8006,

		[EnumMemberAttribute()]
		SdkMessageResponse = 4610,

		[EnumMemberAttribute()]
		Organization = 1019,

		[EnumMemberAttribute()]
		FieldPermission = 1201,

		[EnumMemberAttribute()]
		ProcessConfiguration = 9650,

		[EnumMemberAttribute()]
		SharePointData = 9509,

		[EnumMemberAttribute()]
		FacilityEquipment = 4000,

		[EnumMemberAttribute()]
		ActivityParty = 135,

		[EnumMemberAttribute()]
		SolutionComponent = 7103,

		[EnumMemberAttribute()]
		ProfileAlbum = 10000,

		[EnumMemberAttribute()]
		ApplicationFile = 4707,

		[EnumMemberAttribute()]
		DisplayString = 4102,

		[EnumMemberAttribute()]
		CalendarRule = 4004,

		[EnumMemberAttribute()]
		ServiceActivity = 4214,

		[EnumMemberAttribute()]
		SystemJob = 4700,

		[EnumMemberAttribute()]
		SdkMessagePair = 4613,

		[EnumMemberAttribute()]
		TransformationMapping = 4426,

		[EnumMemberAttribute()]
		OrganizationStatistic = 4708,

		[EnumMemberAttribute()]
		RoutingRuleSet = 8181,

		[EnumMemberAttribute()]
		ExchangeSyncIdMapping = 4120,

		[EnumMemberAttribute()]
		MarketingList = 4300,

		[EnumMemberAttribute()]
		ProcessDependency = 4704,

		[EnumMemberAttribute()]
		ProductAssociation = 1025,

		[EnumMemberAttribute()]
		Calendar = 4003,

		[EnumMemberAttribute()]
		Team = 9,

		[EnumMemberAttribute()]
		Follow = 8003,

		[EnumMemberAttribute()]
		Fax = 4204,

		[EnumMemberAttribute()]
		WizardPage = 4802,

		[EnumMemberAttribute()]
		DataMap = 4411,

		[EnumMemberAttribute()]
		Goal = 9600,

		[EnumMemberAttribute()]
		Unit = 1055,

		[EnumMemberAttribute()]
		QueueItem = 2029,

		[EnumMemberAttribute()]
		MailMergeTemplate = 9106,

		[EnumMemberAttribute()]
		Letter = 4207,

		[EnumMemberAttribute()]
		UserFiscalCalendar = 1086,

		[EnumMemberAttribute()]
		MarketingListMember = 4301,

		[EnumMemberAttribute()]
		EmailTemplate = 2010,

		[EnumMemberAttribute()]
		PostRuleConfiguration = 10002,

		[EnumMemberAttribute()]
		Appointment = 4201,

		[EnumMemberAttribute()]
		ProcessSession = 4710,

		[EnumMemberAttribute()]
		Account = 1,

		[EnumMemberAttribute()]
		Subject = 129,

		[EnumMemberAttribute()]
		RibbonTabToCommandMapping = 1113,

		[EnumMemberAttribute()]
		Order = 1088,

		[EnumMemberAttribute()]
		SavedView = 4230,

		[EnumMemberAttribute()]
		Case = 112,

		[EnumMemberAttribute()]
		EntitlementTemplateChannel = 9703,

		[EnumMemberAttribute()]
		PluginAssembly = 4605,

		[EnumMemberAttribute()]
		Service = 4001,

		[EnumMemberAttribute()]
		SiteMap = 4709,

		[EnumMemberAttribute()]
		SecurityRole = 1036,

		[EnumMemberAttribute()]
		ContractTemplate = 2011,

		[EnumMemberAttribute()]
		ProductSubstitute = 1028,

		[EnumMemberAttribute()]
		Commitment = 4215,

		[EnumMemberAttribute()]
		PluginType = 4602,

		[EnumMemberAttribute()]
		ImageDescriptor = 1007,

		[EnumMemberAttribute()]
		SharePointSite = 9502,

		[EnumMemberAttribute()]
		ReportVisibility = 9103,

		[EnumMemberAttribute()]
		UserEntityInstanceData = 2501,

		[EnumMemberAttribute()]
		Connection = 3234,

		[EnumMemberAttribute()]
		ServiceEndpoint = 4618,

		[EnumMemberAttribute()]
		Auditing = 4567,

		[EnumMemberAttribute()]
		ApplicationRibbons = 1120,

		[EnumMemberAttribute()]
		SocialInsightsConfiguration = 1300,

		[EnumMemberAttribute()]
		PostConfiguration = 10001,

		[EnumMemberAttribute()]
		MultiEntitySearch = 9910,

		[EnumMemberAttribute()]
		WebWizard = 4800,

		[EnumMemberAttribute()]
		WallView = 10003,

		[EnumMemberAttribute()]
		ImportEntityMapping = 4428,

		[EnumMemberAttribute()]
		Site = 4009,

		[EnumMemberAttribute()]
		Quote = 1084,

		[EnumMemberAttribute()]
		DependencyFeature = 7108,

		[EnumMemberAttribute()]
		SystemUserPrincipal = 14,

		[EnumMemberAttribute()]
		UserDashboard = 1031,

		[EnumMemberAttribute()]
		PrivilegeObjectTypeCode = 31,

		[EnumMemberAttribute()]
		DiscountList = 1080,

		[EnumMemberAttribute()]
		UserChart = 1112,

		[EnumMemberAttribute()]
		SLA = 9750,

		[EnumMemberAttribute()]
		IndexedArticle = 126,

		[EnumMemberAttribute()]
		EmailAttachment = 1001,

		[EnumMemberAttribute()]
		RecurrenceRule = 4250,

		[EnumMemberAttribute()]
		CampaignItem = 4403,

		[EnumMemberAttribute()]
		TraceAssociation = 8051,

		[EnumMemberAttribute()]
		SystemApplicationMetadata = 7000,

		[EnumMemberAttribute()]
		ReportRelatedEntity = 9101,

		[EnumMemberAttribute()]
		Subscription = 29,

		[EnumMemberAttribute()]
		GoalMetric = 9603,

		[EnumMemberAttribute()]
		QuoteClose = 4211,

		[EnumMemberAttribute()]
		SemiannualFiscalCalendar = 2001,

		[EnumMemberAttribute()]
		Trace = 8050,

		[EnumMemberAttribute()]
		SLAItem = 9751,

		[EnumMemberAttribute()]
		TimeZoneRule = 4811,

		[EnumMemberAttribute()]
		CampaignActivityItem = 4404,
		
		[EnumMemberAttribute()]
		OwnerMapping = 4420,

		[EnumMemberAttribute()]
		SdkMessage = 4606,

		[EnumMemberAttribute()]
		MonthlyFiscalCalendar = 2003,

		[EnumMemberAttribute()]
		ProcessLog = 4706,

		[EnumMemberAttribute()]
		Mailbox = 9606,

		[EnumMemberAttribute()]
		SdkMessageRequestField = 4614,

		[EnumMemberAttribute()]
		ProcessStage = 4724,

		[EnumMemberAttribute()]
		SubscriptionClients = 1072,

		[EnumMemberAttribute()]
		ListValueMapping = 4418,

		[EnumMemberAttribute()]
		EntityMap = 4600,

		[EnumMemberAttribute()]
		SdkMessageProcessingStepImage = 4615,

		[EnumMemberAttribute()]
		UnresolvedAddress = 2012,

		[EnumMemberAttribute()]
		Currency = 9105,

		[EnumMemberAttribute()]
		SalesLiterature = 1038,

		[EnumMemberAttribute()]
		SocialActivity = 4216,

		[EnumMemberAttribute()]
		Entitlement = 9700,

		[EnumMemberAttribute()]
		RibbonRule = 1117,

		[EnumMemberAttribute()]
		CaseCreationRuleItem = 9301,

		[EnumMemberAttribute()]
		IntegrationStatus = 3000,

		[EnumMemberAttribute()]
		Resource = 4002,

		[EnumMemberAttribute()]
		EntitlementTemplate = 9702,

		[EnumMemberAttribute()]
		SystemUserBusinessUnitEntityMap = 42,

		[EnumMemberAttribute()]
		ProcessTrigger = 4712,

		[EnumMemberAttribute()]
		SdkMessageResponseField = 4611,

		[EnumMemberAttribute()]
		DataImport = 4410,

		[EnumMemberAttribute()]
		Post = 8000,

		[EnumMemberAttribute()]
		QueueMemberCount = 2024,

		[EnumMemberAttribute()]
		MailboxStatistics = 9607,

		[EnumMemberAttribute()]
		ColumnMapping = 4417,

		[EnumMemberAttribute()]
		Product = 1024,

		[EnumMemberAttribute()]
		InvalidDependency = 7107,

		[EnumMemberAttribute()]
		RollupField = 9604,

		[EnumMemberAttribute()]
		TimeZoneDefinition = 4810,

		[EnumMemberAttribute()]
		AttributeMap = 4601,

		[EnumMemberAttribute()]
		AuthorizationServer = 1094,

		[EnumMemberAttribute()]
		Discount = 1013,

		[EnumMemberAttribute()]
		Publisher = 7101,

		[EnumMemberAttribute()]
		CustomerRelationship = 4502,

		[EnumMemberAttribute()]
		Note = 5,

		[EnumMemberAttribute()]
		BulkOperationLog = 4405,

		[EnumMemberAttribute()]
		ResourceGroup = 4007,

		[EnumMemberAttribute()]
		DependencyNode = 7106,

		[EnumMemberAttribute()]
		DuplicateRecord = 4415,

		[EnumMemberAttribute()]
		InvoiceProduct = 1091,

		[EnumMemberAttribute()]
		TraceRegarding = 8052,

		[EnumMemberAttribute()]
		SharepointDocument = 9507,

		[EnumMemberAttribute()]
		InterProcessLock = 4011,

		[EnumMemberAttribute()]
		Address = 1071,

		[EnumMemberAttribute()]
		BusinessUnitMap = 6,

		[EnumMemberAttribute()]
		Territory = 2013,

		[EnumMemberAttribute()]
		Article = 127,

		[EnumMemberAttribute()]
		Campaign = 4400,

		[EnumMemberAttribute()]
		ResourceSpecification = 4006,

		[EnumMemberAttribute()]
		DisplayStringMap = 4101,

		[EnumMemberAttribute()]
		SubscriptionManuallyTrackedObject = 37,

		[EnumMemberAttribute()]
		LeadAddress = 1017,

		[EnumMemberAttribute()]
		ArticleTemplate = 1016,

		[EnumMemberAttribute()]
		SalesAttachment = 1070,

		[EnumMemberAttribute()]
		Queue = 2020,

		[EnumMemberAttribute()]
		ChildIncidentCount = 113,

		[EnumMemberAttribute()]
		ContractLine = 1011,

		[EnumMemberAttribute()]
		SdkMessageProcessingStep = 4608,

		[EnumMemberAttribute()]
		FixedMonthlyFiscalCalendar = 2004,

		[EnumMemberAttribute()]
		RelationshipRole = 4500,

		[EnumMemberAttribute()]
		FieldSharing = 44,

		[EnumMemberAttribute()]
		Invoice = 1090,

		[EnumMemberAttribute()]
		CompetitorAddress = 1004,

		[EnumMemberAttribute()]
		OpportunityClose = 4208,

		[EnumMemberAttribute()]
		CaseCreationRule = 9300,

		[EnumMemberAttribute()]
		PriceList = 1022,

		[EnumMemberAttribute()]
		Competitor = 123,

		[EnumMemberAttribute()]
		StatusMap = 1075,

		[EnumMemberAttribute()]
		FieldSecurityProfile = 1200,

		[EnumMemberAttribute()]
		RibbonCommand = 1116,

		[EnumMemberAttribute()]
		Notification = 4110,

		[EnumMemberAttribute()]
		Teamtemplate = 92,

		[EnumMemberAttribute()]
		BulkDeleteOperation = 4424,

		[EnumMemberAttribute()]
		OrganizationUI = 1021,

		[EnumMemberAttribute()]
		ReportRelatedCategory = 9102,

		[EnumMemberAttribute()]
		DocumentLocation = 9508,

		[EnumMemberAttribute()]
		RecurringAppointment = 4251,

		[EnumMemberAttribute()]
		TeamProfiles = 1203,

		[EnumMemberAttribute()]
		Process = 4703,

		[EnumMemberAttribute()]
		Contact = 2,

		[EnumMemberAttribute()]
		SystemForm = 1030,

		[EnumMemberAttribute()]
		PluginTypeStatistic = 4603,

		[EnumMemberAttribute()]
		SystemChart = 1111,

		[EnumMemberAttribute()]
		Comment = 8005,

		[EnumMemberAttribute()]
		QueueItemCount = 2023,

		[EnumMemberAttribute()]
		Privilege = 1023,

		[EnumMemberAttribute()]
		QuarterlyFiscalCalendar = 2002,

		[EnumMemberAttribute()]
		Filter = 10004,

		[EnumMemberAttribute()]
		CompetitorProduct = 1006,

		[EnumMemberAttribute()]
		BusinessProcessFlowInstance = 4725,

		[EnumMemberAttribute()]
		SocialProfile = 99,

        #endregion
    }
}
