/*
 * Generated types are cached in a static dictionary guarded by a lock, so each described type is
 * built only once per domain and later calls return the same Type object. Members are gathered
 * from the provider in a fixed order: fields, then properties, then events, with ShowAll set. A
 * name already taken by an earlier member is skipped, so a field beats a property or event of the
 * same name. Each property gets a private backing field with a plain getter and setter. Each event
 * gets a private delegate field with add and remove accessors built on Delegate.Combine and
 * Delegate.Remove.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor
{
    /// <summary>
    /// Builds, for a type of an application running in another process, a stand-in type of the same
    /// full name with its fields, properties and events (as the provider describes them), so that
    /// the action designer can browse it as if it were loaded here. Member types not loaded here
    /// become object (events: EventHandler).
    /// </summary>
    public static class VGDummyTypeGenerationHelper
    {
        /// <summary>
        /// Keyed by the assembly-qualified name, or by the full name when that is null. Run-only
        /// dynamic assemblies stay loaded for the life of the domain.
        /// </summary>
        private static readonly Dictionary<string, Type> generated = new Dictionary<string, Type>();

        public static Type GenerateDummyType(VGActionTransferTypeDetails details, VGIApplicationProcessorProvider provider)
        {
            // Without a full name there is nothing to define.
            if (details == null || string.IsNullOrEmpty(details.TypeFullName))
            {
                return null;
            }
            lock (generated)
            {
                Type type;
                // A cache hit returns the Type built earlier, so repeated calls give equal types.
                if (generated.TryGetValue(details.TypeAssemblyQualifiedName ?? details.TypeFullName, out type))
                {
                    return type;
                }
                // One dynamic assembly a type, so that each keeps the full name of the type it stands for.
                string assemblyName = "Talmerex.VisualGuard.DummyTypes" + generated.Count;
                // The count suffix keeps the assembly names apart: the first type goes in
                // DummyTypes0 and the second in DummyTypes1. The count is read under the lock, so
                // two threads cannot get the same suffix.
                AssemblyBuilder assembly = AssemblyBuilder.DefineDynamicAssembly(new AssemblyName(assemblyName), AssemblyBuilderAccess.Run);
                ModuleBuilder module = assembly.DefineDynamicModule(assemblyName);
                // A public class under the described full name, so its namespace and short name
                // match the original; it derives from object whatever the original base type was.
                TypeBuilder builder = module.DefineType(details.TypeFullName, TypeAttributes.Public | TypeAttributes.Class);
                // ShowAll makes the provider include private fields too.
                VGApplicationProcessorProviderArgs args = new VGApplicationProcessorProviderArgs { TypeAssemblyQualifiedName = details.TypeAssemblyQualifiedName, ShowAll = true };
                // One name set is shared by fields, properties and events, so the first kind to
                // claim a name keeps it.
                HashSet<string> names = new HashSet<string>();
                foreach (VGActionTransferMemberDetails field in provider.GetFields(args) ?? new List<VGActionTransferMemberDetails>())
                {
                    if (names.Add(field.Name))
                    {
                        // Every field is made public; only its static flag is carried over from
                        // the description.
                        builder.DefineField(field.Name, Resolve(field.TypeFullName, typeof(object)), FieldAttributes.Public | (field.IsStatic ? FieldAttributes.Static : 0));
                    }
                }
                foreach (VGActionTransferMemberDetails property in provider.GetProperties(args) ?? new List<VGActionTransferMemberDetails>())
                {
                    if (names.Add(property.Name))
                    {
                        DefineProperty(builder, property.Name, Resolve(property.TypeFullName, typeof(object)));
                    }
                }
                foreach (VGActionTransferMemberDetails eventDetails in provider.GetEvents(args) ?? new List<VGActionTransferMemberDetails>())
                {
                    if (names.Add(eventDetails.Name))
                    {
                        DefineEvent(builder, eventDetails.Name, Resolve(eventDetails.TypeFullName, typeof(EventHandler)));
                    }
                }
                type = builder.CreateTypeInfo().AsType();
                generated[details.TypeAssemblyQualifiedName ?? details.TypeFullName] = type;
                return type;
            }
        }

        /// <summary>
        /// Tries Type.GetType first, which resolves a bare full name only in the core library and
        /// the calling assembly. Then it scans the assemblies loaded in this domain.
        /// </summary>
        private static Type Resolve(string fullName, Type fallback)
        {
            if (string.IsNullOrEmpty(fullName))
            {
                return fallback;
            }
            Type type = Type.GetType(fullName, false);
            if (type == null)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.IsDynamic ? null : assembly.GetType(fullName, false);
                    if (type != null)
                    {
                        break;
                    }
                }
            }
            // An event needs a delegate type, so for events a resolved type that is not a delegate
            // also falls back; a handler type that resolves to System.String becomes EventHandler.
            return type == null || (fallback == typeof(EventHandler) && !typeof(Delegate).IsAssignableFrom(type)) ? fallback : type;
        }

        /// <summary>
        /// SpecialName marks these methods as property or event accessors.
        /// </summary>
        private const MethodAttributes AccessorAttributes = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;

        private static void DefineProperty(TypeBuilder builder, string name, Type type)
        {
            // The backing field is named with an underscore prefix, so a property named Title is
            // stored in _Title.
            FieldBuilder field = builder.DefineField("_" + name, type, FieldAttributes.Private);
            PropertyBuilder property = builder.DefineProperty(name, PropertyAttributes.None, type, null);
            // The getter loads this, reads the backing field and returns its value.
            MethodBuilder getter = builder.DefineMethod("get_" + name, AccessorAttributes, type, Type.EmptyTypes);
            ILGenerator il = getter.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, field);
            il.Emit(OpCodes.Ret);
            // The setter loads this and the value argument, then stores the value in the backing
            // field.
            MethodBuilder setter = builder.DefineMethod("set_" + name, AccessorAttributes, null, new[] { type });
            il = setter.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Stfld, field);
            il.Emit(OpCodes.Ret);
            property.SetGetMethod(getter);
            property.SetSetMethod(setter);
        }

        private static void DefineEvent(TypeBuilder builder, string name, Type handlerType)
        {
            FieldBuilder field = builder.DefineField("_" + name, handlerType, FieldAttributes.Private);
            EventBuilder eventBuilder = builder.DefineEvent(name, EventAttributes.None, handlerType);
            // Both methods are static and return Delegate, so the accessor has to cast the result
            // back to the handler type.
            MethodInfo combine = typeof(Delegate).GetMethod("Combine", new[] { typeof(Delegate), typeof(Delegate) });
            MethodInfo remove = typeof(Delegate).GetMethod("Remove", new[] { typeof(Delegate), typeof(Delegate) });
            eventBuilder.SetAddOnMethod(Accessor(builder, "add_" + name, field, handlerType, combine));
            eventBuilder.SetRemoveOnMethod(Accessor(builder, "remove_" + name, field, handlerType, remove));
        }

        private static MethodBuilder Accessor(TypeBuilder builder, string name, FieldBuilder field, Type handlerType, MethodInfo operation)
        {
            // Builds add_X or remove_X, which applies the operation to the field's current value
            // and the handler that is passed in, then stores the result in the field.
            MethodBuilder method = builder.DefineMethod(name, AccessorAttributes, null, new[] { handlerType });
            ILGenerator il = method.GetILGenerator();
            // The first this is the target of the final stfld; the second is used to read the
            // field's current value.
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, field);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Call, operation);
            // The cast is needed because Combine and Remove return Delegate; a null result, such
            // as after removing the last handler, passes castclass.
            il.Emit(OpCodes.Castclass, handlerType);
            il.Emit(OpCodes.Stfld, field);
            il.Emit(OpCodes.Ret);
            return method;
        }
    }
}
