using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	/// <summary>
	/// Builds, for a type of an application that runs in another process, a stand-in type of the
	/// same full name in this domain, with the fields, properties and events the provider lists, so
	/// that the designer can browse it and the action can name it.
	/// </summary>
	/// <remarks>
	/// The generated type is abstract and is never instantiated; its member types are the real
	/// ones when this domain knows them, else object (EventHandler for events).
	/// </remarks>
	internal static class VGDummyTypeGenerationHelper
	{
		private static readonly Dictionary<string, Type> generatedTypes = new Dictionary<string, Type>();
		private static ModuleBuilder moduleBuilder;

		/// <summary>
		/// The stand-in type of the given type, built once per full name.
		/// </summary>
		public static Type GenerateDummyType(VGActionTransferTypeDetails typeDetails, VGIApplicationProcessorProvider provider)
		{
			VGArgumentValidation.CheckForNullReference(typeDetails, "typeDetails");
			VGArgumentValidation.CheckForNullReference(provider, "provider");

			lock (generatedTypes)
			{
				Type type;
				if (generatedTypes.TryGetValue(typeDetails.TypeFullName, out type))
				{
					return type;
				}

				if (moduleBuilder == null)
				{
					AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("VGDesignTimeTypes"), AssemblyBuilderAccess.Run);
					moduleBuilder = assemblyBuilder.DefineDynamicModule("VGDesignTimeTypes");
				}

				Type baseType = null;
				if (!string.IsNullOrEmpty(typeDetails.BaseTypeFullName))
				{
					// The base type is written as "FullName,Namespace".
					baseType = FindType(typeDetails.BaseTypeFullName.Split(',')[0]);
				}
				if (baseType == null || baseType.IsSealed || baseType.IsInterface || baseType.IsGenericTypeDefinition)
				{
					baseType = typeof(object);
				}

				TypeBuilder typeBuilder = moduleBuilder.DefineType(typeDetails.TypeFullName, TypeAttributes.Public | TypeAttributes.Class | TypeAttributes.Abstract, baseType);
				VGApplicationProcessorProviderArgs args = new VGApplicationProcessorProviderArgs();
				args.TypeAssemblyQualifiedName = typeDetails.TypeAssemblyQualifiedName;
				args.ShowAll = true;
				HashSet<string> names = new HashSet<string>();

				foreach (VGActionTransferMemberDetails field in provider.GetFields(args) ?? new List<VGActionTransferMemberDetails>())
				{
					if (IsNew(field.Name, baseType, names))
					{
						FieldAttributes attributes = field.IsStatic ? FieldAttributes.Public | FieldAttributes.Static : FieldAttributes.Public;
						typeBuilder.DefineField(field.Name, FindType(field.TypeFullName) ?? typeof(object), attributes);
					}
				}

				foreach (VGActionTransferMemberDetails property in provider.GetProperties(args) ?? new List<VGActionTransferMemberDetails>())
				{
					if (IsNew(property.Name, baseType, names))
					{
						Type propertyType = FindType(property.TypeFullName) ?? typeof(object);
						PropertyBuilder propertyBuilder = typeBuilder.DefineProperty(property.Name, PropertyAttributes.None, propertyType, Type.EmptyTypes);
						propertyBuilder.SetGetMethod(DefineAccessor(typeBuilder, "get_" + property.Name, propertyType, Type.EmptyTypes));
						propertyBuilder.SetSetMethod(DefineAccessor(typeBuilder, "set_" + property.Name, typeof(void), new Type[] { propertyType }));
					}
				}

				foreach (VGActionTransferMemberDetails eventDetails in provider.GetEvents(args) ?? new List<VGActionTransferMemberDetails>())
				{
					if (IsNew(eventDetails.Name, baseType, names))
					{
						Type handlerType = FindType(eventDetails.TypeFullName);
						if (handlerType == null || !typeof(Delegate).IsAssignableFrom(handlerType))
						{
							handlerType = typeof(EventHandler);
						}
						EventBuilder eventBuilder = typeBuilder.DefineEvent(eventDetails.Name, EventAttributes.None, handlerType);
						eventBuilder.SetAddOnMethod(DefineAccessor(typeBuilder, "add_" + eventDetails.Name, typeof(void), new Type[] { handlerType }));
						eventBuilder.SetRemoveOnMethod(DefineAccessor(typeBuilder, "remove_" + eventDetails.Name, typeof(void), new Type[] { handlerType }));
					}
				}

				type = typeBuilder.CreateType();
				generatedTypes[typeDetails.TypeFullName] = type;
				return type;
			}
		}

		private static MethodBuilder DefineAccessor(TypeBuilder typeBuilder, string name, Type returnType, Type[] parameterTypes)
		{
			return typeBuilder.DefineMethod(name, MethodAttributes.Public | MethodAttributes.Abstract | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.SpecialName, returnType, parameterTypes);
		}

		private static bool IsNew(string name, Type baseType, HashSet<string> names)
		{
			return !string.IsNullOrEmpty(name) && baseType.GetMember(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).Length == 0 && names.Add(name);
		}

		private static Type FindType(string fullName)
		{
			if (string.IsNullOrEmpty(fullName))
			{
				return null;
			}
			Type type = Type.GetType(fullName, false);
			if (type != null)
			{
				return type;
			}
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
				{
					continue;
				}
				type = assembly.GetType(fullName, false);
				if (type != null)
				{
					return type;
				}
			}
			return null;
		}
	}
}
