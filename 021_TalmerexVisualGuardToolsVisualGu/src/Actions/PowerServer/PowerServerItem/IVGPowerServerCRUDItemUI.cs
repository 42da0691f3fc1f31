/*
 * Defines the contract a UI uses for one PowerServer item: its kind (DataWindow or Table) and
 * matching image, its name, location and description, and five permission flags for create, read,
 * update, delete and execute.
 */
using System.Drawing;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Actions.PowerServer.PowerServerItem
{
    public enum VGPowerServerCRUDItemType
    {
        DataWindow = 0,
        Table
    }
    
    public interface IVGPowerServerCRUDItemUI
    {
        /// <summary>
        /// Gets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        VGPowerServerCRUDItemType ItemType { get; }
        string Location { get; set; }
        string Name { get; set; }
        string Description { get; set; }
        bool CanCreate { get; set; }
        bool CanRead { get; set; }
        bool CanDelete { get; set; }
        bool CanUpdate { get; set; }
        bool CanExecute { get; set; }

        Image ItemTypeImage { get;}
    }
   
}
