namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentSeverityCode'.<br />
    /// The value of the status field that specifies the severity of the problem being experienced by the customer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentSeverityCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
}
