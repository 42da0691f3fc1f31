// Namespaces the samples import that hold no type the samples use.
namespace Talmerex.VisualGuard.Security.WebForm.UI.WebControl { internal static class NamespaceMarker { } }
