namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentPriorityCode'.<br />
    /// The value of the status field that specifies the priority level for the case.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentPriorityCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        High = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low = 3,
    }
}
