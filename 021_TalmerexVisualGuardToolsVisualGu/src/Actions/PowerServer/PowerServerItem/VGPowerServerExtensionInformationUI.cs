/*
 * Holds a PowerServer permission extension together with the CRUD rows built for it, so the tree
 * node and its editor can pass and replace both as one unit.
 */
using Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping;
using Talmerex.VisualGuard.Security.PowerBuilder.PBLStructure;
using Talmerex.VisualGuard.Security.PowerBuilder.PBReader;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer.PowerServerItem
{
    public class VGPowerServerExtensionInformationUI
    {
        private Security.Permission.Extension.PowerServer.VGPermissionExtPowerServerInformation _powerServerSecurity;

        internal Security.Permission.Extension.PowerServer.VGPermissionExtPowerServerInformation PowerServerSecurity
        {
            get
            {
                return _powerServerSecurity;
            }
            set { _powerServerSecurity = value; }
        }

        public List<VGBaseCRUDItemUI> CrudItemsUI { get; set; }

        public VGPowerServerExtensionInformationUI(Security.Permission.Extension.PowerServer.VGPermissionExtPowerServerInformation powerServerInfo,List<VGBaseCRUDItemUI> crudItemsUI)
        {
            _powerServerSecurity = powerServerInfo;
            // A null row list, as passed when loading from saved information, becomes an empty
            // list so callers can add to CrudItemsUI without a null check.
            if (crudItemsUI == null)
            {
                CrudItemsUI = new List<VGBaseCRUDItemUI>();
            }
            else
            {
                CrudItemsUI = crudItemsUI;
            }
        }
    }
}
