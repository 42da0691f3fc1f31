/*
 * Holds one action node together with an error text, both set once and exposed through read-only
 * properties.
 */
namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions
{
    internal class ActionError
    {
        ActionNode action;
        string text;

        internal ActionError(ActionNode action, string text)
        {
            this.action = action;
            this.text = text;
        }

        public ActionNode Action { get { return this.action; } }

        public string Text { get { return this.text; } }
    }
}
