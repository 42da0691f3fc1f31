namespace Talmerex.VisualGuard.Tools.VisualGuardConsole {
    /// <summary>
    ///   A strongly-typed resource class for looking up the images of the console (VGConsoleImageHelper.resx).
    /// </summary>
    internal class VGConsoleImageHelper {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal VGConsoleImageHelper() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.VGConsoleImageHelper", typeof(VGConsoleImageHelper).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap ImgBuiltinRole {
            get {
                object obj = ResourceManager.GetObject("ImgBuiltinRole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgDataWindow {
            get {
                object obj = ResourceManager.GetObject("ImgDataWindow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgDisabledEye {
            get {
                object obj = ResourceManager.GetObject("ImgDisabledEye", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgGroup {
            get {
                object obj = ResourceManager.GetObject("ImgGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgMembershipRole {
            get {
                object obj = ResourceManager.GetObject("ImgMembershipRole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgPS {
            get {
                object obj = ResourceManager.GetObject("ImgPS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgPSBuiltIn {
            get {
                object obj = ResourceManager.GetObject("ImgPSBuiltIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgPermission {
            get {
                object obj = ResourceManager.GetObject("ImgPermission", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgPermissionBuiltIn {
            get {
                object obj = ResourceManager.GetObject("ImgPermissionBuiltIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgRole {
            get {
                object obj = ResourceManager.GetObject("ImgRole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgSharedRole {
            get {
                object obj = ResourceManager.GetObject("ImgSharedRole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgSubPermissionFolder {
            get {
                object obj = ResourceManager.GetObject("ImgSubPermissionFolder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgTable {
            get {
                object obj = ResourceManager.GetObject("ImgTable", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ImgViewPermissions {
            get {
                object obj = ResourceManager.GetObject("ImgViewPermissions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
