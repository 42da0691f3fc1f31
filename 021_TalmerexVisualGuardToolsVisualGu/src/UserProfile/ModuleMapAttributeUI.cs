namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.UserProfile
{
    /// <summary>
    /// A row of the user profile editor's mapping grid: the module attribute a user profile
    /// attribute is mapped to.
    /// </summary>
    internal class ModuleMapAttributeUI
    {
        internal ModuleMapAttributeUI(string moduleName, string moduleAttributePropertyName, string moduleAttributeDisplayName)
        {
            ModuleName = moduleName;
            ModuleAttributePropertyName = moduleAttributePropertyName;
            ModuleAttributeDisplayName = moduleAttributeDisplayName;
        }

        public string ModuleName { get; private set; }

        public string ModuleAttributePropertyName { get; private set; }

        public string ModuleAttributeDisplayName { get; private set; }
    }
}
