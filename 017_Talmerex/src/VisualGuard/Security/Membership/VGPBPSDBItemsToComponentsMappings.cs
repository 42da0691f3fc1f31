using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>
    /// Which data windows of a PowerBuilder application reach which database tables, and how (create,
    /// read, update, delete, execute), as set in the console; kept with the application.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPBPSDBItemsToComponentsMappings
    {
        public VGPBPSDBItemsToComponentsMappings()
        {
        }

        public VGPBPSDBItemsToComponentsMappings(VGApplication application)
        {
            ApplicationId = application.RepositoryId;
        }

        [JsonProperty]
        public Guid ApplicationId { get; set; }

        [JsonProperty]
        public List<VGPBPSDBItemToComponentsMapping> ComponentMappings { get; set; } = new List<VGPBPSDBItemToComponentsMapping>();

        /// <summary>Adds the mapping of a table, or replaces the one of the same name.</summary>
        public void SetComponentMapping(VGPBPSDBItemToComponentsMapping mapping)
        {
            ComponentMappings.RemoveAll(m => string.Equals(m.Name, mapping.Name, StringComparison.OrdinalIgnoreCase));
            ComponentMappings.Add(mapping);
        }
    }
}
