namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'InvoiceDetailInvoiceStateCode'.<br />
    /// Reason for the status of the invoice
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum InvoiceDetailInvoiceStateCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Closed_deprecated = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Paid = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Canceled = 3,
    }
}
