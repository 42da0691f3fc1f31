namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'InvoicePriorityCode'.<br />
    /// Priority of the invoice payment.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum InvoicePriorityCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
}
