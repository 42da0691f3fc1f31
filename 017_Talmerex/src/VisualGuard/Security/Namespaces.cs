// Namespaces the samples import that hold no type the samples use.
namespace Talmerex.VisualGuard.Security.Information { internal static class NamespaceMarker { } }
namespace Talmerex.VisualGuard.Security.Management { internal static class NamespaceMarker { } }
namespace Talmerex.VisualGuard.Security.Collections { internal static class NamespaceMarker { } }
