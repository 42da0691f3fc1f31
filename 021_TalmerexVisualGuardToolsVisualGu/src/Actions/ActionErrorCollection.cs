/*
 * Typed list of ActionError items built on CollectionBase, with cast indexing and a HasError check
 * that is true once at least one error has been added.
 */
using System.Collections;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions
{
    internal class ActionErrorCollection : CollectionBase
    {
        public ActionErrorCollection()
            : base()
        {
        }

        public int Add(ActionError value)
        {
            return List.Add(value);
        }

        public ActionError this[int index]
        {
            get { return (ActionError)List[index]; }
            set { List[index] = value; }
        }

        public bool HasError()
        {
            return (this.Count > 0);
        }
    }
}
