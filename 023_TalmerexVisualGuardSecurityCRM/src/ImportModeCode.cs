namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'ImportModeCode'.<br />
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ImportModeCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Create = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Update = 1,
    }
}
