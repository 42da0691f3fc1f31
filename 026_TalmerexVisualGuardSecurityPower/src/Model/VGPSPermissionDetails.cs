/*
 * Links a permission identifier to its list of extensions, each carrying a CRUD matrix.
 */
using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.PowerServer.Model
{
    internal sealed class VGPSPermissionDetails
    {
        public Guid Id { get; set; }

        public List<VGPSPermissionExtension> PermissionExtensions { get; set; }
    }
}
