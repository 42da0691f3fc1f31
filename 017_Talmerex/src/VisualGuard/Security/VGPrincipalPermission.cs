/*
 * Represents a check on the current principal as a list of name and kind pairs, or as an
 * unrestricted demand that every principal meets. Demand takes the principal of the current
 * runtime, falling back to the thread's principal, and throws SecurityException unless some pair
 * is met; each kind is tested by the private IsGranted switch. Union, Intersect, IsSubsetOf and
 * Copy combine demands as sets of pairs, and ToXml and FromXml write and read them as Demand
 * children of an IPermission element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Security.Permissions;
using System.Threading;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>
    /// A demand on the current principal: a granted permission (Right), a role (Role), or the user
    /// or a #role (Identity). A union is met when any of its parts is.
    /// </summary>
    public class VGPrincipalPermission : IPermission, IUnrestrictedPermission
    {
        /// <summary>
        /// Each pair is one alternative; pairs are compared by exact name and kind, so names
        /// differing only in case count as different parts.
        /// </summary>
        private readonly List<KeyValuePair<string, VGPermissionType>> demands = new List<KeyValuePair<string, VGPermissionType>>();
        private readonly bool unrestricted;

        public VGPrincipalPermission(string name, VGPermissionType type)
        {
            demands.Add(new KeyValuePair<string, VGPermissionType>(name, type));
        }

        public VGPrincipalPermission(PermissionState state)
        {
            unrestricted = state == PermissionState.Unrestricted;
        }

        private VGPrincipalPermission(IEnumerable<KeyValuePair<string, VGPermissionType>> parts)
        {
            demands.AddRange(parts);
        }

        public bool IsUnrestricted() => unrestricted;

        /// <summary>True when the principal meets one of the parts of the demand.</summary>
        public bool IsGranted(VGIPrincipal principal)
        {
            if (unrestricted)
            {
                return true;
            }
            if (principal == null)
            {
                return false;
            }
            // An empty list, as the PermissionState.None constructor leaves it, grants nothing.
            return demands.Any(d => IsGranted(principal, d.Key, d.Value));
        }

        private static bool IsGranted(VGIPrincipal principal, string name, VGPermissionType type)
        {
            switch (type)
            {
                case VGPermissionType.Right:
                case VGPermissionType.Generic:
                    return principal.HasPermission(name);
                case VGPermissionType.Role:
                    // "#Admin" checks the role Admin; a plain name passes as a role name or as a
                    // permission full name.
                    if (name != null && name.StartsWith("#", StringComparison.Ordinal))
                    {
                        return principal.IsInRole(name.Substring(1));
                    }
                    return principal.IsInRole(name) || principal.HasPermission(name);
                case VGPermissionType.Identity:
                    if (name != null && name.StartsWith("#", StringComparison.Ordinal))
                    {
                        return principal.IsInRole(name.Substring(1));
                    }
                    // Without #, the user name must match, ignoring case.
                    return string.Equals(principal.Identity.Name, name, StringComparison.OrdinalIgnoreCase);
                default:
                    return false;
            }
        }

        /// <summary>Throws a SecurityException unless the current principal meets the demand.</summary>
        public void Demand()
        {
            // With neither principal set, IsGranted gets null and the demand fails unless
            // unrestricted.
            VGIPrincipal principal = VGSecurityManager.Runtime.Principal ?? Thread.CurrentPrincipal as VGIPrincipal;
            if (!IsGranted(principal))
            {
                // The message lists every part, for example: Right '\Employees\Edit' or Role
                // '#Admin'.
                throw new SecurityException("the current user does not have " + string.Join(" or ", demands.Select(d => d.Value + " '" + d.Key + "'").ToArray()));
            }
        }

        public IPermission Union(IPermission target)
        {
            VGPrincipalPermission other = target as VGPrincipalPermission;
            // A null target just copies this demand; any other permission class is rejected.
            if (target != null && other == null)
            {
                throw new ArgumentException("the permission must be a VGPrincipalPermission", "target");
            }
            if (unrestricted || (other != null && other.unrestricted))
            {
                return new VGPrincipalPermission(PermissionState.Unrestricted);
            }
            // Duplicate pairs are kept, which changes no result since a union is met by any part.
            return new VGPrincipalPermission(other == null ? demands : demands.Concat(other.demands));
        }

        public IPermission Intersect(IPermission target)
        {
            VGPrincipalPermission other = target as VGPrincipalPermission;
            if (other == null)
            {
                return null;
            }
            if (unrestricted)
            {
                return other.Copy();
            }
            // Keeps this side's pairs that are found in other, or all of them when other is
            // unrestricted; an empty result gives null.
            List<KeyValuePair<string, VGPermissionType>> common = demands.Where(d => other.unrestricted || other.demands.Contains(d)).ToList();
            return common.Count == 0 ? null : new VGPrincipalPermission(common);
        }

        public bool IsSubsetOf(IPermission target)
        {
            VGPrincipalPermission other = target as VGPrincipalPermission;
            if (other == null)
            {
                // Against null or another class, only an empty restricted demand counts as a
                // subset.
                return demands.Count == 0 && !unrestricted;
            }
            // An unrestricted demand is a subset only of another unrestricted one.
            return other.unrestricted || (!unrestricted && demands.All(d => other.demands.Contains(d)));
        }

        public IPermission Copy() => unrestricted ? new VGPrincipalPermission(PermissionState.Unrestricted) : new VGPrincipalPermission(demands);

        public SecurityElement ToXml()
        {
            SecurityElement element = new SecurityElement("IPermission");
            // SecurityElement rejects double quotes in attribute values, so they are swapped for
            // single ones.
            element.AddAttribute("class", GetType().AssemblyQualifiedName.Replace('"', '\''));
            element.AddAttribute("version", "1");
            if (unrestricted)
            {
                element.AddAttribute("Unrestricted", "true");
            }
            foreach (KeyValuePair<string, VGPermissionType> demand in demands)
            {
                SecurityElement child = new SecurityElement("Demand");
                // Escape turns characters such as < and & into entities that an attribute value
                // may hold.
                child.AddAttribute("Name", SecurityElement.Escape(demand.Key));
                child.AddAttribute("Type", demand.Value.ToString());
                element.AddChild(child);
            }
            return element;
        }

        public void FromXml(SecurityElement e)
        {
            // Clears first, so an element with no children leaves an empty demand.
            demands.Clear();
            if (e.Children == null)
            {
                return;
            }
            foreach (SecurityElement child in e.Children)
            {
                // Enum.Parse throws when a child's Type attribute is missing or names no
                // VGPermissionType member.
                demands.Add(new KeyValuePair<string, VGPermissionType>(child.Attribute("Name"), (VGPermissionType)Enum.Parse(typeof(VGPermissionType), child.Attribute("Type"))));
            }
        }
    }
}
