using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>An extension module declared in the repository: its name, kind and assembly (kept in modules.json).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGModule
    {
        [JsonProperty]
        public System.Guid Id { get; set; } = System.Guid.NewGuid();

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public VGModuleType ModuleType { get; set; }

        /// <summary>Path of the module's assembly.</summary>
        [JsonProperty]
        public string AssemblyPath { get; set; }

        /// <summary>True for the modules that come with the product.</summary>
        [JsonProperty]
        public bool IsInternalModule { get; set; }

        /// <summary>The module's settings (kept with their type name, so they come back as the module's own type), or null.</summary>
        [JsonProperty(TypeNameHandling = TypeNameHandling.Auto)]
        public VGIModuleConfigurationObject VGModuleConfigurationObject { get; set; }

        /// <summary>True when the module's type lets the console edit its settings.</summary>
        public bool IsModuleConfigurationSupported { get; internal set; }

        /// <summary>The module's attributes mapped onto user profile attributes, as the repository held them when the module was read.</summary>
        public System.Collections.Generic.List<IdentityModule.VGModuleMappedProfile> ModuleMappedProfileAttributes { get; internal set; } = new System.Collections.Generic.List<IdentityModule.VGModuleMappedProfile>();

        public override string ToString() => Name;
    }
}
