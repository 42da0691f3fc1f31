namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'InvoiceDetailShipTo_FreightTermsCode'.<br />
    /// Freight charges for the invoice.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum InvoiceDetailShipTo_FreightTermsCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FOB = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NoCharge = 2,
    }
}
