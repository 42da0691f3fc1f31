namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentCaseTypeCode'.<br />
    /// The value of the status field that specifies whether the case is a customer question, information request, or case about a problem.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentCaseTypeCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Question = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Problem = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Request = 3,
    }
}
