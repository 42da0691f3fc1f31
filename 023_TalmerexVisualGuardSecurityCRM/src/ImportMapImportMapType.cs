namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'ImportMapImportMapType'.<br />
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ImportMapImportMapType
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OutofBox = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        InProcess = 3,
    }
}
