namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentContractServiceLevelCode'.<br />
    /// The value of the status field that specifies the service level available with this contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentContractServiceLevelCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Gold = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Silver = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bronze = 3,
    }
}
