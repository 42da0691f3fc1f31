/*
 * Creates, lists, updates and deletes the directory declarations held in the repository storage,
 * and saves the storage after every change. Secrets go through two steps: Protect fills the
 * serialized protected fields from the clear ones with the repository key before a domain is
 * stored, and Open fills the clear fields back from the protected ones when domains are listed.
 * Each CreateDomain overload first calls New to check the name, then calls Add to protect and
 * store the domain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Talmerex.VisualGuard.Security.Domain
{
    /// <summary>The directories declared in the repository (VGSecurityRuntime.Domains); their passwords are kept protected.</summary>
    public class VGDomainManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGDomainManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        /// <summary>
        /// Open sets the clear secrets on the stored objects themselves and returns those objects,
        /// so the list holds the repository's own instances. Edits to them change the in-memory
        /// storage, but nothing is saved until UpdateDomain is called.
        /// </summary>
        public List<VGDomain> GetAllDomains() => Storage.Domains.Select(Open).ToList();

        public List<VGDomain> GetAllActiveDirectoryDomains() => GetAllDomains().Where(d => d.DomainType == VGDomainType.ActiveDirectory).ToList();

        /// <summary>Declares an Active Directory domain with the account that reads it and its servers.</summary>
        public VGDomain CreateDomain(string name, string userName, string password, IEnumerable<string> servers, IEnumerable<string> activeDirectoryServers)
        {
            VGDomain domain = New(name, VGDomainType.ActiveDirectory);
            domain.UserName = userName;
            domain.Password = password;
            // A null server list is taken as empty.
            domain.Servers.AddRange(servers ?? new string[0]);
            domain.ActiveDirectoryServers.AddRange(activeDirectoryServers ?? new string[0]);
            return Add(domain);
        }

        /// <summary>Declares a Microsoft Entra directory read with a user's credentials.</summary>
        public VGDomain CreateDomain(string name, string userName, string password, string clientId, string tenantId)
        {
            VGDomain domain = New(name, VGDomainType.EntraID);
            domain.DomainTypeInformation = new VGEntraInformation { ClientId = clientId, TenantId = tenantId, AuthenticationType = VGEntraIDAuthenticationType.ROPC };
            // The user's name and password go into the Entra information's UserCredentials, not
            // into the domain's own UserName and Password, which stay unset.
            domain.DomainTypeInformation.UserCredentials.Username = userName;
            domain.DomainTypeInformation.UserCredentials.Password = password;
            return Add(domain);
        }

        /// <summary>Declares a Microsoft Entra directory read with the application's own credentials.</summary>
        public VGDomain CreateDomain(string name, string clientId, string tenantId, string clientSecret)
        {
            VGDomain domain = New(name, VGDomainType.EntraID);
            domain.DomainTypeInformation = new VGEntraInformation { ClientId = clientId, TenantId = tenantId, ClientSecret = clientSecret, AuthenticationType = VGEntraIDAuthenticationType.ClientCredentials };
            return Add(domain);
        }

        public void UpdateDomain(VGDomain domain)
        {
            // The domain is found by Id, not by name, so a renamed domain still replaces its own
            // entry. An Id that is not in storage throws instead of being added.
            int index = Storage.Domains.FindIndex(d => d.Id == domain.Id);
            if (index < 0)
            {
                throw new ArgumentException("the domain '" + domain.Name + "' is not in the repository", "domain");
            }
            Storage.Domains[index] = Protect(domain);
            Storage.Save();
        }

        public void DeleteDomain(VGDomain domain)
        {
            // Removes every entry with that Id and saves even when none matched, so deleting an
            // unknown domain is silent.
            Storage.Domains.RemoveAll(d => d.Id == domain.Id);
            Storage.Save();
        }

        private VGDomain New(string name, VGDomainType type)
        {
            // An empty name also throws ArgumentNullException, not only null.
            if (string.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }
            // Names are compared ignoring case, so "Corp" is refused when "CORP" exists.
            if (Storage.Domains.Any(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase)))
            {
                throw new ArgumentException("a domain named '" + name + "' already exists", "name");
            }
            return new VGDomain { Name = name, DomainType = type };
        }

        private VGDomain Add(VGDomain domain)
        {
            // The same instance is stored and returned, so the caller's object carries both the
            // clear and the protected secrets.
            Storage.Domains.Add(Protect(domain));
            Storage.Save();
            return domain;
        }

        private VGDomain Protect(VGDomain domain)
        {
            // The key is fetched from the runtime on each call rather than kept in the manager.
            string key = runtime.GetRepositoryKey();
            domain.ProtectedPassword = VGSecretProtector.Protect(domain.Password, key);
            if (domain.DomainTypeInformation != null)
            {
                // Both the application secret and the user password are protected, whichever
                // AuthenticationType the domain uses.
                domain.DomainTypeInformation.ProtectedClientSecret = VGSecretProtector.Protect(domain.DomainTypeInformation.ClientSecret, key);
                domain.DomainTypeInformation.UserCredentials.ProtectedPassword = VGSecretProtector.Protect(domain.DomainTypeInformation.UserCredentials.Password, key);
                foreach (VGEntraClientCredential credential in domain.DomainTypeInformation.ClientCredentials ?? new System.Collections.Generic.List<VGEntraClientCredentialsInformation>())
                {
                    credential.ProtectedClientSecret = VGSecretProtector.Protect(credential.ClientSecret, key);
                }
            }
            return domain;
        }

        private VGDomain Open(VGDomain domain)
        {
            string key = runtime.GetRepositoryKey();
            // Reverses Protect with the same key and replaces whatever clear values the object
            // held.
            domain.Password = VGSecretProtector.Unprotect(domain.ProtectedPassword, key);
            if (domain.DomainTypeInformation != null)
            {
                domain.DomainTypeInformation.ClientSecret = VGSecretProtector.Unprotect(domain.DomainTypeInformation.ProtectedClientSecret, key);
                domain.DomainTypeInformation.UserCredentials.Password = VGSecretProtector.Unprotect(domain.DomainTypeInformation.UserCredentials.ProtectedPassword, key);
                foreach (VGEntraClientCredential credential in domain.DomainTypeInformation.ClientCredentials ?? new System.Collections.Generic.List<VGEntraClientCredentialsInformation>())
                {
                    credential.ClientSecret = VGSecretProtector.Unprotect(credential.ProtectedClientSecret, key);
                }
            }
            return domain;
        }
    }
}
