namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentCustomerSatisfactionCode'.<br />
    /// The value of the status field that specifies the satisfaction level of the customer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentCustomerSatisfactionCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        VerySatisfied = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Satisfied = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Neutral = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dissatisfied = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        VeryDissatisfied = 1,
    }
}
