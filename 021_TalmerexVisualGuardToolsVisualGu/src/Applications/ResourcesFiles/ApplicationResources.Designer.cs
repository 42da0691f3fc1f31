namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles {
    using System;
    
    
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la recherche des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ApplicationResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ApplicationResources() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications.ResourcesFiles.ApplicationResources", typeof(ApplicationResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Ajouter un attribut.
        /// </summary>
        internal static string AddAppAttribute {
            get {
                return ResourceManager.GetString("AddAppAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Add new secret.
        /// </summary>
        internal static string AddNewSecret {
            get {
                return ResourceManager.GetString("AddNewSecret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à All Applications.
        /// </summary>
        internal static string AllApplications {
            get {
                return ResourceManager.GetString("AllApplications", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Exception&apos;{0}&apos; existe déjà..
        /// </summary>
        internal static string AppAttributeAlreadyExists {
            get {
                return ResourceManager.GetString("AppAttributeAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The Visual Guard runtime available for this application..
        /// </summary>
        internal static string AppFrameworkTypePropertyDesc {
            get {
                return ResourceManager.GetString("AppFrameworkTypePropertyDesc", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Application Runtime.
        /// </summary>
        internal static string AppFrameworkTypePropertyName {
            get {
                return ResourceManager.GetString("AppFrameworkTypePropertyName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Apply multi-factor authentication policies for the selected application.
        /// </summary>
        internal static string ApplicationMFAPolicyStatusbarText {
            get {
                return ResourceManager.GetString("ApplicationMFAPolicyStatusbarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Application folder.
        /// </summary>
        internal static string AssemblyPathCaption {
            get {
                return ResourceManager.GetString("AssemblyPathCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Hybrid code grant type and authorization code grant type option combination is not allowed.
        /// </summary>
        internal static string CantBeTogether_Auth_Hybrid {
            get {
                return ResourceManager.GetString("CantBeTogether_Auth_Hybrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Implicit grant type and hybrid code grant type combination is not allowed.
        /// </summary>
        internal static string CantBeTogether_Implicit_Hybrid {
            get {
                return ResourceManager.GetString("CantBeTogether_Implicit_Hybrid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Configure client authentication settings.
        /// </summary>
        internal static string ConfigureIdentityClientForApp {
            get {
                return ResourceManager.GetString("ConfigureIdentityClientForApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delete Applications Profile Attribute.
        /// </summary>
        internal static string DeleteAppProfileAttributeCaption {
            get {
                return ResourceManager.GetString("DeleteAppProfileAttributeCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to delete the selected Applications Profile Attribute?.
        /// </summary>
        internal static string DeleteAppProfileAttributeConfirmation {
            get {
                return ResourceManager.GetString("DeleteAppProfileAttributeConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delete Client Configuration.
        /// </summary>
        internal static string DeleteClientConfigurationCaption {
            get {
                return ResourceManager.GetString("DeleteClientConfigurationCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to delete the selected Client Configuration?.
        /// </summary>
        internal static string DeleteClientConfigurationConfirmation {
            get {
                return ResourceManager.GetString("DeleteClientConfigurationConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Delete secret.
        /// </summary>
        internal static string DeleteSecretCaption {
            get {
                return ResourceManager.GetString("DeleteSecretCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure you want to delete the selected secret..
        /// </summary>
        internal static string DeleteSecretConfirmation {
            get {
                return ResourceManager.GetString("DeleteSecretConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Description for secret : {0} and will no longer valid to allow client authentication with current secret..
        /// </summary>
        internal static string DeleteSecretConfirmationDescription {
            get {
                return ResourceManager.GetString("DeleteSecretConfirmationDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The specified path &apos;{0}&apos; doesn&apos;t exists..
        /// </summary>
        internal static string DirectoryDoesNotExists {
            get {
                return ResourceManager.GetString("DirectoryDoesNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Modifier cet attribut d&apos;application.
        /// </summary>
        internal static string EditAppAttribute {
            get {
                return ResourceManager.GetString("EditAppAttribute", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Multi-factor authentication policy options.
        /// </summary>
        internal static string EditMFAAppPolicy {
            get {
                return ResourceManager.GetString("EditMFAAppPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Edit secret.
        /// </summary>
        internal static string EditSecret {
            get {
                return ResourceManager.GetString("EditSecret", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An identity client Configuration already exists with same platform. Please select other identity client for current application..
        /// </summary>
        internal static string IdentityClientAlreadyExistsWithSamePlatform {
            get {
                return ResourceManager.GetString("IdentityClientAlreadyExistsWithSamePlatform", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Manage Applications Profile Attributes.
        /// </summary>
        internal static string ManageAppProfileAttributes {
            get {
                return ResourceManager.GetString("ManageAppProfileAttributes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Map UI Labels with PB Binaries.
        /// </summary>
        internal static string MapPBComponents {
            get {
                return ResourceManager.GetString("MapPBComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Map UI Labels with PB Binaries.
        /// </summary>
        internal static string MapPBComponentsStatusBarText {
            get {
                return ResourceManager.GetString("MapPBComponentsStatusBarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à No secrets are availale to export.
        /// </summary>
        internal static string NoSecretsAvailableForExport {
            get {
                return ResourceManager.GetString("NoSecretsAvailableForExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please enter new Identity client name..
        /// </summary>
        internal static string PleaseEnterIdentiyClientName {
            get {
                return ResourceManager.GetString("PleaseEnterIdentiyClientName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please enter Table Name..
        /// </summary>
        internal static string PleaseEnterTableName {
            get {
                return ResourceManager.GetString("PleaseEnterTableName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please enter value..
        /// </summary>
        internal static string PleaseEnterValue {
            get {
                return ResourceManager.GetString("PleaseEnterValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please select an assembly path..
        /// </summary>
        internal static string PleaseSelectAssemblyPath {
            get {
                return ResourceManager.GetString("PleaseSelectAssemblyPath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please select export file path..
        /// </summary>
        internal static string PleaseSelectExportFile {
            get {
                return ResourceManager.GetString("PleaseSelectExportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please select grant type..
        /// </summary>
        internal static string PleaseSelectGrantType {
            get {
                return ResourceManager.GetString("PleaseSelectGrantType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please select import file path..
        /// </summary>
        internal static string PleaseSelectImportFile {
            get {
                return ResourceManager.GetString("PleaseSelectImportFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please select post logout redirect URI..
        /// </summary>
        internal static string PleaseSelectPostLogutURI {
            get {
                return ResourceManager.GetString("PleaseSelectPostLogutURI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please select redirect URI..
        /// </summary>
        internal static string PleaseSelectRedirectURI {
            get {
                return ResourceManager.GetString("PleaseSelectRedirectURI", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please select scope..
        /// </summary>
        internal static string PleaseSelectScope {
            get {
                return ResourceManager.GetString("PleaseSelectScope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à UI Labels mapped to PB Binaries saved successfully.
        ///After successful reload please re-start the application..
        /// </summary>
        internal static string ReloadedPBComponentsSuccessfully {
            get {
                return ResourceManager.GetString("ReloadedPBComponentsSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Update PB Binaries.
        /// </summary>
        internal static string ReloadPBComponents {
            get {
                return ResourceManager.GetString("ReloadPBComponents", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Update PB Binaries.
        /// </summary>
        internal static string ReloadPBComponentsStatusBarText {
            get {
                return ResourceManager.GetString("ReloadPBComponentsStatusBarText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Table &apos;{0}&apos; already exists..
        /// </summary>
        internal static string TableAlreadyExists {
            get {
                return ResourceManager.GetString("TableAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Total Records = {0}.
        /// </summary>
        internal static string TotalRecords {
            get {
                return ResourceManager.GetString("TotalRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to find the correct &quot;{0}&quot; file for the .NET Core support in folder &quot;{1}&quot;. You must install Visual Guard in this folder..
        /// </summary>
        internal static string UnableToFindValidVisualGuardNetCoreLib {
            get {
                return ResourceManager.GetString("UnableToFindValidVisualGuardNetCoreLib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to find the correct &quot;{0}&quot; file for the .NET Framework support in folder &quot;{1}&quot;. You must install Visual Guard in this folder..
        /// </summary>
        internal static string UnableToFindValidVisualGuardNetFrameworkLib {
            get {
                return ResourceManager.GetString("UnableToFindValidVisualGuardNetFrameworkLib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The &quot;{0}&quot; file for the .NET Core support can&apos;t be found in the folder &quot;{1}&quot;. Make sure that Visual Guard is installed in this folder..
        /// </summary>
        internal static string UnableToFindVisualGuardNetCoreLib {
            get {
                return ResourceManager.GetString("UnableToFindVisualGuardNetCoreLib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The &quot;{0}&quot; file for the .NET Framework support can&apos;t be found in the folder &quot;{1}&quot;. Make sure that Visual Guard is installed in this folder..
        /// </summary>
        internal static string UnableToFindVisualGuardNetFrameworkLib {
            get {
                return ResourceManager.GetString("UnableToFindVisualGuardNetFrameworkLib", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load editor:
        ///{0}.
        /// </summary>
        internal static string UnableToLoadEditorExceptionText {
            get {
                return ResourceManager.GetString("UnableToLoadEditorExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unhandled exception:
        ///{0}.
        /// </summary>
        internal static string UndefinedEditorExceptionText {
            get {
                return ResourceManager.GetString("UndefinedEditorExceptionText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secret Key Export.
        /// </summary>
        internal static string VGClientsSecretExport {
            get {
                return ResourceManager.GetString("VGClientsSecretExport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Secret Key Import.
        /// </summary>
        internal static string VGClientsSecretImport {
            get {
                return ResourceManager.GetString("VGClientsSecretImport", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Visual Guard runtime is not integrated with the specified application. Do you want to integrate it?.
        /// </summary>
        internal static string VisualGuardRuntimeNotIntegrated {
            get {
                return ResourceManager.GetString("VisualGuardRuntimeNotIntegrated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Please restart identity server instance to reflect the tenant metadata settings..
        /// </summary>
        internal static string YouMustRestartIdentityServer {
            get {
                return ResourceManager.GetString("YouMustRestartIdentityServer", resourceCulture);
            }
        }
    }
}
