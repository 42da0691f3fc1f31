namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentResolveBySLAStatus'.<br />
    /// The value of the status field that specifies whether the case was resolved within the allowable time, as defined by the contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentResolveBySLAStatus
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProgress = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NearingNoncompliance = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Succeeded = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Noncompliant = 4,
    }
}
