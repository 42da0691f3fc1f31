namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor
{
    /// <summary>
    /// An entry of the action list: an action name, or a header that titles a group of actions and
    /// cannot be chosen.
    /// </summary>
    internal class ComboBoxItem
    {
        public string Name { get; set; }

        public bool IsHeader { get; set; }

        /// <summary>
        /// The list shows and matches its text by the name.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }
    }
}
