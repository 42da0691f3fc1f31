namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles {
    using System;

    /// <summary>
    ///   A strongly-typed resource class for the editors' header texts (CommonResources.resx).
    /// </summary>
    internal class CommonResources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal CommonResources() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper.ResourceFiles.CommonResources", typeof(CommonResources).Assembly);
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

        /// <summary>
        ///   Looks up a localized string similar to Action.
        /// </summary>
        internal static string ActionEditorHeaderTitle {
            get {
                return ResourceManager.GetString("ActionEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Application.
        /// </summary>
        internal static string ApplicationEditorHeaderTitle {
            get {
                return ResourceManager.GetString("ApplicationEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Folder.
        /// </summary>
        internal static string FolderEditorHeaderTitle {
            get {
                return ResourceManager.GetString("FolderEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group.
        /// </summary>
        internal static string GroupEditorHeaderTitle {
            get {
                return ResourceManager.GetString("GroupEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Group folder.
        /// </summary>
        internal static string GroupFolderEditorHeaderDesc {
            get {
                return ResourceManager.GetString("GroupFolderEditorHeaderDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitoring Application.
        /// </summary>
        internal static string MonitoringApplicationEditorHeaderTitle {
            get {
                return ResourceManager.GetString("MonitoringApplicationEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Monitoring Repository.
        /// </summary>
        internal static string MonitoringRepositoryEditorHeaderTitle {
            get {
                return ResourceManager.GetString("MonitoringRepositoryEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Permission Set.
        /// </summary>
        internal static string PSEditorHeaderTitle {
            get {
                return ResourceManager.GetString("PSEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to PS folder.
        /// </summary>
        internal static string PSFolderEditorHeaderDesc {
            get {
                return ResourceManager.GetString("PSFolderEditorHeaderDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Permission.
        /// </summary>
        internal static string PermissionEditorHeaderTitle {
            get {
                return ResourceManager.GetString("PermissionEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Permission folder.
        /// </summary>
        internal static string PermissionFolderEditorHeaderDesc {
            get {
                return ResourceManager.GetString("PermissionFolderEditorHeaderDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Permission sub folder.
        /// </summary>
        internal static string PermissionSubFolderEditorHeaderDesc {
            get {
                return ResourceManager.GetString("PermissionSubFolderEditorHeaderDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Role.
        /// </summary>
        internal static string RoleEditorHeaderTitle {
            get {
                return ResourceManager.GetString("RoleEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Role folder.
        /// </summary>
        internal static string RoleFolderEditorHeaderDesc {
            get {
                return ResourceManager.GetString("RoleFolderEditorHeaderDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shared Role.
        /// </summary>
        internal static string SharedRoleEditorHeaderTitle {
            get {
                return ResourceManager.GetString("SharedRoleEditorHeaderTitle", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Shared role folder.
        /// </summary>
        internal static string SharedRoleFolderEditorHeaderDesc {
            get {
                return ResourceManager.GetString("SharedRoleFolderEditorHeaderDesc", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        internal static string UserEditorHeaderTitle {
            get {
                return ResourceManager.GetString("UserEditorHeaderTitle", resourceCulture);
            }
        }
    }
}
