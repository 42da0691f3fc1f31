using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.DataWindow;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;
using System;
using System.Linq;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor
{
    /// <summary>
    /// Types of PowerBuilder objects and controls read from the source code.
    /// </summary>
    public enum PBTypeReader
    {
        /// <summary>
        /// Unknown type
        /// </summary>
        UNKNOWN,
        /// <summary>
        /// Application type
        /// </summary>
        APPLICATION,
        /// <summary>
        /// Window type
        /// </summary>
        WINDOW,
        /// <summary>
        /// DataWindow type
        /// </summary>
        DATAWINDOW,
        /// <summary>
        /// Function type
        /// </summary>
        FUNCTION,
        /// <summary>
        /// Menu type
        /// </summary>
        MENU,
        /// <summary>
        /// Query type
        /// </summary>
        QUERY,
        /// <summary>
        /// Structure
        /// </summary>
        STRUCTURE,
        /// <summary>
        /// User object type
        /// </summary>
        USEROBJECT,
        /// <summary>
        /// Pipeline type
        /// </summary>
        PIPELINE,
        /// <summary>
        /// Project type
        /// </summary>
        PROJECT,
        /// <summary>
        /// DataWindow with partial support as no implementation so far (Header, Table and xml declaration not understood)
        /// </summary>
        PBPERFORMANCE,
        /// <summary>
        /// The members below are control kinds, and TEXT and COLUMN are the targets of the
        /// DataWindow type parse. Enum.TryParse matches by member name, so renaming these members
        /// changes which raw types resolve.
        /// </summary>
        INTERNAL,
        ERROR,
        COLUMN,
        TEXT,
        EDITMASK,
        STATICTEXT,
        GROUPBOX,
        COMMANDBUTTON,
        RADIOBUTTON,
        SINGLELINEEDIT,
        PICTURE,
        RECTANGLE,
        DROPDOWNLISTBOX,
        TABBEDBAR,
        RIBBONBAR,
        LISTBOX,
        STATICHYPERLINK,
        MULTILINEEDIT,
        TAB
    }

    /// <summary>
    /// PowerBuilder file types.
    /// </summary>
    [Obsolete("Not in use", true)]
    public enum PBFileType
    {
        /// <summary>
        /// Application type
        /// </summary>
        PBTFile,
        /// <summary>
        /// Project type
        /// </summary>
        PBProjFile
    }

    /// <summary>
    /// Represents a VisualEditor object item
    /// </summary>
    [Obsolete("Not in use", true)]
    internal enum VEAttributeType
    {
        /// <summary>
        /// Component name
        /// </summary>
        PB_ComponentName,
        /// <summary>
        /// Type name
        /// </summary>
        Type,
        /// <summary>
        /// PowerBuilder type
        /// </summary>
        PB_Type,
        /// <summary>
        /// Last modification date
        /// </summary>
        ModificationDate,
        /// <summary>
        /// Component size in Repository
        /// </summary>
        PB_ComponentSize,
        /// <summary>
        /// PowerBuilder version
        /// </summary>
        Version,
        /// <summary>
        /// Component size in ORCA format
        /// </summary>
        Size,
        /// <summary>
        /// File name in .PBL file
        /// </summary>
        FileName,
        /// <summary>
        /// Position in .PBL file
        /// </summary>
        PhysicalFullPath,
        /// <summary>
        /// Comment in .PBL file
        /// </summary>
        Comment,
        /// <summary>
        /// PowerBuilder type given by Orca API for .PBL file and by the PBTReader class for .PBT files
        /// </summary>
        PB_InternalType,
    }
}
