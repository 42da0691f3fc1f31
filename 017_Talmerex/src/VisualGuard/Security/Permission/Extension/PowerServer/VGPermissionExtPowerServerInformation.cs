using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Permission.Extension.PowerServer
{
    /// <summary>The PowerServer rights of a permission: one entry a component.</summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPermissionExtPowerServerInformation : VGPermissionExtension
    {
        [JsonProperty]
        public List<VGPowerServerComponentCRUD> CRUDMatrix { get; set; } = new List<VGPowerServerComponentCRUD>();

        /// <summary>Sets the rights on a component (replacing those it had).</summary>
        public void SetComponentCRUD(VGPowerServerComponentCRUD crud)
        {
            CRUDMatrix.RemoveAll(c => string.Equals(c.ComponentName, crud.ComponentName, StringComparison.OrdinalIgnoreCase));
            CRUDMatrix.Add(crud);
        }
    }
}
