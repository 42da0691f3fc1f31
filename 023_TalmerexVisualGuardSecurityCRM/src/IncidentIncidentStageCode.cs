namespace Talmerex.VisualGuard.Security.CRM
{

    /// <summary>
    /// 'IncidentIncidentStageCode'.<br />
    /// The value of the status field that specifies at which stage the case is in regarding resolution.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
    public enum IncidentIncidentStageCode
    {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        DefaultValue = 1,
    }
}
