/*
 * Wraps one VGGroup as a row object for a grid. Read-only properties expose the group's Id as
 * text, its friendly name and its description. Fixed images serve the row's icon and action
 * columns. Each getter reads the wrapped group when it is called, so the values follow that
 * object's current state.
 */
using System.Drawing;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Group
{
    internal class GroupGridItem
    {
        #region Fields (1)

        /// <summary>
        /// The VGGroup that can be managed by the VGGroupGridItem
        /// </summary>
        public VGGroup _group;
        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the GroupGridItem class.
        /// </summary>
        public GroupGridItem(VGGroup group)
        {
            // Stored without a null check; with a null group the Id, Name and Description getters
            // throw NullReferenceException.
            this._group = group;
        }
        #endregion Constructors

        #region Public Properties (4)

        /// <summary>
        /// Gets the VisualGuard.NET group icon.
        /// </summary>
        public Image ImgGroup
        {
            get
            {
                return VGConsoleImageHelper.ImgGroup;
            }
        }

        public string Id
        {
            get
            {
                // The Guid is returned in its default string form.
                return this._group.Id.ToString();
            }
        }

        public string Name
        {
            get
            {
                // Shows FriendlyName, not Name.
                return this._group.FriendlyName;
            }
        }

        public string Description
        {
            get
            {
                return this._group.Description;
            }
        }
        #endregion Public Properties

        #region Image Properties (3)

        /// <summary>
        /// The image properties return the same image for every row, whatever the group.
        /// </summary>
        public Image ImgViewPermissions
        {
            get
            {
                return VGConsoleImageHelper.ImgViewPermissions;
            }
        }

        public Image Deselect
        {
            get
            {
                return ImageResource.unselect;
            }
        }

        public Image ImgViewGroupHierarchy
        {
            get
            {
                return ImageResource._748_inheritance_view;
            }
        }
        #endregion Image Properties
    }
}
