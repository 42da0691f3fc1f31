using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model
{
    /// <summary>
    /// One node in the object tree: a library or folder, a source component, or a control or menu
    /// item parsed from source.
    /// </summary>
    class VGPBObjectItem
    {
        public string Name { get; set; }

        /// <summary>
        /// Callers assign this; the shown readers and parsers never fill it, so it starts empty.
        /// </summary>
        public Dictionary<string, VGPBObjectItem> Children { get; set; } = new Dictionary<string, VGPBObjectItem>();

        public string SourceCode { get; set; }

        public PBTypeReader Type { get; set; }

        public string TypeName { get; set; }

        public string FullPath { get; set; }
        
        public object Tag { get; set; }
        
        public string ParentName { get; set; }

        public string ParentId { get; set; }

        /// <summary>
        /// Unique to each item, so that a parsed child finds its parent by the parent's own id only.
        /// </summary>
        public string Id { get; set; } = Guid.NewGuid().ToString();
        
        public string ImageKey { get; set; }

        public VGPBNodeType NodeType { get; set; }

        public string CallingObjectName { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
