/*
 * Holds a parsed control's declared ancestor type and the object it sits within.
 */
namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model
{
    public class PBControlTag
    {
        public string ControlType { get; set; }    // "commandbutton", "datawindow", etc.
        public string WithinObject { get; set; }   // "w_financial_statement_7_pn"
    }
}
