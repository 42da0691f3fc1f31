using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor.Model;

namespace Talmerex.VisualGuard.Security.Tools.PBSecurityEditor
{
    /// <summary>
    /// Base of the parsers that read the source text of a PowerBuilder object (window, DataWindow,
    /// menu, user object) and return the objects declared inside it, keyed by name.
    /// </summary>
    internal abstract class VGPBParser
    {
        /// <summary>
        /// Returns the objects declared in the source, keyed by name. Each item names the object it
        /// is declared within in ParentName; parent is the name of the object being parsed.
        /// </summary>
        public abstract Dictionary<string, VGPBObjectItem> Parse(string sourceCode, string parent);

        /// <summary>
        /// Image key of the object tree for a PowerBuilder type name as written in the source
        /// ("commandbutton", "column", "text", ...). Names of no known kind get "Information".
        /// </summary>
        protected string GetImageKey(string typeName)
        {
            switch ((typeName ?? string.Empty).Trim().ToLowerInvariant())
            {
                case "window":
                    return "Window";
                case "datawindow":
                case "datastore":
                    return "DataWindow";
                case "menu":
                    return "Menu";
                case "userobject":
                case "editmask":
                case "picture":
                case "rectangle":
                case "tabbedbar":
                case "ribbonbar":
                case "statichyperlink":
                    return "UserObject";
                case "column":
                case "compute":
                case "singlelineedit":
                    return "Column2";
                case "text":
                case "statictext":
                    return "StaticText";
                case "groupbox":
                    return "GroupBox";
                case "commandbutton":
                case "button":
                case "picturebutton":
                    return "CommandButton";
                case "radiobutton":
                case "checkbox":
                    return "RadioButton";
                case "dropdownlistbox":
                case "dropdownpicturelistbox":
                    return "DropdownListBox";
                case "listbox":
                case "picturelistbox":
                    return "ListBox";
                case "multilineedit":
                case "richtextedit":
                    return "MultilineEdit";
                case "tab":
                case "userobjecttab":
                    return "Tab";
                default:
                    return "Information";
            }
        }
    }
}
