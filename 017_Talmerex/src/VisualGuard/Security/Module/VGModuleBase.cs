namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>
    /// Base of a module the runtime loads from the assembly declared for it in the repository. A
    /// runtime module derives from it and has a public parameterless constructor; a module whose
    /// settings the console edits also implements <see cref="VGIModuleConfigurationManager"/>.
    /// </summary>
    public abstract class VGModuleBase
    {
        /// <summary>The name the module is declared under.</summary>
        public string Name { get; internal set; }

        public string ModuleName => Name;
    }
}
