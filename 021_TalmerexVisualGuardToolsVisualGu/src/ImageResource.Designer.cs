namespace Talmerex.VisualGuard.Tools.VisualGuardConsole {
    /// <summary>
    ///   A strongly-typed resource class for looking up the images of the console (ImageResource.resx).
    /// </summary>
    internal class ImageResource {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal ImageResource() {
        }

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.ImageResource", typeof(ImageResource).Assembly);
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

        internal static System.Drawing.Bitmap Accept {
            get {
                object obj = ResourceManager.GetObject("Accept", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Cancel_License_Key {
            get {
                object obj = ResourceManager.GetObject("Cancel_License_Key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Check_security_actions {
            get {
                object obj = ResourceManager.GetObject("Check_security_actions", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Contact_Technical_Support_48x48 {
            get {
                object obj = ResourceManager.GetObject("Contact_Technical_Support_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Createticket48x48 {
            get {
                object obj = ResourceManager.GetObject("Createticket48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon DatabaseAccountNode {
            get {
                object obj = ResourceManager.GetObject("DatabaseAccountNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap DeployRepositoryWizardHeader {
            get {
                object obj = ResourceManager.GetObject("DeployRepositoryWizardHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Deploy_Application {
            get {
                object obj = ResourceManager.GetObject("Deploy_Application", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Deploy_Repository {
            get {
                object obj = ResourceManager.GetObject("Deploy_Repository", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Down_16x16 {
            get {
                object obj = ResourceManager.GetObject("Down_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Download_key {
            get {
                object obj = ResourceManager.GetObject("Download_key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon EditAttribute_icon {
            get {
                object obj = ResourceManager.GetObject("EditAttribute_icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon EditVGUser {
            get {
                object obj = ResourceManager.GetObject("EditVGUser", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Edit_User_Attribute___16x16 {
            get {
                object obj = ResourceManager.GetObject("Edit_User_Attribute___16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Edit_User_Attribute_disabled___16x16 {
            get {
                object obj = ResourceManager.GetObject("Edit_User_Attribute_disabled___16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap EventViewer_16x16 {
            get {
                object obj = ResourceManager.GetObject("EventViewer_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap FIPS {
            get {
                object obj = ResourceManager.GetObject("FIPS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon FederatedUserNode {
            get {
                object obj = ResourceManager.GetObject("FederatedUserNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap GenerateDoc {
            get {
                object obj = ResourceManager.GetObject("GenerateDoc", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap GrantedPermissionNode {
            get {
                object obj = ResourceManager.GetObject("GrantedPermissionNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon GroupNode {
            get {
                object obj = ResourceManager.GetObject("GroupNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Help_Contact_Technical_Support_16x16 {
            get {
                object obj = ResourceManager.GetObject("Help_Contact_Technical_Support_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon ImportRepository {
            get {
                object obj = ResourceManager.GetObject("ImportRepository", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon Information {
            get {
                object obj = ResourceManager.GetObject("Information", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Login48x48 {
            get {
                object obj = ResourceManager.GetObject("Login48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MSEntra {
            get {
                object obj = ResourceManager.GetObject("MSEntra", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Mapping___16x16 {
            get {
                object obj = ResourceManager.GetObject("Mapping___16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap MembershipRoleEditorHeader {
            get {
                object obj = ResourceManager.GetObject("MembershipRoleEditorHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon MembershipRoleNode {
            get {
                object obj = ResourceManager.GetObject("MembershipRoleNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap Module {
            get {
                object obj = ResourceManager.GetObject("Module", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Module_48 {
            get {
                object obj = ResourceManager.GetObject("Module_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon NewAttribute_icon {
            get {
                object obj = ResourceManager.GetObject("NewAttribute_icon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap PasswordPolicy_48 {
            get {
                object obj = ResourceManager.GetObject("PasswordPolicy_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Password_Policy_png {
            get {
                object obj = ResourceManager.GetObject("Password_Policy_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon PermissionSetNode {
            get {
                object obj = ResourceManager.GetObject("PermissionSetNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap PermissionSetNode_png {
            get {
                object obj = ResourceManager.GetObject("PermissionSetNode_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh {
            get {
                object obj = ResourceManager.GetObject("Refresh", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Refresh___16x16 {
            get {
                object obj = ResourceManager.GetObject("Refresh___16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RemoveUser_Delete {
            get {
                object obj = ResourceManager.GetObject("RemoveUser_Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RemoveUser_Dustbin {
            get {
                object obj = ResourceManager.GetObject("RemoveUser_Dustbin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Request_licence_Key {
            get {
                object obj = ResourceManager.GetObject("Request_licence_Key", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RoleEditorHeader {
            get {
                object obj = ResourceManager.GetObject("RoleEditorHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon RoleNode {
            get {
                object obj = ResourceManager.GetObject("RoleNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap SQLServerRepositoryNode {
            get {
                object obj = ResourceManager.GetObject("SQLServerRepositoryNode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SendVELog48x48 {
            get {
                object obj = ResourceManager.GetObject("SendVELog48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Settings {
            get {
                object obj = ResourceManager.GetObject("Settings", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Settings48x8 {
            get {
                object obj = ResourceManager.GetObject("Settings48x8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap SharedRoleEditorHeader {
            get {
                object obj = ResourceManager.GetObject("SharedRoleEditorHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon SharedRoleNode {
            get {
                object obj = ResourceManager.GetObject("SharedRoleNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap SpecialRoleEditorHeader {
            get {
                object obj = ResourceManager.GetObject("SpecialRoleEditorHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Up_16x16 {
            get {
                object obj = ResourceManager.GetObject("Up_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap UserEditorHeader {
            get {
                object obj = ResourceManager.GetObject("UserEditorHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon VGServerRepositoryNode {
            get {
                object obj = ResourceManager.GetObject("VGServerRepositoryNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon VGUserNode {
            get {
                object obj = ResourceManager.GetObject("VGUserNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap VgAccountHeader {
            get {
                object obj = ResourceManager.GetObject("VgAccountHeader", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap ViewGrantedUsers_16x16 {
            get {
                object obj = ResourceManager.GetObject("ViewGrantedUsers_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Icon WindowsAccountNode {
            get {
                object obj = ResourceManager.GetObject("WindowsAccountNode", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap _012_options_16 {
            get {
                object obj = ResourceManager.GetObject("_012_options_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _012_options_48 {
            get {
                object obj = ResourceManager.GetObject("_012_options_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _018_email_unread1 {
            get {
                object obj = ResourceManager.GetObject("_018_email_unread1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _058_printer {
            get {
                object obj = ResourceManager.GetObject("_058_printer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _081_message1 {
            get {
                object obj = ResourceManager.GetObject("_081_message1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _082_server_1_48 {
            get {
                object obj = ResourceManager.GetObject("_082_server_1_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _400_right {
            get {
                object obj = ResourceManager.GetObject("_400_right", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _401_left {
            get {
                object obj = ResourceManager.GetObject("_401_left", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _411_next_16 {
            get {
                object obj = ResourceManager.GetObject("_411_next_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _721_task_del {
            get {
                object obj = ResourceManager.GetObject("_721_task_del", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _721_task_edit {
            get {
                object obj = ResourceManager.GetObject("_721_task_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _721_task_new {
            get {
                object obj = ResourceManager.GetObject("_721_task_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _729_win_details {
            get {
                object obj = ResourceManager.GetObject("_729_win_details", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _729_win_details_16x16 {
            get {
                object obj = ResourceManager.GetObject("_729_win_details_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap _748_inheritance_view {
            get {
                object obj = ResourceManager.GetObject("_748_inheritance_view", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap active_directory {
            get {
                object obj = ResourceManager.GetObject("active_directory", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap active_directory_16x16 {
            get {
                object obj = ResourceManager.GetObject("active_directory_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap adfs_48 {
            get {
                object obj = ResourceManager.GetObject("adfs_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap check2 {
            get {
                object obj = ResourceManager.GetObject("check2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap completed_16x16 {
            get {
                object obj = ResourceManager.GetObject("completed_16x16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap connect {
            get {
                object obj = ResourceManager.GetObject("connect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon delete_Repository {
            get {
                object obj = ResourceManager.GetObject("delete_Repository", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap disconnect {
            get {
                object obj = ResourceManager.GetObject("disconnect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit {
            get {
                object obj = ResourceManager.GetObject("edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit_disabled {
            get {
                object obj = ResourceManager.GetObject("edit_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap eye1 {
            get {
                object obj = ResourceManager.GetObject("eye1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap generateFileConfig1 {
            get {
                object obj = ResourceManager.GetObject("generateFileConfig1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap group {
            get {
                object obj = ResourceManager.GetObject("group", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap hierarchicalInformation {
            get {
                object obj = ResourceManager.GetObject("hierarchicalInformation", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap id_server_16 {
            get {
                object obj = ResourceManager.GetObject("id_server_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap information_frame {
            get {
                object obj = ResourceManager.GetObject("information_frame", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap link_symbol {
            get {
                object obj = ResourceManager.GetObject("link_symbol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap magnifyglass {
            get {
                object obj = ResourceManager.GetObject("magnifyglass", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap maintenance_png {
            get {
                object obj = ResourceManager.GetObject("maintenance_png", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Icon mfa_account_161 {
            get {
                object obj = ResourceManager.GetObject("mfa_account_161", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }

        internal static System.Drawing.Bitmap mfa_account_admin_16 {
            get {
                object obj = ResourceManager.GetObject("mfa_account_admin_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pb_server_16 {
            get {
                object obj = ResourceManager.GetObject("pb_server_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap pb_server_48 {
            get {
                object obj = ResourceManager.GetObject("pb_server_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap remove {
            get {
                object obj = ResourceManager.GetObject("remove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap remove_disabled {
            get {
                object obj = ResourceManager.GetObject("remove_disabled", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap resx {
            get {
                object obj = ResourceManager.GetObject("resx", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap setup_delete_item {
            get {
                object obj = ResourceManager.GetObject("setup_delete_item", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap smtp_1_48x48 {
            get {
                object obj = ResourceManager.GetObject("smtp_1_48x48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap sphere_48 {
            get {
                object obj = ResourceManager.GetObject("sphere_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap statistics_16 {
            get {
                object obj = ResourceManager.GetObject("statistics_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap statistics_48 {
            get {
                object obj = ResourceManager.GetObject("statistics_48", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap totp_24 {
            get {
                object obj = ResourceManager.GetObject("totp_24", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap unlink_symbol {
            get {
                object obj = ResourceManager.GetObject("unlink_symbol", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap unselect {
            get {
                object obj = ResourceManager.GetObject("unselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap warning_16 {
            get {
                object obj = ResourceManager.GetObject("warning_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
