/*
 * Holds one application's scanned PowerBuilder target components, serialized only through its
 * marked properties, and hands out new lists of them, either whole or filtered by component type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.PowerBuilder.PBLStructure;
using Talmerex.VisualGuard.Security.PowerBuilder.PBReader;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>The objects of a PowerBuilder application's target, as last scanned, kept with the application.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPBTargetStructure
    {
        [JsonProperty]
        public Guid ApplicationId { get; set; }

        [JsonProperty]
        public string TargetPath { get; set; }

        [JsonProperty]
        public List<VGPBComponentStructure> Components { get; set; } = new List<VGPBComponentStructure>();

        /// <summary>
        /// Returns a new list, so adding to or removing from the result leaves Components
        /// unchanged.
        /// </summary>
        public List<VGPBComponentStructure> GetAllComponents() => Components.ToList();

        public List<VGPBComponentStructure> GetAllComponents(VGPBTypeReader componentType) => Components.Where(c => c.ComponentType == componentType).ToList();
    }
}
