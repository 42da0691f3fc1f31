/*
 * Turns the attribute's properties into a VGPrincipalPermission: Unrestricted from the base
 * attribute gives a demand every principal meets, otherwise a single Name and Type pair.
 */
using System;
using System.Security;
using System.Security.Permissions;

namespace Talmerex.VisualGuard.Security
{
    /// <summary>Declarative form of <see cref="VGPrincipalPermission"/>: [VGPrincipalPermission(SecurityAction.Demand, Name = ..., Type = ...)].</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public sealed class VGPrincipalPermissionAttribute : CodeAccessSecurityAttribute
    {
        public VGPrincipalPermissionAttribute(SecurityAction action) : base(action)
        {
        }

        public string Name { get; set; }

        /// <summary>
        /// Left unset, Type keeps the enum default Right (0), so Name is read as a permission full
        /// name.
        /// </summary>
        public VGPermissionType Type { get; set; }

        public override IPermission CreatePermission()
        {
            if (Unrestricted)
            {
                return new VGPrincipalPermission(PermissionState.Unrestricted);
            }
            return new VGPrincipalPermission(Name, Type);
        }
    }
}
