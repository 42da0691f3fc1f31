/*
 * Holds one directory declaration as it is stored in the repository: the account that reads it,
 * its servers, the Entra access details, and, for each account action and account field, whether
 * the first domain is used. Serialization is opt-in, so only members marked JsonProperty reach the
 * repository file. Clear secrets stay in memory, and the protected forms that VGDomainManager
 * fills in are written instead.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>
    /// A directory (Active Directory or Microsoft Entra) the repository's Windows accounts come from,
    /// the account that reads it, and how account changes and fields follow it.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGDomain
    {
        /// <summary>
        /// Each new instance gets a fresh Guid. When a domain is read back from JSON, the stored
        /// value replaces it. VGDomainManager.UpdateDomain and DeleteDomain find the stored entry
        /// by this Id, so it must not be changed on a loaded domain.
        /// </summary>
        [JsonProperty]
        public Guid Id { get; set; } = Guid.NewGuid();

        [JsonProperty]
        public string Name { get; set; }

        [JsonProperty]
        public VGDomainType DomainType { get; set; }

        [JsonProperty]
        public string UserName { get; set; }

        /// <summary>Kept protected in the repository (see VGDomainManager).</summary>
        public string Password { get; set; }

        /// <summary>
        /// Written under the JSON name "Password", so the file holds only the protected text. The
        /// clear Password property has no JsonProperty and is never serialized.
        /// </summary>
        [JsonProperty("Password")]
        internal string ProtectedPassword { get; set; }

        [JsonProperty]
        public List<string> Servers { get; set; } = new List<string>();

        [JsonProperty]
        public List<string> ActiveDirectoryServers { get; set; } = new List<string>();

        /// <summary>For a Microsoft Entra directory, how it is reached (a <see cref="VGEntraInformation"/>).</summary>
        [JsonProperty]
        public VGEntraInformation DomainTypeInformation { get; set; }

        /// <summary>
        /// Computed from DomainTypeInformation and not serialized. It is null for a domain without
        /// Entra information, such as one made by the Active Directory CreateDomain overload.
        /// </summary>
        public string ClientId => DomainTypeInformation == null ? null : DomainTypeInformation.ClientId;
        public string TenantId => DomainTypeInformation == null ? null : DomainTypeInformation.TenantId;

        /// <summary>
        /// The account actions default to UseFirstDomain. The field synchronization settings below
        /// have no initializer, so they start at None (0).
        /// </summary>
        [JsonProperty]
        public VGDomainActionCreation ActionWhileUserCreation { get; set; } = VGDomainActionCreation.UseFirstDomain;

        [JsonProperty]
        public VGDomainActionDeletion ActionWhileUserDeletion { get; set; } = VGDomainActionDeletion.UseFirstDomain;

        [JsonProperty]
        public VGDomainActionChangePassword ActionWhileUserChangePassword { get; set; } = VGDomainActionChangePassword.UseFirstDomain;

        [JsonProperty]
        public VGDomainActionLockUnlock ActionWhileUserLockUnlock { get; set; } = VGDomainActionLockUnlock.UseFirstDomain;

        [JsonProperty]
        public VGDomainSynchro TitleSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro UserNameSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro DisplayNameSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro NameSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro FirstNameSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro LastNameSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro MiddleNameSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro EmailSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro DescriptionSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro CountrySynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro CitySynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro CompanySynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro DepartmentSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro FaxSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro HomePhoneSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro ManagerSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro MobileSynchronizationType { get; set; }

        [JsonProperty]
        public VGDomainSynchro ZipPostalCodeSynchronizationType { get; set; }

        /// <summary>
        /// Shows the domain by its name, which VGDomainManager keeps unique, ignoring case, when
        /// domains are created.
        /// </summary>
        public override string ToString() => Name;
    }
}
