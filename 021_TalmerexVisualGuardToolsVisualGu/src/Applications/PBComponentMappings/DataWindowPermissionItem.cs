namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.PBComponentMappings
{
    /// <summary>
    /// Represents a data window permission item.
    /// </summary>
    class DataWindowPermissionItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataWindowPermissionItem"/> class.
        /// </summary>
        public DataWindowPermissionItem()
        {
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DataWindowPermissionItem"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        public DataWindowPermissionItem(string name)
        {
            // Only Name is set here; Id stays null until assigned separately.
            this.Name = name;
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        public string Id { get; set; }

    }
}
