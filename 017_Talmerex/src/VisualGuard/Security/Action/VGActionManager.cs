/*
 * Reads and edits the security actions held by permissions in the runtime's file repository. Every
 * method first resolves the permission passed in to the repository's own copy by its Id through
 * Stored, so edits land on the stored object rather than on the caller's instance. Each change
 * stamps LastModification and saves the storage before returning. Actions go out wrapped as
 * VGAction around a VGGrantedAction, and the update and read methods cast InternalAction back to
 * VGGrantedAction, so any other kind makes the cast throw.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talmerex.VisualGuard.Security.Files.Repository;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Security.Action
{
    /// <summary>The security actions of the repository's permissions (VGSecurityRuntime.Actions).</summary>
    public class VGActionManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGActionManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        private VGFileRepositoryStorage Storage => runtime.Storage;

        public List<VGAction> GetAllActionFromPermission(VGPermission permission)
        {
            // Throws ArgumentException through Stored when the permission's Id is not in the
            // repository.
            return Stored(permission).Actions.Select(a => new VGAction(new VGGrantedAction(a))).ToList();
        }

        /// <summary>Gives the permission a copy of the action (with its own identity).</summary>
        public VGAction AddActionToPermission(VGPermission permission, object grantedAction)
        {
            VGIGrantedAction source = grantedAction as VGIGrantedAction;
            if (source == null)
            {
                throw new ArgumentException("the action is not a granted action", "grantedAction");
            }
            // The returned VGAction wraps this duplicate, not the argument.
            VGGrantedAction copy = new VGGrantedAction(source.Action).Duplicate(permission);
            VGPermission stored = Stored(permission);
            stored.Actions.Add(copy.Action);
            stored.LastModification = DateTime.Now;
            // Saving happens on each call, so a series of edits writes the repository once per
            // edit.
            Storage.Save();
            return new VGAction(copy);
        }

        public void UpdateAction(VGPermission permission, VGAction action)
        {
            VGPermission stored = Stored(permission);
            // Matching is by Id only, so the replacement keeps the old action's position in the
            // list.
            int index = stored.Actions.FindIndex(a => a.Id == action.Id);
            if (index < 0)
            {
                throw new ArgumentException("the action is not an action of the permission", "action");
            }
            stored.Actions[index] = ((VGGrantedAction)action.InternalAction).Action;
            stored.LastModification = DateTime.Now;
            Storage.Save();
        }

        public void DeleteAction(VGPermission permission, VGAction action)
        {
            VGPermission stored = Stored(permission);
            // An Id that matches nothing removes nothing, but the permission is still stamped and
            // the storage still saved.
            stored.Actions.RemoveAll(a => a.Id == action.Id);
            stored.LastModification = DateTime.Now;
            Storage.Save();
        }

        public string GetTargetTypeName(VGAction action) => ((VGGrantedAction)action.InternalAction).Action.TargetType;

        /// <summary>The event the action runs on, as the repository holds it (empty: when SetSecurity is called).</summary>
        public string GetEventName(VGAction action) => ((VGGrantedAction)action.InternalAction).EventName;

        /// <summary>The condition of the action, as the repository holds it (empty: always).</summary>
        public string GetConditionExpression(VGAction action) => ((VGGrantedAction)action.InternalAction).ConditionExpression;

        private VGPermission Stored(VGPermission permission)
        {
            // A permission whose Id is absent from the repository stops every public method here
            // with an ArgumentException.
            VGPermission stored = Storage.FindPermission(permission.Id);
            if (stored == null)
            {
                throw new ArgumentException("the permission is not in the repository", "permission");
            }
            return stored;
        }
    }
}
