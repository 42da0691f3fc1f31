using System;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Reader
{
    /// <summary>
    /// One object of a PowerBuilder library (.pbl), as its directory entry describes it: an
    /// exported source ("w_main.srw") or the compiled object ("w_main.win").
    /// </summary>
    internal class PblEntry
    {
        /// <summary>The object's name without its extension ("w_main").</summary>
        public string Name { get; set; }

        /// <summary>The entry's extension with its leading dot (".srw").</summary>
        public string Extension { get; set; }

        public PBTypeReader Type { get; set; }

        /// <summary>True for source entries (extensions .sr?), whose content is PowerScript text.</summary>
        public bool IsSource { get; set; }

        /// <summary>Offset in the library of the entry's first data block.</summary>
        public long DataOffset { get; set; }

        /// <summary>Size in bytes of the object's stored data, its comment included.</summary>
        public int Size { get; set; }

        /// <summary>Size in bytes of the comment stored ahead of the object's data.</summary>
        public int CommentLength { get; set; }

        public DateTime ModificationTime { get; set; }

        public string FullName
        {
            get { return Name + Extension; }
        }

        public override string ToString()
        {
            return FullName;
        }
    }
}
