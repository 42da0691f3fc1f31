/*
 * Describes one permission by identifier, containing folder identifier, short and full names, a
 * description and an untyped attributes array.
 */
using System;
namespace Talmerex.VisualGuard.Security.PowerServer.Model
{
    internal sealed class VGPSPermission
    {
        public Guid Id { get; set; }
        public Guid FolderId { get; set; }
        public string Name { get; set; }
        public string FullName { get; set; }
        public string Description { get; set; }
        public object[] Attributes { get; set; }
    }
}
