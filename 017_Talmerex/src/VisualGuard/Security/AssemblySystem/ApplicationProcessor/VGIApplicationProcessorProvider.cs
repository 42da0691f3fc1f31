/*
 * Contract through which the action designer asks about a secured application's types without
 * loading them itself. Types come back as VGActionTransferTypeDetails and members as
 * VGActionTransferMemberDetails, chosen by VGApplicationProcessorProviderArgs. Type says where the
 * answers are read from.
 */
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>Reads the types and members of a secured application for the action designer.</summary>
    public interface VGIApplicationProcessorProvider
    {
        VGApplicationProcessorProviderType Type { get; }
        List<VGActionTransferTypeDetails> GetTypes(bool isSupportedOnly);
        List<VGActionTransferMemberDetails> GetEvents(VGApplicationProcessorProviderArgs args);
        /// <summary>
        /// Returns the events of the type of the field or property named by MemberName, not the
        /// events of the type itself.
        /// </summary>
        List<VGActionTransferMemberDetails> GetEventsFromField(VGApplicationProcessorProviderArgs args);
        List<VGActionTransferMemberDetails> GetFields(VGApplicationProcessorProviderArgs args);
        List<VGActionTransferMemberDetails> GetProperties(VGApplicationProcessorProviderArgs args);
        VGActionTransferTypeDetails GetSelectedType(VGApplicationProcessorProviderArgs args);
        string GetLanguageType();
        string GetApplicationName();
        IDictionary<string, string> GetSecurityActionList();
    }
}
