namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Users
{
    using System;

    using Talmerex.VisualGuard.Security;
    using Talmerex.VisualGuard.Security.Membership;

    /// <summary>
    /// Group item for combobox.
    /// Need to create this supplementary class to support the combobox's Displaymenber and Valuemenber fields.
    /// </summary>
    internal class VGGroupComboboxItem
    {
        #region Properties

        /// <summary>
        /// Gets Group
        /// </summary>
        public VGGroup Group { get; set; }

        /// <summary>
        /// Gets Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets Id
        /// </summary>
        public string Id { get; set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the VGGroupComboboxItem class
        /// </summary>
        /// <param name="name">Name</param>
        /// <param name="group">Group</param>
        public VGGroupComboboxItem(string name, VGGroup group)
        {
            // A null group gets the string form of Guid.Empty as its Id, so Id is never null and
            // the combobox ValueMember binding always has a value to read. The Group property
            // itself stays null in that case, so callers must check Group, not Id, before using
            // it.
            if (group != null)
            {
                this.Id = group.Id.ToString();
            }
            else
            {
                Guid groupId = Guid.Empty;
                this.Id = groupId.ToString();
            }

            this.Name = name;
            this.Group = group;
        }

        #endregion Constructor
    }
}
