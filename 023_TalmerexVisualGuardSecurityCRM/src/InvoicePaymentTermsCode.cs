namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'InvoicePaymentTermsCode'.<br />
    /// Payment terms, such as net 30 or 2/10, net 30.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum InvoicePaymentTermsCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Net30 = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        _210Net30 = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Net45 = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Net60 = 4,
    }
}
