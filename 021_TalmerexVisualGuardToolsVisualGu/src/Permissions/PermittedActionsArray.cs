/*
 * Pairs a permission node with the permission sets linked to it. ToString renders the names of the
 * sets as one formatted line and skips any set that has been disposed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionSets;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Permissions
{
    public class PermittedActionsArray
    {
        private PermissionNode perm;
        private PermissionSetNode[] permSets;

        public PermittedActionsArray(PermissionNode perm, PermissionSetNode[] permSets)
        {
            this.perm = perm;
            this.permSets = permSets;
        }

        /// <summary>
        /// Get the permission sets linked to a permission.
        /// </summary>
        public PermissionSetNode[] PermissionSets
        {
            get { return permSets; }
            set
            {
                permSets = value;
            }
        }

        /// <summary>
        /// Get the permission
        /// </summary>
        public PermissionNode Permission
        {
            get { return perm; }
        }

        /// <summary>
        /// String representation of PermittedActionsArray object.
        /// </summary>
        /// <returns>String</returns>
        public override string ToString()
        {
            // A disposed permission yields null rather than text.
            if (perm.IsDisposed) return null;

            if (permSets == null || permSets.Length == 0)
                return SR.NoneText;

            StringBuilder builder = new StringBuilder();

            foreach (PermissionSetNode node in permSets)
            {
                if (!node.IsDisposed)
                {
                    builder.Append(node.Name);
                    builder.Append(",");
                }
            }

            // Drops the trailing comma: for sets A, B (disposed) and C, the builder holds "A,C,"
            // and becomes "A,C". If every set is disposed, the builder stays empty and an empty
            // name list is formatted.
            if (builder.Length > 0)
                builder.Remove(builder.Length - 1, 1);

            return SR.PermissionSetsPropertyText(builder.ToString());
        }
    }
}
