/*
 * Concrete item of the Table kind. It reports VGPowerServerCRUDItemType.Table with the console's
 * table image, and inherits all other behaviour from VGBaseCRUDItemUI.
 */
using System.Drawing;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer.PowerServerItem
{
    public class VGTableCRUDItemUI : VGBaseCRUDItemUI
    {
        public VGTableCRUDItemUI(string name)
            : base(name)
        {
        }

        /// <summary>
        /// Starts with Name set to an empty string, not null.
        /// </summary>
        public VGTableCRUDItemUI() : base(string.Empty)
        {
        }

        #region IVGPowerServerCRUDItemUI Members

        public override VGPowerServerCRUDItemType ItemType
        {
            get { return VGPowerServerCRUDItemType.Table; }
        }

        public override Image ItemTypeImage
        {
            get { return VGConsoleImageHelper.ImgTable; }
        }

        #endregion
    }
}
