/*
 * Reads and writes the identity clients kept in one list in the repository header. It looks them
 * up by application, inserts or replaces them by Id, and refuses to delete built-in clients. Each
 * change edits that list in place and is then persisted with a single Storage.Save call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.IdentityServer
{
    /// <summary>The identity clients of the applications (VGSecurityRuntime.IdentityAppClients).</summary>
    public class VGIdentityAppClientManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGIdentityAppClientManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public List<VGIdentityAppClient> GetAllIdentityAppClients(Guid applicationId)
        {
            // Returns a new list, so adding to or removing from the result leaves the stored list
            // unchanged; an application with no clients gives an empty list.
            return Storage.Header.IdentityAppClients.Where(c => c.ApplicationId == applicationId).ToList();
        }

        /// <summary>Adds the client, or replaces the stored one with the same id, and saves.</summary>
        public void SaveIdentityAppClient(VGIdentityAppClient client)
        {
            // Matching is by Id only, and the first entry with that Id is replaced, so a changed
            // name or application is stored under the same Id.
            int index = Storage.Header.IdentityAppClients.FindIndex(c => c.Id == client.Id);
            if (index < 0)
            {
                Storage.Header.IdentityAppClients.Add(client);
            }
            else
            {
                Storage.Header.IdentityAppClients[index] = client;
            }
            Storage.Save();
        }

        /// <summary>Deletes the client (a built-in client cannot be deleted).</summary>
        public void DeleteIdentityAppClient(VGIdentityAppClient client)
        {
            // The built-in flag is read from the stored entry, not from the passed object, so
            // clearing IsBuiltIn on the argument does not allow deletion.
            if (Storage.Header.IdentityAppClients.Any(c => c.Id == client.Id && c.IsBuiltIn))
            {
                throw new Common.VGInvalidOperationException("the identity client '" + client.Name + "' comes with the application and cannot be deleted");
            }
            // Removes every entry with that Id; an Id not in the list removes nothing but still
            // saves.
            Storage.Header.IdentityAppClients.RemoveAll(c => c.Id == client.Id);
            Storage.Save();
        }
    }
}
