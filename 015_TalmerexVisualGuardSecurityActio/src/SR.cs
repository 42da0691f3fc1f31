using System.Globalization;
using System.Resources;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Texts of the action designer, read from its SR resources in the UI culture.
	/// </summary>
	internal static class SR
	{
		private static readonly ResourceManager resourceManager = new ResourceManager("Talmerex.VisualGuard.Security.Action.Design.SR", typeof(SR).Assembly);

		private static string GetString(string name)
		{
			return resourceManager.GetString(name, CultureInfo.CurrentUICulture);
		}

		private static string Format(string name, params object[] args)
		{
			return string.Format(CultureInfo.CurrentCulture, GetString(name), args);
		}

		internal static string ActionControlTypeNotImplemented(object arg0) { return Format("ActionControlTypeNotImplemented", arg0); }
		internal static string AncestorHasBeenChanged(object arg0) { return Format("AncestorHasBeenChanged", arg0); }
		internal static string ArgumentRequiredError { get { return GetString("ArgumentRequiredError"); } }
		internal static string CantConvertArgumentTypeError(object arg0, object arg1, object arg2) { return Format("CantConvertArgumentTypeError", arg0, arg1, arg2); }
		internal static string CantConvertDefaultValueError(object arg0, object arg1, object arg2) { return Format("CantConvertDefaultValueError", arg0, arg1, arg2); }
		internal static string CantConvertEvaluatedExpressionError(object arg0, object arg1) { return Format("CantConvertEvaluatedExpressionError", arg0, arg1); }
		internal static string CantConvertExpressionError(object arg0) { return Format("CantConvertExpressionError", arg0); }
		internal static string ClearAllPropertiesCommandDescription { get { return GetString("ClearAllPropertiesCommandDescription"); } }
		internal static string ClearAllPropertiesCommandText { get { return GetString("ClearAllPropertiesCommandText"); } }
		internal static string ClearAllPropertiesForSelectedComponentCommandDescription { get { return GetString("ClearAllPropertiesForSelectedComponentCommandDescription"); } }
		internal static string ClearAllPropertiesForSelectedComponentCommandText { get { return GetString("ClearAllPropertiesForSelectedComponentCommandText"); } }
		internal static string ClearCurrentPropertyCommandDescription { get { return GetString("ClearCurrentPropertyCommandDescription"); } }
		internal static string ClearCurrentPropertyCommandText { get { return GetString("ClearCurrentPropertyCommandText"); } }
		internal static string CompilationErrorCaption { get { return GetString("CompilationErrorCaption"); } }
		internal static string CreateNewActionCaption { get { return GetString("CreateNewActionCaption"); } }
		internal static string DefaultEventText { get { return GetString("DefaultEventText"); } }
		internal static string DocumentationPathString { get { return GetString("DocumentationPathString"); } }
		internal static string EditParameterizedValueCommandDescription { get { return GetString("EditParameterizedValueCommandDescription"); } }
		internal static string EditParameterizedValueCommandText { get { return GetString("EditParameterizedValueCommandText"); } }
		internal static string EmptyExpressionLabel { get { return GetString("EmptyExpressionLabel"); } }
		internal static string ErrorOnScriptExpression { get { return GetString("ErrorOnScriptExpression"); } }
		internal static string EventArgsNodeName(object arg0) { return Format("EventArgsNodeName", arg0); }
		internal static string EventIsRequired { get { return GetString("EventIsRequired"); } }
		internal static string ExpressionRequired { get { return GetString("ExpressionRequired"); } }
		internal static string FormatExpressionRequired { get { return GetString("FormatExpressionRequired"); } }
		internal static string FormatExpressionText { get { return GetString("FormatExpressionText"); } }
		internal static string IncorrectActionControlType(object arg0) { return Format("IncorrectActionControlType", arg0); }
		internal static string InsertYourCodeHere { get { return GetString("InsertYourCodeHere"); } }
		internal static string InvalidExpressionError { get { return GetString("InvalidExpressionError"); } }
		internal static string InvalidFieldCaption { get { return GetString("InvalidFieldCaption"); } }
		internal static string InvalidFieldError(object arg0) { return Format("InvalidFieldError", arg0); }
		internal static string InvalidTargetType(object arg0, object arg1) { return Format("InvalidTargetType", arg0, arg1); }
		internal static string NameSpaceHasBeenChanged(object arg0) { return Format("NameSpaceHasBeenChanged", arg0); }
		internal static string NoModifiedProperty { get { return GetString("NoModifiedProperty"); } }
		internal static string ReturnTypeIncompatibleWithPropertyType(object arg0, object arg1) { return Format("ReturnTypeIncompatibleWithPropertyType", arg0, arg1); }
		internal static string RootExpressionNodeText { get { return GetString("RootExpressionNodeText"); } }
		internal static string ScriptExpressionText { get { return GetString("ScriptExpressionText"); } }
		internal static string SelectedEventText(object arg0) { return Format("SelectedEventText", arg0); }
		internal static string TypeNameHasBeenChanged(object arg0) { return Format("TypeNameHasBeenChanged", arg0); }
		internal static string UnableToEvaluateConditionAtDesginTime { get { return GetString("UnableToEvaluateConditionAtDesginTime"); } }
		internal static string UnableToEvaluateExpressionWithoutErrorAtDesginTime { get { return GetString("UnableToEvaluateExpressionWithoutErrorAtDesginTime"); } }
		internal static string UnableToEvaluateExpressionWithoutWarningAtDesginTime { get { return GetString("UnableToEvaluateExpressionWithoutWarningAtDesginTime"); } }
		internal static string UserGuideFileName { get { return GetString("UserGuideFileName"); } }
		internal static string ValueExpressionText { get { return GetString("ValueExpressionText"); } }
	}
}
