/*
 * Concrete item of the DataWindow kind. It reports VGPowerServerCRUDItemType.DataWindow with the
 * console's DataWindow image, and inherits change notification, flags and table lists from
 * VGBaseCRUDItemUI.
 */
using System.Drawing;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer.PowerServerItem
{
    public class VGDataWindowCRUDItemUI : VGBaseCRUDItemUI
    {
        public VGDataWindowCRUDItemUI(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Starts with Name set to an empty string, not null.
        /// </summary>
        public VGDataWindowCRUDItemUI() : base(string.Empty)
        {
        }

        #region IVGPowerServerCRUDItemUI Members

        public override VGPowerServerCRUDItemType ItemType
        {
            get { return VGPowerServerCRUDItemType.DataWindow; }
        }

        public override Image ItemTypeImage
        {
            get
            {
                return VGConsoleImageHelper.ImgDataWindow;
            }
        }

        #endregion
    }
}
