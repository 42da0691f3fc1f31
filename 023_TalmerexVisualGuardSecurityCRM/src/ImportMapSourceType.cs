namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'ImportMapSourceType'.<br />
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ImportMapSourceType
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MapForSalesForcecomFullDataExport = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MapForSalesForcecomReportExport = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MapForSalesForcecomContactandAccountReportExport = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MicrosoftOfficeOutlook2010withBusinessContactManager = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        GenericMapforContactandAccount = 5,
    }
}
