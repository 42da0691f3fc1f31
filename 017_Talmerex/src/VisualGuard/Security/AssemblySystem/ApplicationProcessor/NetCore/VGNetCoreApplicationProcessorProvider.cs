/*
 * Answers the action designer's questions about a .NET Core application loaded by a
 * VGNetCoreApplicationProcessor. A type is found by its assembly-qualified name through
 * Type.GetType in the current domain, and its fields, properties and events are turned into
 * serializable detail objects. The language is read from the processor's first assembly, and the
 * name from the domain data under the processor's key. The security action list is delegated to
 * the processor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.NetCore
{
    /// <summary>The types and members of a .NET (Core) application loaded by a <see cref="VGNetCoreApplicationProcessor"/>.</summary>
    public sealed class VGNetCoreApplicationProcessorProvider : VGIApplicationProcessorProvider
    {
        /// <summary>
        /// Public and non-public, instance and static members; without FlattenHierarchy, static
        /// members of base types are not returned.
        /// </summary>
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The processor whose assemblies and domain are read; that processor's GetProvider builds
        /// one provider and reuses it.
        /// </summary>
        private readonly VGNetCoreApplicationProcessor processor;

        internal VGNetCoreApplicationProcessorProvider(VGNetCoreApplicationProcessor processor)
        {
            this.processor = processor;
        }

        public VGApplicationProcessorProviderType Type => VGApplicationProcessorProviderType.NetCoreProcess;

        public List<VGActionTransferTypeDetails> GetTypes(bool isSupportedOnly)
        {
            // Types that share a full name collapse to the first one seen, and the rest are sorted
            // by short name, so two Grid types from different namespaces both stay and sit side by
            // side.
            return VGSecurityAction.GetSupportedTypes(isSupportedOnly)
                .GroupBy(t => t.FullName).Select(g => g.First()).OrderBy(t => t.Name)
                .Select(Details).ToList();
        }

        public VGActionTransferTypeDetails GetSelectedType(VGApplicationProcessorProviderArgs args)
        {
            System.Type type = Find(args);
            // Null when the name is empty or the type cannot be resolved here.
            return type == null ? null : Details(type);
        }

        public List<VGActionTransferMemberDetails> GetEvents(VGApplicationProcessorProviderArgs args)
        {
            System.Type type = Find(args);
            // IsStatic is reported as false for events, whether or not they are static.
            return type == null ? new List<VGActionTransferMemberDetails>() : type.GetEvents(Members).Select(e => Details(e, e.EventHandlerType, false)).ToList();
        }

        /// <summary>The events of the type of the field or property named in the arguments.</summary>
        public List<VGActionTransferMemberDetails> GetEventsFromField(VGApplicationProcessorProviderArgs args)
        {
            System.Type type = Find(args);
            // A null MemberName is looked up as an empty name; when several members share the
            // name, only the first match is used.
            MemberInfo member = type == null ? null : type.GetMember(args.MemberName ?? string.Empty, Members).FirstOrDefault();
            // Only fields and properties yield a type, so a method of that name gives an empty
            // list.
            System.Type memberType = (member as FieldInfo)?.FieldType ?? (member as PropertyInfo)?.PropertyType;
            return memberType == null ? new List<VGActionTransferMemberDetails>() : memberType.GetEvents(Members).Select(e => Details(e, e.EventHandlerType, false)).ToList();
        }

        public List<VGActionTransferMemberDetails> GetFields(VGApplicationProcessorProviderArgs args)
        {
            System.Type type = Find(args);
            // Private fields are left out unless ShowAll is set; protected and internal fields are
            // always listed.
            return type == null ? new List<VGActionTransferMemberDetails>() : type.GetFields(Members).Where(f => args.ShowAll || !f.IsPrivate).Select(f => Details(f, f.FieldType, f.IsStatic)).ToList();
        }

        public List<VGActionTransferMemberDetails> GetProperties(VGApplicationProcessorProviderArgs args)
        {
            System.Type type = Find(args);
            // Unlike fields, properties are not filtered by ShowAll, and each one is reported as
            // non-static.
            return type == null ? new List<VGActionTransferMemberDetails>() : type.GetProperties(Members).Select(p => Details(p, p.PropertyType, false)).ToList();
        }

        /// <summary>"VB.Net" when the application references Microsoft.VisualBasic, else "C#".</summary>
        public string GetLanguageType()
        {
            // Load adds the application before the other assemblies, so it is the first entry;
            // before Load the list is empty and the answer is C#.
            Assembly application = processor.Assemblies.FirstOrDefault();
            bool vb = application != null && application.GetReferencedAssemblies().Any(r => r.Name == "Microsoft.VisualBasic");
            return vb ? Scripting.VGScripting.VBNet : Scripting.VGScripting.CSharp;
        }

        /// <summary>The name of the application's file, else "Application".</summary>
        public string GetApplicationName()
        {
            // A Domain that is still null (before Initialize) or missing domain data gives the
            // default; for example, a path ending in Shop.exe gives Shop.
            string path = processor.Domain == null ? null : processor.Domain.GetData(VGNetCoreApplicationProcessor.ApplicationFilePathKey) as string;
            return string.IsNullOrEmpty(path) ? "Application" : Path.GetFileNameWithoutExtension(path);
        }

        public IDictionary<string, string> GetSecurityActionList() => processor.GetSecurityActionList();

        private static System.Type Find(VGApplicationProcessorProviderArgs args)
        {
            // Passing false makes a type that cannot be found come back as null instead of
            // throwing.
            return string.IsNullOrEmpty(args.TypeAssemblyQualifiedName) ? null : System.Type.GetType(args.TypeAssemblyQualifiedName, false);
        }

        private static VGActionTransferTypeDetails Details(System.Type type)
        {
            // BaseTypeFullName joins the base type's full name and its namespace with a comma, so
            // a class that derives from object gets System.Object,System.
            return new VGActionTransferTypeDetails
            {
                AssemblyName = type.Assembly.FullName,
                AssemblyLocation = type.Assembly.Location,
                Namespace = type.Namespace,
                TypeName = type.Name,
                TypeFullName = type.FullName,
                TypeAssemblyQualifiedName = type.AssemblyQualifiedName,
                BaseTypeFullName = type.BaseType == null ? null : type.BaseType.FullName + "," + type.BaseType.Namespace
            };
        }

        private static VGActionTransferMemberDetails Details(MemberInfo member, System.Type memberType, bool isStatic)
        {
            // MemberType is the MemberTypes name, such as Field or Event; for inherited members,
            // DeclaringTypeFullName names the base type.
            return new VGActionTransferMemberDetails
            {
                Name = member.Name,
                MemberType = member.MemberType.ToString(),
                TypeFullName = memberType == null ? null : memberType.FullName,
                DeclaringTypeFullName = member.DeclaringType == null ? null : member.DeclaringType.FullName,
                IsStatic = isStatic
            };
        }
    }
}
