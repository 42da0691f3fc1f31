namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentFirstResponseSLAStatus'.<br />
    /// The value of the status field that specifies whether the first response for the case was sent within the allowable time, as defined by the contract.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentFirstResponseSLAStatus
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
