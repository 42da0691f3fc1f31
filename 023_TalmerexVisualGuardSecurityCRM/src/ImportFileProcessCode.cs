namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'ImportFileProcessCode'.<br />
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ImportFileProcessCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Process = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ignore = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Internal = 3,
    }
}
