namespace Talmerex.VisualGuard.Security.Provider.CRM
{
	using System.Runtime.Serialization;

	[DataContractAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("CrmSvcUtil", "6.1.0001.0117")]
	public enum DuplicateRuleConditionOperatorCode
	{
        #region Generated Code
        
        [EnumMemberAttribute()]
		ExactMatch = 0,

		[EnumMemberAttribute()]
		SameFirstCharacters = 1,

		[EnumMemberAttribute()]
		SameLastCharacters = 2,

		[EnumMemberAttribute()]
		SameDate = 3,

		[EnumMemberAttribute()]
		SameDateandTime = 4,

		[EnumMemberAttribute()]
		ExactMatch_PickListLabel = 5,

		[EnumMemberAttribute()]
		ExactMatch_PickListValue = 6,

        #endregion
    }
}
