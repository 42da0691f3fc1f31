/*
 * Pairs a role with the repository that holds it, and renders the role's granted permission sets
 * as one line of display text. Each property is recomputed on every read: the role node comes from
 * RoleNode.Create, the set collection comes from a new runtime query, and the node list is rebuilt
 * from that query. Nothing is cached between calls.
 */
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;
using System.Text;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Roles
{
    /// <summary>
    /// Class responsible for role's permission-set relation management.
    /// </summary>
    internal sealed class RolePermissionSetRelation
    {
        #region Properties
        public RepositoryNode Repository { get; private set; }

        public VGRole objVGRole { get; private set; }

        public RoleNode objRoleNode
        {
            get { return RoleNode.Create(Repository, objVGRole); }
        }

        public VGPermissionSetCollection lstVGPermissionSets
        {
            // Queried again on each get, and ToString reads this property up to three times.
            get { return Repository.Runtime.PermissionSets.GetPermissionSetInRole(objVGRole); }
        }

        public List<PermissionSetNode> lstPermissionSetNodes
        {
            get
            {
                // A new list is built on each access, with one PermissionSetNode.Create call for
                // each set returned by a fresh query.
                List<PermissionSetNode> lstPermissionSetNodes = new List<PermissionSetNode>();
                foreach (VGPermissionSet p in lstVGPermissionSets)
                {
                    lstPermissionSetNodes.Add(PermissionSetNode.Create(Repository, p));
                }
                return lstPermissionSetNodes;
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the RolePermissionSetRelation class.
        /// </summary>
        /// <param name="objRole"><see cref="VGRole"/> object.</param>
        public RolePermissionSetRelation(RepositoryNode repository, VGRole objRole)
        {
            // Both arguments are checked with CheckForNullReference before being stored. The
            // setters are private, so the role and repository stay fixed after construction.
            VGArgumentValidation.CheckForNullReference(objRole, "role");
            VGArgumentValidation.CheckForNullReference(repository, "repository");
            this.objVGRole = objRole;
            this.Repository = repository;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            if (objVGRole == null)
            {
                return null;
            }
            if (lstVGPermissionSets == null || lstVGPermissionSets.Count == 0)
            {
                return SR.NoneText;
            }
            StringBuilder sb = new StringBuilder();
            foreach (VGPermissionSet p in lstVGPermissionSets)
            {
                if (p != null)
                {
                    // For a shared role, each set name gets the name of the role's own application
                    // as a prefix, giving entries such as AppName.SetName. The application is
                    // looked up again for every set.
                    if (objVGRole.IsSharedRole)
                    {
                        VGApplication app = Repository.Runtime.Application.GetApplication(objVGRole.ApplicationId);
                        sb.Append(app.Name);
                        sb.Append(".");
                    }
                    sb.Append(p.Name);
                    sb.Append(",");
                }
            }
            // Removes the trailing comma. For example, sets Read and Write on a non-shared role
            // build "Read,Write," and leave "Read,Write" for the resource text.
            if (sb.Length > 0) { sb.Remove(sb.Length - 1, 1); }
            // Reached when every entry in the collection was null, so nothing was appended.
            if (sb.ToString().Length == 0) return SR.NoneText;

            return SR.GrantedPermissionSetsPropertyText(sb.ToString());
        }
        #endregion
    }
}
