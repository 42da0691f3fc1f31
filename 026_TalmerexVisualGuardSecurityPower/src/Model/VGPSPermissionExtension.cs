/*
 * Describes one permission extension by identifier, name and type string, with a CrudMatrix of
 * per-component CRUD grants.
 */
using System;
using System.Collections.Generic;
namespace Talmerex.VisualGuard.Security.PowerServer.Model
{
    internal sealed class VGPSPermissionExtension
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public List<VGPSCRUD> CrudMatrix { get; set; }
    }
}
