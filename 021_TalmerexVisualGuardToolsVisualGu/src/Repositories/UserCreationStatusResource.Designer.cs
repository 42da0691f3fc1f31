namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories {
    /// <summary>
    ///   Classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, tel que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UserCreationStatusResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UserCreationStatusResource() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories.UserCreationStatusResource", typeof(UserCreationStatusResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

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
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid password..
        /// </summary>
        internal static string CustomUserNotCreatedAsInvalidPassword {
            get {
                return ResourceManager.GetString("CustomUserNotCreatedAsInvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to add the user because the combination of username and e-mail address already exists..
        /// </summary>
        internal static string UserNotCreatedAsEmailAddExists {
            get {
                return ResourceManager.GetString("UserNotCreatedAsEmailAddExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid Answer.
        /// </summary>
        internal static string UserNotCreatedAsInvalidAnswer {
            get {
                return ResourceManager.GetString("UserNotCreatedAsInvalidAnswer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid Comments..
        /// </summary>
        internal static string UserNotCreatedAsInvalidComments {
            get {
                return ResourceManager.GetString("UserNotCreatedAsInvalidComments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid Email address..
        /// </summary>
        internal static string UserNotCreatedAsInvalidEmail {
            get {
                return ResourceManager.GetString("UserNotCreatedAsInvalidEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid Password..
        /// </summary>
        internal static string UserNotCreatedAsInvalidPassword {
            get {
                return ResourceManager.GetString("UserNotCreatedAsInvalidPassword", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid Question..
        /// </summary>
        internal static string UserNotCreatedAsInvalidQuestion {
            get {
                return ResourceManager.GetString("UserNotCreatedAsInvalidQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid UserName..
        /// </summary>
        internal static string UserNotCreatedAsInvalidUserName {
            get {
                return ResourceManager.GetString("UserNotCreatedAsInvalidUserName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to invalid Window account.
        /// </summary>
        internal static string UserNotCreatedAsInvalidWindowAccount {
            get {
                return ResourceManager.GetString("UserNotCreatedAsInvalidWindowAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user because license validation failed..
        /// </summary>
        internal static string UserNotCreatedAsReachedToMax {
            get {
                return ResourceManager.GetString("UserNotCreatedAsReachedToMax", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to duplicate username..
        /// </summary>
        internal static string UserNotCreatedAsUserNameExists {
            get {
                return ResourceManager.GetString("UserNotCreatedAsUserNameExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create user possibly due to rejected..
        /// </summary>
        internal static string UserNotCreatedAsUserRejected {
            get {
                return ResourceManager.GetString("UserNotCreatedAsUserRejected", resourceCulture);
            }
        }
    }
}
