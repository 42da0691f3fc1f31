namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'ImportFileProcessingStatus'.<br />
    /// 
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum ImportFileProcessingStatus
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NotStarted = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Parsing = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ParsingComplete = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ComplexTransformation = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LookupTransformation = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PicklistTransformation = 6,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OwnerTransformation = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        TransformationComplete = 8,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportPass1 = 9,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportPass2 = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ImportComplete = 11,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        PrimaryKeyTransformation = 12,
    }
}
