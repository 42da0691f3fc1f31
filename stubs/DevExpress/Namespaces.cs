// Stand-in for DevExpress: namespaces the callers import that hold no type the callers use.
namespace DevExpress.Data.Filtering { internal static class NamespaceMarker { } }
namespace DevExpress.Utils.Extensions { internal static class NamespaceMarker { } }
namespace DevExpress.XtraBars.Docking { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Blending { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Grid.Handler { internal static class NamespaceMarker { } }
namespace DevExpress.XtraGrid.Views.Printing { internal static class NamespaceMarker { } }
