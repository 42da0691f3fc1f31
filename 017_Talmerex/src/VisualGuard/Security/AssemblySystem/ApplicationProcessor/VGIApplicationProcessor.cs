using System;
using System.Collections.Generic;
using System.Reflection;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>
    /// A secured application loaded (in its own application domain or process) so that its security
    /// actions can be listed, edited and checked; actions travel as serialized bytes.
    /// </summary>
    public interface VGIApplicationProcessor
    {
        void Load(string assemblyFileOrDirectory, Guid applicationId);
        AssemblyName GetEntryAssembly();
        string GetAssemblyLanguage();
        byte[] EditAction(byte[] data, string language);
        byte[] DuplicateAction(byte[] data);
        string CheckAction(byte[] data);
        IDictionary<string, string> GetSecurityActionList();
        VGIApplicationProcessorProvider GetProvider();
    }
}
