namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'ImportMapEntitiesPerFile'.<br />
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ImportMapEntitiesPerFile
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleEntityPerFile = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultipleEntitiesPerFile = 2,
    }
}
