namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'ImportLogLogPhaseCode'.<br />
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ImportLogLogPhaseCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Parse = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Transform = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportCreate = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportUpdate = 3,
    }
}
