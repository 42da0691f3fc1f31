/*
 * Contract for a secured application that has been loaded for the console. It reports the
 * application's name, its file paths, its application type and its framework kind, and whether its
 * files changed after loading. It also lists the application's security actions and checks,
 * duplicates or edits a granted action against a given permission. It is disposable, with an event
 * and a flag for observing disposal, and it can hand the application's name to the domain it runs
 * in.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationLoader
{
    /// <summary>A secured application loaded for the console, to list, edit and check its security actions.</summary>
    public interface VGIApplicationLoader : IDisposable
    {
        event EventHandler Disposed;

        bool IsDisposed { get; }
        string ApplicationName { get; }
        string SecuredApplicationFilePath { get; }
        string OtherFilesPath { get; }
        VGApplicationType ApplicationType { get; }
        VGApplicationFrameworkType FrameworkType { get; }
        /// <summary>True when the application's files changed since they were loaded.</summary>
        bool IsApplicationModified { get; }

        string CheckAction(VGGrantedAction action, VGPermission permission);
        VGGrantedAction DuplicateAction(VGGrantedAction action, VGPermission permission);
        VGGrantedAction EditAction(VGGrantedAction action, VGPermission permission, VGLanguages language);
        VGLanguages GetApplicationLanguage();
        IDictionary<string, string> GetSecurityActionList();
        void UnloadResourcesIfAnyWhileUnloadingDomain();
        void SetApplicatioNameInDomain(string appName);
    }
}
