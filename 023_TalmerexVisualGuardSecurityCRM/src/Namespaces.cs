// Namespaces of the runtime that the module imports and from which it uses no type.
namespace Talmerex.VisualGuard.Security.Entity.Token { }
namespace Talmerex.VisualGuard.Security.Form { }
namespace Talmerex.VisualGuard.Security.Profile { }
namespace Talmerex.VisualGuard.Security.Group { }
namespace Talmerex.VisualGuard.Security.CraftSystem.Cache { }
