namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    /// <summary>
    /// Groupby item for event log count chart
    /// </summary>
    internal class EventLogsGroupbyItem
    {
        /// <summary>
        /// Group type
        /// </summary>
        public EventLogsGroupByType Type { get; private set; }

        /// <summary>
        /// Display name of this item
        /// </summary>
        public string ItemName { get; private set; }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="type">Group type</param>
        /// <param name="itemName">Name of this item</param>
        internal EventLogsGroupbyItem(EventLogsGroupByType type, string itemName)
        {
            // Both values are fixed at construction; the setters are private, so an item never
            // changes its group type or display name.
            Type = type;
            ItemName = itemName;
        }
    }
}
