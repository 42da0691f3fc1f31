using System;
using System.Collections;
using System.Runtime.Serialization;

namespace Talmerex.VisualGuard.Security.Permission
{
    /// <summary>The arguments of a granted action, by name (for example "PropertyValues", "SourceCode").</summary>
    [Serializable]
    public class VGHashtable : Hashtable
    {
        public VGHashtable()
        {
        }

        public VGHashtable(Hashtable values)
            : base(values ?? new Hashtable())
        {
        }

        protected VGHashtable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
