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
        /// Callers assign this; the shown readers and parsers never fill it.
        /// </summary>
        public Dictionary<string, VGPBObjectItem> Children { get; set; }

        public string SourceCode { get; set; }

        public PBTypeReader Type { get; set; }

        public string TypeName { get; set; }

        public string FullPath { get; set; }
        
        public object Tag { get; set; }
        
        public string ParentName { get; set; }

        public string ParentId { get; set; }

        public string Id { get; set; }
        
        public string ImageKey { get; set; }

        public VGPBNodeType NodeType { get; set; }

        public string CallingObjectName { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }
}
