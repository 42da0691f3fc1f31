/*
 * Builds tree nodes that stand for types, fields, properties, events and code comments. Each node
 * carries the reflected object in value and an icon index into one shared static ImageList. The
 * static constructor fills that list with bitmaps embedded beside this class for a fixed set of
 * types, plus a fallback image. The GetImageIndex overloads resolve a Type, a type-detail object
 * or a type-name string to an index, walking base types and then asking a ToolboxItem for a
 * bitmap, and cache what they find. GetReflectionNodeKey turns a type and node text into a Tag
 * string, with version, culture and public key token stripped from the assembly-qualified name.
 */
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using System.Reflection;
using System.Web.UI;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.AssemblySystem;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Action.Design
{
    /// <summary>
    /// A TreeNode whose image indices are valid only in ReflectionNode.ImageList, so any TreeView
    /// showing these nodes must be given that list.
    /// </summary>
    public class ReflectionNode : TreeNode, IDisposable
    {
        /// <summary>
        /// Maps a type to an image index. It is seeded with the predefined types and grows whenever
        /// GetImageIndex resolves a type through one of its base types, so later lookups for that
        /// type hit directly.
        /// </summary>
        private static Dictionary<Type, int> imageLookUp = new Dictionary<Type, int>();
        /// <summary>
        /// Holds images taken from ToolboxItem bitmaps, kept apart from imageLookUp so the
        /// base-type walk never returns them for a derived type.
        /// </summary>
        private static Dictionary<Type, int> toolBoxImageLookUp = new Dictionary<Type, int>();
        private static ImageList imageList = new ImageList();
        /// <summary>
        /// Index of the bitmap named after System.Object, returned whenever no better image is
        /// found.
        /// </summary>
        private static int defaultImageIndex;

        /// <summary>
        /// The reflected object shown by the node: a Type, FieldInfo, PropertyInfo, EventInfo,
        /// CodeComment, type-detail object or a caller-supplied value. Dispose sets it to null.
        /// </summary>
        public object value;

        static ReflectionNode()
        {
            // Types that get their own icon; each needs an embedded bitmap resource named after
            // either its full name or its short name.
            Type[] predefinedImageTypes = new Type[]
                                              {
                                                  typeof(AppDomain), typeof(Assembly), typeof(DataSet),
                                                  typeof(System.Windows.Forms.Form), typeof(System.Windows.Forms.UserControl), typeof(EventInfo), typeof(CodeNamespace),
                                                  typeof(DirectoryInfo), typeof(Page), typeof(System.Web.UI.UserControl), 
                                                  typeof(CodeComment)
                                              };

            foreach (Type t in predefinedImageTypes)
            {
                Bitmap bmp = null;

                try
                {
                    // The resource is looked up relative to this class's namespace; a missing
                    // resource throws, which is swallowed so the short-name resource can be tried
                    // next.
                    bmp = new Bitmap(typeof (ReflectionNode), t.FullName + ".bmp");
                }
                catch (Exception)
                {
                }

                if (bmp == null)
                {
                    // This second attempt is not inside a try, so each listed type must have at
                    // least one of the two resources for the static constructor to complete.
                    bmp = new Bitmap(typeof(ReflectionNode), t.Name + ".bmp");
                }
                                
                // Pixels of Color.Transparent in the bitmap are treated as transparent by the
                // list.
                int index = imageList.Images.Add(bmp, Color.Transparent);
                imageLookUp.Add(t, index);
            }

            // Added after the predefined types, so its index follows theirs.
            defaultImageIndex = imageList.Images.Add(new Bitmap(typeof(ReflectionNode), typeof(object).Name + ".bmp"), Color.Transparent);
        }

        public ReflectionNode([SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification="ImageIndex is initialized at static constructor.")] string nodeText, Type type, object nodeValue) : base(nodeText)
        {
            // Toolbox lookup is on here, so a type with no predefined or base-type image can still
            // get its toolbox bitmap.
            this.ImageIndex = GetImageIndex(type, true);

            this.SelectedImageIndex = this.ImageIndex;
            value = nodeValue;

            // Tag holds "trimmed assembly-qualified name:nodeText", or NULLTYPE when type is null,
            // so nodes of the same type and text get equal keys regardless of assembly version.
            this.Tag = GetReflectionNodeKey(type, nodeText);
        }

        public ReflectionNode([SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "ImageIndex is initialized at static constructor.")] string nodeText, VGActionTransferTypeDetails type)
            : base(nodeText)
        {
            // The type-detail object is resolved to a live Type by its stored assembly-qualified
            // name; if that fails, the default image is used.
            this.ImageIndex = GetImageIndex(type, true);

            this.SelectedImageIndex = this.ImageIndex;
            this.value = type;

            this.Tag = GetReflectionNodeKey(type, nodeText);
        }

        /// <summary>
        /// Field and property nodes take their icon from the member's declared type and set no Tag.
        /// </summary>
        public ReflectionNode(FieldInfo field) : base(field.Name)
        {
            this.value = field;
            this.ImageIndex = GetImageIndex(field.FieldType, true);

            this.SelectedImageIndex = this.ImageIndex;
        }

        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "ImageIndex is initialized at static constructor.")]
        public ReflectionNode(PropertyInfo prop) : base(prop.Name)
        {
            this.value = prop;
            this.ImageIndex = GetImageIndex(prop.PropertyType, true);
            this.SelectedImageIndex = this.ImageIndex;
        }

        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "ImageIndex is initialized at static constructor.")]
        public ReflectionNode(EventInfo eventInfo) : base(eventInfo.Name)
        {
            // Event and comment nodes always use their fixed predefined image, with no type
            // lookup.
            this.ImageIndex = imageLookUp[typeof(EventInfo)];
            this.SelectedImageIndex = this.ImageIndex;
            this.value = eventInfo;
        }

        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "ImageIndex is initialized at static constructor.")]
        public ReflectionNode(CodeComment expression) : base(expression.Text)
        {
            this.ImageIndex = imageLookUp[typeof(CodeComment)];
            this.SelectedImageIndex = this.ImageIndex;
            this.value = expression;
        }

        /// <summary>
        /// Text is the short type name, and value is the Type itself.
        /// </summary>
        [SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", Justification="Literals are not localized.")]        
        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification = "ImageIndex is initialized at static constructor.")]
        public ReflectionNode(Type type) : this(type.Name, type, type)
        {
        }

        /// <summary>
        /// Same key format as the Type overload, but it reads the name stored on the type-detail
        /// object. A node built from a Type and one built from its details therefore get equal keys
        /// when the names differ only in spacing, version, culture or token.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "it is a string")]
        internal static string GetReflectionNodeKey(VGActionTransferTypeDetails type, string nodeText)
        {
            string returnValue = string.Empty;

            if (type == null)
            {
                return "NULLTYPE";
            }

            string typeString = GetSuppressedTypeAssemblyQualifiedName(type.TypeAssemblyQualifiedName);

            returnValue = string.Format("{0}:{1}", typeString, nodeText);

            return returnValue;
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "it is a string")]
        [SuppressMessage("Microsoft.Globalization", "CA1304:SpecifyCultureInfo", MessageId = "System.String.ToLower", Justification = "Clear case of resource pattern match")]
        internal static string GetReflectionNodeKey(Type type, string nodeText)
        {
            string returnValue = string.Empty;

            if (type == null)
            {
                return "NULLTYPE";
            }

            string typeString = GetSuppressedTypeAssemblyQualifiedName(type.AssemblyQualifiedName);

            returnValue = string.Format("{0}:{1}", typeString, nodeText);

            return returnValue;
        }

        /// <summary>
        /// Removes the first occurrence of partToRemove together with its value, up to but not
        /// including the next comma. If no comma follows, everything from the match to the end is
        /// dropped. No match, or a match at position 0, leaves the string unchanged.
        /// </summary>
        private static string SuppressTypeAssemblyQualifiedName(string assemblyQualifiedName, string partToRemove)
        {
            int index = assemblyQualifiedName.IndexOf(partToRemove);

            if (index > 0)
            {
                // The search starts after the part's own text, so the comma found is the one
                // ending its value.
                int end = assemblyQualifiedName.IndexOf(',', index + partToRemove.Length);

                if (end > 0)
                {
                    return assemblyQualifiedName.Substring(0, index) + assemblyQualifiedName.Substring(end);
                }
                
                return assemblyQualifiedName.Substring(0, index);
            }

            return assemblyQualifiedName;
        }

        [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "int", Justification = "it is a string")]
        private static string GetSuppressedTypeAssemblyQualifiedName(string assemblyQualifiedName)
        {
            string assemblyQualifiedNameToUse = assemblyQualifiedName;

            string repeatAssemblyPartVersion = ",Version=";
            string repeatAssemblyPartCulture = ",Culture=";
            string repeatAssemblyPartToken = ",PublicKeyToken=";
            
            // Spaces are removed first so that ", Version=" as the runtime writes it becomes
            // ",Version=" and matches the patterns above.
            string typeString = assemblyQualifiedNameToUse.Replace(" ", String.Empty);

            typeString = SuppressTypeAssemblyQualifiedName(typeString, repeatAssemblyPartVersion);
            typeString = SuppressTypeAssemblyQualifiedName(typeString, repeatAssemblyPartCulture);
            typeString = SuppressTypeAssemblyQualifiedName(typeString, repeatAssemblyPartToken);
            return typeString;
        }

        /// <summary>
        /// Recomputes the icon, for instance with toolbox lookup turned off, and keeps the selected
        /// icon equal to it.
        /// </summary>
        public void ChangeImageIndex(Type type, bool lookForToolBox)
        {
            this.ImageIndex = GetImageIndex(type, lookForToolBox);
            this.SelectedImageIndex = this.ImageIndex;
        }

        /// <summary>
        /// Name used when building or matching dotted event paths: the field name for field nodes,
        /// otherwise the displayed Text.
        /// </summary>
        public string UndecoratedName
        {
            get
            {
                if (value is FieldInfo)
                {
                    return ((FieldInfo)value).Name;
                }

                return Text;
            }
        }

        /// <summary>
        /// Resolution order is an exact entry in imageLookUp, then the nearest base type with an
        /// entry (cached for the derived type), then, if allowed, a ToolboxItem bitmap (cached in
        /// toolBoxImageLookUp), else defaultImageIndex. Because base types are checked first, a
        /// class derived from Form gets the Form icon even if it has its own toolbox bitmap.
        /// </summary>
        [SuppressMessage("Microsoft.Security", "CA2140:TransparentMethodsMustNotReferenceCriticalCode", Justification="scenario is not reachable and ImageIndex is initialized at static constructor.")]
        public static int GetImageIndex(Type type, bool lookForToolBoxItem)
        {
            Type realType = type;

            if (type == null)
            {
                return defaultImageIndex;
            }

            try
            {
                if (realType == null)
                {
                    return defaultImageIndex;
                }

                if (imageLookUp.TryGetValue(realType, out int retIndex))
                {
                    return retIndex;
                }

                // The walk starts at realType itself and climbs BaseType until null. For example,
                // MasterPage derives from System.Web.UI.UserControl, so it resolves to that
                // control's image and is then stored under MasterPage.
                for (Type t = realType; t != null; t = t.BaseType)
                {
                    if (imageLookUp.TryGetValue(t, out retIndex))
                    {
                        // Caching the derived type lets the next call succeed at the first lookup.
                        imageLookUp.Add(realType, retIndex);
                        return retIndex;
                    }
                }

                if (lookForToolBoxItem)
                {
                    if (toolBoxImageLookUp.TryGetValue(realType, out retIndex))
                    {
                        return retIndex;
                    }

                    // ToolboxItem reads the toolbox bitmap tied to the type. When there is none,
                    // nothing is cached and the default index is returned, so the item is built
                    // again on every later call for that type.
                    ToolboxItem item = new ToolboxItem(realType);

                    if (item.Bitmap != null)
                    {
                        retIndex = imageList.Images.Add(item.Bitmap, Color.Transparent);
                        toolBoxImageLookUp.Add(realType, retIndex);
                        return retIndex;
                    }
                }
            }
            catch (TypeLoadException typeLoadException)
            {
                // Loading the type or its bitmap can fail; any exception is traced and mapped to
                // the default image so a node can still be created.
                VGTrace.TraceException(typeLoadException);
                return defaultImageIndex;
            }
            catch (Exception exception)
            {
                VGTrace.TraceException(exception);
                return defaultImageIndex;
            }

            return defaultImageIndex;
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Any exceptionis handled.")]
        public static int GetImageIndex(VGActionTransferTypeDetails type, bool lookForToolBoxItem)
        {
            if (type == null)
            {
                return defaultImageIndex;
            }

            // Type.GetType returns null for a name it cannot find, which maps to the default
            // index.
            Type realType = Type.GetType(type.TypeAssemblyQualifiedName);
            if (realType == null)
            {
                return defaultImageIndex;
            }

            return GetImageIndex(realType, lookForToolBoxItem);
        }

        /// <summary>
        /// Turns a type name into an index. It first tries a few Web UI base types by text match,
        /// then Type.GetType, then Type.GetType on the name without its assembly part, and passes
        /// any Type found to the Type overload.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Any exceptionis handled.")]        
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Any exceptionis handled.")]
        public static int GetImageIndex(string typeString, bool lookForToolBoxItem)
        {
            if (string.IsNullOrEmpty(typeString))
            {
                return defaultImageIndex;
            }

            try
            {
                Type realType;

                // The Web UI types are matched by case-insensitive substring, checked in the order
                // shown, before any type loading. Any name containing "system.web.ui.page",
                // including longer names that begin with it, maps to Page.
                if (typeString.ToLower().Contains("system.web.ui.page"))
                {
                    realType = typeof(Page);
                }
                else if (typeString.ToLower().Contains("system.web.ui.usercontrol"))
                {
                    realType = typeof(System.Web.UI.UserControl);
                }
                else if (typeString.ToLower().Contains("system.web.ui.templatecontrol"))
                {
                    realType = typeof(System.Web.UI.TemplateControl);
                }
                else if (typeString.ToLower().Contains("system.web.ui.masterpage"))
                {
                    realType = typeof(System.Web.UI.MasterPage);
                }
                else
                {
                    // A full assembly-qualified name loads from its assembly; a bare type name is
                    // searched only in the calling assembly and the core library.
                    realType = Type.GetType(typeString);

                    if (realType == null && typeString.Contains(","))
                    {
                        // Retries with the text before the first comma, dropping the assembly
                        // part: "MyNs.MyType,MyLib" is retried as "MyNs.MyType".
                        string[] items = typeString.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                        if (items.Length > 0)
                        {
                            realType = Type.GetType(items[0]);
                        }
                    }
                }

                if (realType == null)
                {
                    return defaultImageIndex;
                }

                return GetImageIndex(realType, lookForToolBoxItem);
            }
            catch (TypeLoadException typeLoadException)
            {
                VGTrace.TraceException(typeLoadException);
                return defaultImageIndex;
            }
            catch (Exception exception)
            {
                VGTrace.TraceException(exception);
                return defaultImageIndex;
            }
        }

        /// <summary>
        /// The shared list that every node's index refers to; views must assign it to
        /// TreeView.ImageList.
        /// </summary>
        public static ImageList ImageList
        {
            get { return imageList; }
        }

        #region IDisposable Members

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only drops the reference held in value; nothing else is released, and calling it again
        /// has the same effect.
        /// </summary>
        protected virtual void Dispose([SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "disposing")] bool disposing)
        {
            // We do not need to check if already disposed
            // because Dispose can be called several times.

            this.value = null;
        }
        #endregion
        #region Destructor

        [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification = "The standard destructor is implemented")]
        [SuppressMessage("Microsoft.Usage", "CA1816:CallGCSuppressFinalizeCorrectly", Justification = "GC.SuppressFinalize is useless because there are no member to free in destructor")]
        ~ReflectionNode()
        {
            this.Dispose(false);
        }
        #endregion
    }
}
