/*
 * Rights of one component as five independent flags; serialization is opt-in, so only members
 * marked JsonProperty are written.
 */
using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Permission.Extension.PowerServer
{
    /// <summary>The rights a permission gives on one PowerBuilder component (data window) through PowerServer.</summary>
    [Serializable]
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPowerServerComponentCRUD
    {
        /// <summary>
        /// Lets Json.NET create the object when reading it back; all rights start false.
        /// </summary>
        public VGPowerServerComponentCRUD()
        {
        }

        public VGPowerServerComponentCRUD(string componentName)
        {
            ComponentName = componentName;
        }

        /// <summary>
        /// The key SetComponentCRUD matches, ignoring case, to replace an earlier entry.
        /// </summary>
        [JsonProperty]
        public string ComponentName { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public bool CanCreate { get; set; }

        [JsonProperty]
        public bool CanRead { get; set; }

        [JsonProperty]
        public bool CanUpdate { get; set; }

        [JsonProperty]
        public bool CanDelete { get; set; }

        [JsonProperty]
        public bool CanExecute { get; set; }

        /// <summary>
        /// Null while no name is set.
        /// </summary>
        public override string ToString() => ComponentName;
    }
}
