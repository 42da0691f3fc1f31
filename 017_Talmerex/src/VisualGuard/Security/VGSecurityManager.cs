using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.Logging;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// Entry point of the runtime for a program: authenticates, gives the principal, applies the
    /// security actions and writes the log, through the current <see cref="Runtime"/> (the one a
    /// registered provider gives, else the default runtime configured beside the program).
    /// </summary>
    public static class VGSecurityManager
    {
        private static readonly object sync = new object();
        private static readonly List<KeyValuePair<int, VGIRuntimeProvider>> providers = new List<KeyValuePair<int, VGIRuntimeProvider>>();
        private static VGSecurityRuntime defaultRuntime;

        /// <summary>Name of the configuration file read beside the program.</summary>
        public static string DefaultConfigurationFilename => VGSecuritySettingsHelper.DefaultConfigurationFileName;

        /// <summary>The runtime configured by the file beside the program.</summary>
        public static VGSecurityRuntime DefaultRuntime
        {
            get
            {
                lock (sync)
                {
                    if (defaultRuntime == null)
                    {
                        defaultRuntime = new VGSecurityRuntime();
                    }
                    return defaultRuntime;
                }
            }
            set
            {
                lock (sync)
                {
                    defaultRuntime = value;
                }
            }
        }

        /// <summary>The runtime of the first provider (highest priority) that gives one, else the default runtime.</summary>
        public static VGSecurityRuntime Runtime
        {
            get
            {
                KeyValuePair<int, VGIRuntimeProvider>[] ordered;
                lock (sync)
                {
                    ordered = providers.OrderByDescending(p => p.Key).ToArray();
                }
                foreach (KeyValuePair<int, VGIRuntimeProvider> provider in ordered)
                {
                    VGSecurityRuntime runtime = provider.Value.GetSecurityRuntime();
                    if (runtime != null)
                    {
                        return runtime;
                    }
                }
                return DefaultRuntime;
            }
        }

        /// <summary>
        /// Forgets what was read from the repository with this code (VGRepositoryData.GetCode()):
        /// a default runtime on it is dropped, so the next use reads the repository again.
        /// </summary>
        public static void CleanCache(string repositoryCode)
        {
            lock (sync)
            {
                if (defaultRuntime != null && defaultRuntime.RepositoryData != null && defaultRuntime.RepositoryData.GetCode() == repositoryCode)
                {
                    defaultRuntime = null;
                }
            }
        }

        public static void AddRuntimeProvider(VGIRuntimeProvider provider, VGExecutionContextType context)
        {
            AddRuntimeProvider(provider, (int)context);
        }

        public static void AddRuntimeProvider(VGIRuntimeProvider provider, int priority)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            lock (sync)
            {
                providers.Add(new KeyValuePair<int, VGIRuntimeProvider>(priority, provider));
            }
        }

        public static void RemoveRuntimeProvider(VGIRuntimeProvider provider)
        {
            lock (sync)
            {
                providers.RemoveAll(p => ReferenceEquals(p.Value, provider));
            }
        }

        /// <summary>Whether web modules apply the security actions to each page they serve.</summary>
        public static bool AllowAutomaticInterception { get; set; } = true;

        public static VGIPrincipal Principal => Runtime.Principal;

        public static bool LogEnabled => Runtime.LogEnabled;

        /// <summary>Raised when a new password is checked; Cancel refuses it.</summary>
        public static event VGValidatePasswordEventHandler ValidatingPassword;

        /// <summary>Raised before the permissions of the user's roles are loaded; the handler may choose the roles.</summary>
        public static event VGPermissionsLoadingEventHandler PermissionsLoading;

        /// <summary>Raised when a security action fails.</summary>
        public static event VGSecurityErrorEventHandler SecurityError;

        internal static void OnValidatingPassword(object sender, VGValidatePasswordEventArgs e) => ValidatingPassword?.Invoke(sender, e);

        internal static void OnPermissionsLoading(object sender, VGPermissionsLoadingEventArgs e) => PermissionsLoading?.Invoke(sender, e);

        internal static void OnSecurityError(object sender, VGSecurityErrorEventArgs e) => SecurityError?.Invoke(sender, e);

        public static VGAuthenticationState Authenticate(string userName, string password) => Runtime.Authenticate(userName, password);

        public static VGAuthenticationState Authenticate(string userName, string password, VGAuthenticationMode mode) => Runtime.Authenticate(userName, password, mode);

        public static VGAuthorizationState LoadSecurity(string userName, VGAuthenticationMode mode, bool raiseEvents) => Runtime.LoadSecurity(userName, mode, raiseEvents);

        public static VGPasswordModificationState ChangePassword(string userName, string oldPassword, string newPassword, string confirmation)
        {
            return Runtime.ChangePassword(userName, oldPassword, newPassword, confirmation);
        }

        /// <summary>Applies the granted permissions' actions to the object.</summary>
        public static void SetSecurity(object target) => Runtime.SetSecurity(target);

        public static void WriteLog(VGLogEntry entry) => Runtime.WriteLog(entry);
    }
}
