using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping
{
    /// <summary>A database table and the data windows that reach it.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPBPSDBItemToComponentsMapping
    {
        public VGPBPSDBItemToComponentsMapping()
        {
        }

        public VGPBPSDBItemToComponentsMapping(string name)
        {
            Name = name;
        }

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public List<VGPBPSDBItemToPBCRUD> CRUDItems { get; set; } = new List<VGPBPSDBItemToPBCRUD>();

        /// <summary>Adds the rights of a data window on the table, or replaces those it had.</summary>
        public void SetCRUDXItem(VGPBPSDBItemToPBCRUD item)
        {
            CRUDItems.RemoveAll(c => string.Equals(c.ComponentName, item.ComponentName, StringComparison.OrdinalIgnoreCase));
            CRUDItems.Add(item);
        }

        public override string ToString() => Name;
    }
}
