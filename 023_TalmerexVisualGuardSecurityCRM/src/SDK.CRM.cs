namespace Talmerex.VisualGuard.Security.CRM {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// 'SlaObjectTypeCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SLAObjectTypeCode {
        
        /// <summary>
        /// 'UserEntityUISettings'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserEntityUISettings = 2500,
        
        /// <summary>
        /// 'SdkMessageRequest'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageRequest = 4609,
        
        /// <summary>
        /// 'Dependency'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dependency = 7105,
        
        /// <summary>
        /// 'WebWizardAccessPrivilege'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebWizardAccessPrivilege = 4803,
        
        /// <summary>
        /// 'RoleTemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoleTemplate = 1037,
        
        /// <summary>
        /// 'UserApplicationMetadata'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserApplicationMetadata = 7001,
        
        /// <summary>
        /// 'PriceListItem'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PriceListItem = 1026,
        
        /// <summary>
        /// 'CaseResolution'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CaseResolution = 4206,
        
        /// <summary>
        /// 'AnnualFiscalCalendar'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AnnualFiscalCalendar = 2000,
        
        /// <summary>
        /// 'Report'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Report = 9100,
        
        /// <summary>
        /// 'DuplicateRuleCondition'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateRuleCondition = 4416,
        
        /// <summary>
        /// 'TransformationParameterMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransformationParameterMapping = 4427,
        
        /// <summary>
        /// 'EmailHash'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailHash = 4023,
        
        /// <summary>
        /// 'ImportLog'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportLog = 4423,
        
        /// <summary>
        /// 'CampaignActivity'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignActivity = 4402,
        
        /// <summary>
        /// 'Attachment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Attachment = 1002,
        
        /// <summary>
        /// 'WebResource'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebResource = 9333,
        
        /// <summary>
        /// 'Task'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Task = 4212,
        
        /// <summary>
        /// 'PublisherAddress'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PublisherAddress = 7102,
        
        /// <summary>
        /// 'PartnerApplication'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PartnerApplication = 1095,
        
        /// <summary>
        /// 'PostRole'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostRole = 8001,
        
        /// <summary>
        /// 'RollupQuery'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RollupQuery = 9602,
        
        /// <summary>
        /// 'DuplicateDetectionRule'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateDetectionRule = 4414,
        
        /// <summary>
        /// 'TimeZoneLocalizedName'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeZoneLocalizedName = 4812,
        
        /// <summary>
        /// 'ReplicationBacklog'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReplicationBacklog = 1140,
        
        /// <summary>
        /// 'Email'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Email = 4202,
        
        /// <summary>
        /// 'RuleItem'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RuleItem = 8199,
        
        /// <summary>
        /// 'Trackinginformationfordeletedentities'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trackinginformationfordeletedentities = 35,
        
        /// <summary>
        /// 'ArticleComment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArticleComment = 1082,
        
        /// <summary>
        /// 'BusinessUnit'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessUnit = 10,
        
        /// <summary>
        /// 'OpportunityProduct'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpportunityProduct = 1083,
        
        /// <summary>
        /// 'User'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 8,
        
        /// <summary>
        /// 'EntitlementChannel'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntitlementChannel = 9701,
        
        /// <summary>
        /// 'SchedulingGroup'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SchedulingGroup = 4005,
        
        /// <summary>
        /// 'RelationshipRoleMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RelationshipRoleMap = 4501,
        
        /// <summary>
        /// 'OrderClose'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrderClose = 4209,
        
        /// <summary>
        /// 'StringMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StringMap = 1043,
        
        /// <summary>
        /// 'UserSettings'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserSettings = 150,
        
        /// <summary>
        /// 'License'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        License = 2027,
        
        /// <summary>
        /// 'MetadataDifference'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MetadataDifference = 4231,
        
        /// <summary>
        /// 'QuickCampaign'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuickCampaign = 4406,
        
        /// <summary>
        /// 'PhoneCall'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PhoneCall = 4210,
        
        /// <summary>
        /// 'ImportSourceFile'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportSourceFile = 4412,
        
        /// <summary>
        /// 'Owner'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Owner = 7,
        
        /// <summary>
        /// 'InternalAddress'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalAddress = 1003,
        
        /// <summary>
        /// 'Solution'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Solution = 7100,
        
        /// <summary>
        /// 'EmailServerProfile'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailServerProfile = 9605,
        
        /// <summary>
        /// 'View'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        View = 1039,
        
        /// <summary>
        /// 'Lead'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Lead = 4,
        
        /// <summary>
        /// 'SubscriptionSynchronizationInformation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubscriptionSynchronizationInformation = 33,
        
        /// <summary>
        /// 'OrderProduct'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrderProduct = 1089,
        
        /// <summary>
        /// 'SalesProcessInstance'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SalesProcessInstance = 32,
        
        /// <summary>
        /// 'ConnectionRole'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionRole = 3231,
        
        /// <summary>
        /// 'ConnectionRoleObjectTypeCode'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConnectionRoleObjectTypeCode = 3233,
        
        /// <summary>
        /// 'WorkflowWaitSubscription'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WorkflowWaitSubscription = 4702,
        
        /// <summary>
        /// 'ReportLink'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportLink = 9104,
        
        /// <summary>
        /// 'FilterTemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FilterTemplate = 30,
        
        /// <summary>
        /// 'ResourceExpansion'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourceExpansion = 4010,
        
        /// <summary>
        /// 'LookupMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LookupMapping = 4419,
        
        /// <summary>
        /// 'OpportunityRelationship'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpportunityRelationship = 4503,
        
        /// <summary>
        /// 'Announcement'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Announcement = 132,
        
        /// <summary>
        /// 'UnitGroup'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnitGroup = 1056,
        
        /// <summary>
        /// 'Clientupdate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Clientupdate = 36,
        
        /// <summary>
        /// 'ImportData'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportData = 4413,
        
        /// <summary>
        /// 'PostRegarding'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostRegarding = 8002,
        
        /// <summary>
        /// 'CampaignResponse'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignResponse = 4401,
        
        /// <summary>
        /// 'Opportunity'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Opportunity = 3,
        
        /// <summary>
        /// 'BulkDeleteFailure'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BulkDeleteFailure = 4425,
        
        /// <summary>
        /// 'Activity'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Activity = 4200,
        
        /// <summary>
        /// 'Contract'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contract = 1010,
        
        /// <summary>
        /// 'SdkMessageProcessingStepSecureConfiguration'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageProcessingStepSecureConfiguration = 4616,
        
        /// <summary>
        /// 'SdkMessageFilter'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageFilter = 4607,
        
        /// <summary>
        /// 'ISVConfig'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ISVConfig = 4705,
        
        /// <summary>
        /// 'EmailSearch'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailSearch = 4299,
        
        /// <summary>
        /// 'RibbonDifference'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RibbonDifference = 1130,
        
        /// <summary>
        /// 'ImportJob'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportJob = 9107,
        
        /// <summary>
        /// 'QuoteProduct'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuoteProduct = 1085,
        
        /// <summary>
        /// 'RibbonContextGroup'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RibbonContextGroup = 1115,
        
        /// <summary>
        /// 'Like'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Like = 8006,
        
        /// <summary>
        /// 'SdkMessageResponse'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageResponse = 4610,
        
        /// <summary>
        /// 'Organization'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Organization = 1019,
        
        /// <summary>
        /// 'FieldPermission'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FieldPermission = 1201,
        
        /// <summary>
        /// 'ProcessConfiguration'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessConfiguration = 9650,
        
        /// <summary>
        /// 'SharePointData'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SharePointData = 9509,
        
        /// <summary>
        /// 'FacilityEquipment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FacilityEquipment = 4000,
        
        /// <summary>
        /// 'ActivityParty'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActivityParty = 135,
        
        /// <summary>
        /// 'SolutionComponent'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SolutionComponent = 7103,
        
        /// <summary>
        /// 'ProfileAlbum'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProfileAlbum = 10000,
        
        /// <summary>
        /// 'ApplicationFile'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicationFile = 4707,
        
        /// <summary>
        /// 'DisplayString'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisplayString = 4102,
        
        /// <summary>
        /// 'CalendarRule'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CalendarRule = 4004,
        
        /// <summary>
        /// 'ServiceActivity'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceActivity = 4214,
        
        /// <summary>
        /// 'SystemJob'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemJob = 4700,
        
        /// <summary>
        /// 'SdkMessagePair'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessagePair = 4613,
        
        /// <summary>
        /// 'TransformationMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransformationMapping = 4426,
        
        /// <summary>
        /// 'OrganizationStatistic'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganizationStatistic = 4708,
        
        /// <summary>
        /// 'RoutingRuleSet'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RoutingRuleSet = 8181,
        
        /// <summary>
        /// 'ExchangeSyncIdMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExchangeSyncIdMapping = 4120,
        
        /// <summary>
        /// 'MarketingList'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarketingList = 4300,
        
        /// <summary>
        /// 'ProcessDependency'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessDependency = 4704,
        
        /// <summary>
        /// 'ProductAssociation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductAssociation = 1025,
        
        /// <summary>
        /// 'Calendar'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Calendar = 4003,
        
        /// <summary>
        /// 'Team'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Team = 9,
        
        /// <summary>
        /// 'Follow'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Follow = 8003,
        
        /// <summary>
        /// 'Fax'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fax = 4204,
        
        /// <summary>
        /// 'WizardPage'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WizardPage = 4802,
        
        /// <summary>
        /// 'DataMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataMap = 4411,
        
        /// <summary>
        /// 'Goal'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Goal = 9600,
        
        /// <summary>
        /// 'Unit'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unit = 1055,
        
        /// <summary>
        /// 'QueueItem'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QueueItem = 2029,
        
        /// <summary>
        /// 'MailMergeTemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailMergeTemplate = 9106,
        
        /// <summary>
        /// 'Letter'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Letter = 4207,
        
        /// <summary>
        /// 'UserFiscalCalendar'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserFiscalCalendar = 1086,
        
        /// <summary>
        /// 'MarketingListMember'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarketingListMember = 4301,
        
        /// <summary>
        /// 'EmailTemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailTemplate = 2010,
        
        /// <summary>
        /// 'PostRuleConfiguration'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostRuleConfiguration = 10002,
        
        /// <summary>
        /// 'Appointment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Appointment = 4201,
        
        /// <summary>
        /// 'ProcessSession'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessSession = 4710,
        
        /// <summary>
        /// 'Account'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Account = 1,
        
        /// <summary>
        /// 'Subject'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subject = 129,
        
        /// <summary>
        /// 'RibbonTabToCommandMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RibbonTabToCommandMapping = 1113,
        
        /// <summary>
        /// 'Order'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Order = 1088,
        
        /// <summary>
        /// 'SavedView'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SavedView = 4230,
        
        /// <summary>
        /// 'Case'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Case = 112,
        
        /// <summary>
        /// 'EntitlementTemplateChannel'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntitlementTemplateChannel = 9703,
        
        /// <summary>
        /// 'PluginAssembly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PluginAssembly = 4605,
        
        /// <summary>
        /// 'Service'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Service = 4001,
        
        /// <summary>
        /// 'SiteMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SiteMap = 4709,
        
        /// <summary>
        /// 'SecurityRole'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SecurityRole = 1036,
        
        /// <summary>
        /// 'ContractTemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContractTemplate = 2011,
        
        /// <summary>
        /// 'ProductSubstitute'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductSubstitute = 1028,
        
        /// <summary>
        /// 'Commitment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Commitment = 4215,
        
        /// <summary>
        /// 'PluginType'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PluginType = 4602,
        
        /// <summary>
        /// 'ImageDescriptor'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImageDescriptor = 1007,
        
        /// <summary>
        /// 'SharePointSite'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SharePointSite = 9502,
        
        /// <summary>
        /// 'ReportVisibility'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportVisibility = 9103,
        
        /// <summary>
        /// 'UserEntityInstanceData'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserEntityInstanceData = 2501,
        
        /// <summary>
        /// 'Connection'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Connection = 3234,
        
        /// <summary>
        /// 'ServiceEndpoint'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServiceEndpoint = 4618,
        
        /// <summary>
        /// 'Auditing'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Auditing = 4567,
        
        /// <summary>
        /// 'ApplicationRibbons'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ApplicationRibbons = 1120,
        
        /// <summary>
        /// 'SocialInsightsConfiguration'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SocialInsightsConfiguration = 1300,
        
        /// <summary>
        /// 'PostConfiguration'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostConfiguration = 10001,
        
        /// <summary>
        /// 'MultiEntitySearch'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiEntitySearch = 9910,
        
        /// <summary>
        /// 'WebWizard'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WebWizard = 4800,
        
        /// <summary>
        /// 'WallView'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WallView = 10003,
        
        /// <summary>
        /// 'ImportEntityMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportEntityMapping = 4428,
        
        /// <summary>
        /// 'Site'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Site = 4009,
        
        /// <summary>
        /// 'Quote'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Quote = 1084,
        
        /// <summary>
        /// 'DependencyFeature'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DependencyFeature = 7108,
        
        /// <summary>
        /// 'SystemUserPrincipal'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemUserPrincipal = 14,
        
        /// <summary>
        /// 'UserDashboard'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserDashboard = 1031,
        
        /// <summary>
        /// 'PrivilegeObjectTypeCode'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrivilegeObjectTypeCode = 31,
        
        /// <summary>
        /// 'DiscountList'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DiscountList = 1080,
        
        /// <summary>
        /// 'UserChart'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UserChart = 1112,
        
        /// <summary>
        /// 'SLA'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SLA = 9750,
        
        /// <summary>
        /// 'IndexedArticle'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IndexedArticle = 126,
        
        /// <summary>
        /// 'EmailAttachment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAttachment = 1001,
        
        /// <summary>
        /// 'RecurrenceRule'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecurrenceRule = 4250,
        
        /// <summary>
        /// 'CampaignItem'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignItem = 4403,
        
        /// <summary>
        /// 'TraceAssociation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TraceAssociation = 8051,
        
        /// <summary>
        /// 'SystemApplicationMetadata'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemApplicationMetadata = 7000,
        
        /// <summary>
        /// 'ReportRelatedEntity'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportRelatedEntity = 9101,
        
        /// <summary>
        /// 'Subscription'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Subscription = 29,
        
        /// <summary>
        /// 'GoalMetric'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        GoalMetric = 9603,
        
        /// <summary>
        /// 'QuoteClose'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuoteClose = 4211,
        
        /// <summary>
        /// 'SemiannualFiscalCalendar'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SemiannualFiscalCalendar = 2001,
        
        /// <summary>
        /// 'Trace'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trace = 8050,
        
        /// <summary>
        /// 'SLAItem'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SLAItem = 9751,
        
        /// <summary>
        /// 'TimeZoneRule'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeZoneRule = 4811,
        
        /// <summary>
        /// 'CampaignActivityItem'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CampaignActivityItem = 4404,
        
        /// <summary>
        /// 'OwnerMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OwnerMapping = 4420,
        
        /// <summary>
        /// 'SdkMessage'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessage = 4606,
        
        /// <summary>
        /// 'MonthlyFiscalCalendar'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MonthlyFiscalCalendar = 2003,
        
        /// <summary>
        /// 'ProcessLog'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessLog = 4706,
        
        /// <summary>
        /// 'Mailbox'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mailbox = 9606,
        
        /// <summary>
        /// 'SdkMessageRequestField'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageRequestField = 4614,
        
        /// <summary>
        /// 'ProcessStage'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessStage = 4724,
        
        /// <summary>
        /// 'SubscriptionClients'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubscriptionClients = 1072,
        
        /// <summary>
        /// 'ListValueMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListValueMapping = 4418,
        
        /// <summary>
        /// 'EntityMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntityMap = 4600,
        
        /// <summary>
        /// 'SdkMessageProcessingStepImage'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageProcessingStepImage = 4615,
        
        /// <summary>
        /// 'UnresolvedAddress'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnresolvedAddress = 2012,
        
        /// <summary>
        /// 'Currency'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Currency = 9105,
        
        /// <summary>
        /// 'SalesLiterature'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SalesLiterature = 1038,
        
        /// <summary>
        /// 'SocialActivity'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SocialActivity = 4216,
        
        /// <summary>
        /// 'Entitlement'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Entitlement = 9700,
        
        /// <summary>
        /// 'RibbonRule'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RibbonRule = 1117,
        
        /// <summary>
        /// 'CaseCreationRuleItem'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CaseCreationRuleItem = 9301,
        
        /// <summary>
        /// 'IntegrationStatus'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        IntegrationStatus = 3000,
        
        /// <summary>
        /// 'Resource'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Resource = 4002,
        
        /// <summary>
        /// 'EntitlementTemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EntitlementTemplate = 9702,
        
        /// <summary>
        /// 'SystemUserBusinessUnitEntityMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemUserBusinessUnitEntityMap = 42,
        
        /// <summary>
        /// 'ProcessTrigger'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProcessTrigger = 4712,
        
        /// <summary>
        /// 'SdkMessageResponseField'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageResponseField = 4611,
        
        /// <summary>
        /// 'DataImport'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DataImport = 4410,
        
        /// <summary>
        /// 'Post'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Post = 8000,
        
        /// <summary>
        /// 'QueueMemberCount'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QueueMemberCount = 2024,
        
        /// <summary>
        /// 'MailboxStatistics'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MailboxStatistics = 9607,
        
        /// <summary>
        /// 'ColumnMapping'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ColumnMapping = 4417,
        
        /// <summary>
        /// 'Product'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Product = 1024,
        
        /// <summary>
        /// 'InvalidDependency'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvalidDependency = 7107,
        
        /// <summary>
        /// 'RollupField'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RollupField = 9604,
        
        /// <summary>
        /// 'TimeZoneDefinition'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TimeZoneDefinition = 4810,
        
        /// <summary>
        /// 'AttributeMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AttributeMap = 4601,
        
        /// <summary>
        /// 'AuthorizationServer'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AuthorizationServer = 1094,
        
        /// <summary>
        /// 'Discount'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Discount = 1013,
        
        /// <summary>
        /// 'Publisher'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Publisher = 7101,
        
        /// <summary>
        /// 'CustomerRelationship'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CustomerRelationship = 4502,
        
        /// <summary>
        /// 'Note'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Note = 5,
        
        /// <summary>
        /// 'BulkOperationLog'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BulkOperationLog = 4405,
        
        /// <summary>
        /// 'ResourceGroup'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourceGroup = 4007,
        
        /// <summary>
        /// 'DependencyNode'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DependencyNode = 7106,
        
        /// <summary>
        /// 'DuplicateRecord'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateRecord = 4415,
        
        /// <summary>
        /// 'InvoiceProduct'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InvoiceProduct = 1091,
        
        /// <summary>
        /// 'TraceRegarding'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TraceRegarding = 8052,
        
        /// <summary>
        /// 'SharepointDocument'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SharepointDocument = 9507,
        
        /// <summary>
        /// 'InterProcessLock'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InterProcessLock = 4011,
        
        /// <summary>
        /// 'Address'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Address = 1071,
        
        /// <summary>
        /// 'BusinessUnitMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessUnitMap = 6,
        
        /// <summary>
        /// 'Territory'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Territory = 2013,
        
        /// <summary>
        /// 'Article'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Article = 127,
        
        /// <summary>
        /// 'Campaign'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Campaign = 4400,
        
        /// <summary>
        /// 'ResourceSpecification'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResourceSpecification = 4006,
        
        /// <summary>
        /// 'DisplayStringMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DisplayStringMap = 4101,
        
        /// <summary>
        /// 'SubscriptionManuallyTrackedObject'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubscriptionManuallyTrackedObject = 37,
        
        /// <summary>
        /// 'LeadAddress'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LeadAddress = 1017,
        
        /// <summary>
        /// 'ArticleTemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ArticleTemplate = 1016,
        
        /// <summary>
        /// 'SalesAttachment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SalesAttachment = 1070,
        
        /// <summary>
        /// 'Queue'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Queue = 2020,
        
        /// <summary>
        /// 'ChildIncidentCount'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ChildIncidentCount = 113,
        
        /// <summary>
        /// 'ContractLine'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ContractLine = 1011,
        
        /// <summary>
        /// 'SdkMessageProcessingStep'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SdkMessageProcessingStep = 4608,
        
        /// <summary>
        /// 'FixedMonthlyFiscalCalendar'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FixedMonthlyFiscalCalendar = 2004,
        
        /// <summary>
        /// 'RelationshipRole'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RelationshipRole = 4500,
        
        /// <summary>
        /// 'FieldSharing'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FieldSharing = 44,
        
        /// <summary>
        /// 'Invoice'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invoice = 1090,
        
        /// <summary>
        /// 'CompetitorAddress'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompetitorAddress = 1004,
        
        /// <summary>
        /// 'OpportunityClose'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OpportunityClose = 4208,
        
        /// <summary>
        /// 'CaseCreationRule'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CaseCreationRule = 9300,
        
        /// <summary>
        /// 'PriceList'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PriceList = 1022,
        
        /// <summary>
        /// 'Competitor'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Competitor = 123,
        
        /// <summary>
        /// 'StatusMap'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StatusMap = 1075,
        
        /// <summary>
        /// 'FieldSecurityProfile'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FieldSecurityProfile = 1200,
        
        /// <summary>
        /// 'RibbonCommand'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RibbonCommand = 1116,
        
        /// <summary>
        /// 'Notification'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Notification = 4110,
        
        /// <summary>
        /// 'Teamtemplate'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Teamtemplate = 92,
        
        /// <summary>
        /// 'BulkDeleteOperation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BulkDeleteOperation = 4424,
        
        /// <summary>
        /// 'OrganizationUI'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OrganizationUI = 1021,
        
        /// <summary>
        /// 'ReportRelatedCategory'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ReportRelatedCategory = 9102,
        
        /// <summary>
        /// 'DocumentLocation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DocumentLocation = 9508,
        
        /// <summary>
        /// 'RecurringAppointment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecurringAppointment = 4251,
        
        /// <summary>
        /// 'TeamProfiles'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TeamProfiles = 1203,
        
        /// <summary>
        /// 'Process'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Process = 4703,
        
        /// <summary>
        /// 'Contact'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Contact = 2,
        
        /// <summary>
        /// 'SystemForm'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemForm = 1030,
        
        /// <summary>
        /// 'PluginTypeStatistic'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PluginTypeStatistic = 4603,
        
        /// <summary>
        /// 'SystemChart'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemChart = 1111,
        
        /// <summary>
        /// 'Comment'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Comment = 8005,
        
        /// <summary>
        /// 'QueueItemCount'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QueueItemCount = 2023,
        
        /// <summary>
        /// 'Privilege'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Privilege = 1023,
        
        /// <summary>
        /// 'QuarterlyFiscalCalendar'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        QuarterlyFiscalCalendar = 2002,
        
        /// <summary>
        /// 'Filter'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Filter = 10004,
        
        /// <summary>
        /// 'CompetitorProduct'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompetitorProduct = 1006,
        
        /// <summary>
        /// 'BusinessProcessFlowInstance'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BusinessProcessFlowInstance = 4725,
        
        /// <summary>
        /// 'SocialProfile'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SocialProfile = 99,
    }
    
    /// <summary>
    /// 'SalesLiteratureItemFileTypeCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesLiteratureItemFileTypeCode {
        
        /// <summary>
        /// 'DefaultValue'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
    
    /// <summary>
    /// 'SalesLiteratureLiteratureTypeCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesLiteratureLiteratureTypeCode {
        
        /// <summary>
        /// 'Presentation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Presentation = 0,
        
        /// <summary>
        /// 'ProductSheet'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ProductSheet = 1,
        
        /// <summary>
        /// 'PoliciesAndProcedures'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PoliciesAndProcedures = 2,
        
        /// <summary>
        /// 'SalesLiterature'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SalesLiterature = 3,
        
        /// <summary>
        /// 'Spreadsheets'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Spreadsheets = 4,
        
        /// <summary>
        /// 'News'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        News = 5,
        
        /// <summary>
        /// 'Bulletins'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bulletins = 6,
        
        /// <summary>
        /// 'PriceSheets'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PriceSheets = 7,
        
        /// <summary>
        /// 'Manuals'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Manuals = 8,
        
        /// <summary>
        /// 'CompanyBackground'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CompanyBackground = 9,
        
        /// <summary>
        /// 'MarketingCollateral'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MarketingCollateral = 100001,
    }
    
    /// <summary>
    /// 'SalesOrderDetailSalesOrderStateCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesOrderDetailSalesOrderStateCode {
        
        /// <summary>
        /// 'Active'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 0,
        
        /// <summary>
        /// 'Submitted'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Submitted = 1,
        
        /// <summary>
        /// 'Canceled'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 2,
        
        /// <summary>
        /// 'Fulfilled'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fulfilled = 3,
        
        /// <summary>
        /// 'Invoiced'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Invoiced = 4,
    }
    
    /// <summary>
    /// 'SalesOrderDetailShipTo_FreightTermsCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesOrderDetailShipTo_FreightTermsCode {
        
        /// <summary>
        /// 'FOB'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FOB = 1,
        
        /// <summary>
        /// 'NoCharge'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCharge = 2,
    }
    
    /// <summary>
    /// 'SalesOrderFreightTermsCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesOrderFreightTermsCode {
        
        /// <summary>
        /// 'FOB'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FOB = 1,
        
        /// <summary>
        /// 'NoCharge'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCharge = 2,
    }
    
    /// <summary>
    /// 'SalesOrderPaymentTermsCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesOrderPaymentTermsCode {
        
        /// <summary>
        /// 'Net30'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Net30 = 1,
        
        /// <summary>
        /// '210_Net30'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _210Net30 = 2,
        
        /// <summary>
        /// 'Net45'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Net45 = 3,
        
        /// <summary>
        /// 'Net60'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Net60 = 4,
    }
    
    /// <summary>
    /// 'SalesOrderPriorityCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesOrderPriorityCode {
        
        /// <summary>
        /// 'DefaultValue'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
    
    /// <summary>
    /// 'SalesOrderShipTo_FreightTermsCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesOrderShipTo_FreightTermsCode {
        
        /// <summary>
        /// 'DefaultValue'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
    
    /// <summary>
    /// 'SalesOrderShippingMethodCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SalesOrderShippingMethodCode {
        
        /// <summary>
        /// 'Airborne'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Airborne = 1,
        
        /// <summary>
        /// 'DHL'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DHL = 2,
        
        /// <summary>
        /// 'FedEx'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FedEx = 3,
        
        /// <summary>
        /// 'UPS'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UPS = 4,
        
        /// <summary>
        /// 'PostalMail'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostalMail = 5,
        
        /// <summary>
        /// 'FullLoad'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FullLoad = 6,
        
        /// <summary>
        /// 'WillCall'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WillCall = 7,
    }
    
    /// <summary>
    /// 'SdkMessageProcessingStepImageImageType'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SdkMessageProcessingStepImageImageType {
        
        /// <summary>
        /// 'PreImage'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PreImage = 0,
        
        /// <summary>
        /// 'PostImage'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PostImage = 1,
        
        /// <summary>
        /// 'Both'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Both = 2,
    }
    
    /// <summary>
    /// 'SdkMessageProcessingStepInvocationSource'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SdkMessageProcessingStepInvocationSource {
        
        /// <summary>
        /// 'Internal'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = -1,
        
        /// <summary>
        /// 'Parent'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Parent = 0,
        
        /// <summary>
        /// 'Child'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Child = 1,
    }
    
    /// <summary>
    /// 'SdkMessageProcessingStepMode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SdkMessageProcessingStepMode {
        
        /// <summary>
        /// 'Synchronous'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Synchronous = 0,
        
        /// <summary>
        /// 'Asynchronous'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Asynchronous = 1,
    }
    
    /// <summary>
    /// 'SdkMessageProcessingStepStage'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SdkMessageProcessingStepStage {
        
        /// <summary>
        /// 'InitialPreoperation_Forinternaluseonly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InitialPreoperation_Forinternaluseonly = 5,
        
        /// <summary>
        /// 'Prevalidation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Prevalidation = 10,
        
        /// <summary>
        /// 'InternalPreoperationBeforeExternalPlugins_Forinternaluseonly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalPreoperationBeforeExternalPlugins_Forinternaluseonly = 15,
        
        /// <summary>
        /// 'Preoperation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Preoperation = 20,
        
        /// <summary>
        /// 'InternalPreoperationAfterExternalPlugins_Forinternaluseonly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalPreoperationAfterExternalPlugins_Forinternaluseonly = 25,
        
        /// <summary>
        /// 'MainOperation_Forinternaluseonly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MainOperation_Forinternaluseonly = 30,
        
        /// <summary>
        /// 'InternalPostoperationBeforeExternalPlugins_Forinternaluseonly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalPostoperationBeforeExternalPlugins_Forinternaluseonly = 35,
        
        /// <summary>
        /// 'Postoperation'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Postoperation = 40,
        
        /// <summary>
        /// 'InternalPostoperationAfterExternalPlugins_Forinternaluseonly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        InternalPostoperationAfterExternalPlugins_Forinternaluseonly = 45,
        
        /// <summary>
        /// 'Postoperation_Deprecated'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Postoperation_Deprecated = 50,
        
        /// <summary>
        /// 'FinalPostoperation_Forinternaluseonly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FinalPostoperation_Forinternaluseonly = 55,
    }
    
    /// <summary>
    /// 'SdkMessageProcessingStepSupportedDeployment'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum SdkMessageProcessingStepSupportedDeployment {
        
        /// <summary>
        /// 'ServerOnly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ServerOnly = 0,
        
        /// <summary>
        /// 'MicrosoftDynamicsCRMClientforOutlookOnly'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MicrosoftDynamicsCRMClientforOutlookOnly = 1,
        
        /// <summary>
        /// 'Both'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Both = 2,
    }
    
    /// <summary>
    /// 'ServiceAppointmentPriorityCode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ServiceAppointmentPriorityCode {
        
        /// <summary>
        /// 'Low'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 0,
        
        /// <summary>
        /// 'Normal'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        /// <summary>
        /// 'High'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 2,
    }
    
    /// <summary>
    /// 'ServiceEndpointConnectionMode'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ServiceEndpointConnectionMode {
        
        /// <summary>
        /// 'Normal'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 1,
        
        /// <summary>
        /// 'Federated'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Federated = 2,
    }
    
    /// <summary>
    /// 'ServiceEndpointContract'.<br />
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ServiceEndpointContract {
        
        /// <summary>
        /// 'OneWay'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OneWay = 1,
        
        /// <summary>
        /// 'Queue'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Queue = 2,
        
        /// <summary>
        /// 'Rest'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Rest = 3,
        
        /// <summary>
        /// 'TwoWay'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TwoWay = 4,
        
        /// <summary>
        /// 'Topic'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Topic = 5,
        
        /// <summary>
        /// 'Queue_Persistent'.<br />
        /// </summary>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Queue_Persistent = 6,
    }
}
