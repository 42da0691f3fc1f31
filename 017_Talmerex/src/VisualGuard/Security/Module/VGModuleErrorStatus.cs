/*
 * Statuses carried by VGModuleException. The module manager reports a non-assembly file as
 * ModuleNotFound when adding and NoVGModuleExistInsideZipOrDll when updating, and several modules
 * as MultipleVGModuleFound or MultipleVGModule.
 */
namespace Talmerex.VisualGuard.Security.Module
{
    /// <summary>Why declaring, updating or configuring a module failed.</summary>
    public enum VGModuleErrorStatus
    {
        UnknownError,
        NoFileExist,
        ModuleNotFound,
        ModuleIdAlreadyExist,
        ModuleNameAlreadyExist,
        ModuleIdDiffer,
        ModuleNameDiffer,
        ModuleVersionNotCompatible,
        NoVGModuleExistInsideZipOrDll,
        MultipleVGModule,
        MultipleVGModuleFound,
        ModuleUnknownError,
        ErrorInValidationConfiguration
    }
}
