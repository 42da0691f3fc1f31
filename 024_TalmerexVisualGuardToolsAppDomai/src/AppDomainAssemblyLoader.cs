/*
 * Loads a guarded application's assembly, or every DLL in a folder, into the current application
 * domain, then lists, checks, duplicates and edits its security actions through reflection and
 * binary serialization. Load must run before the action methods: it finds which security runtime
 * the target references, compares file versions inside short-lived domains, loads the chosen
 * runtime and builds the SerializationHelper the action methods use. The AssemblyResolve handler
 * registered in the constructor sends requests for the runtime and design-time assemblies to the
 * copies Load chose. RuntimeInformation does its loading inside temporary domains that are
 * unloaded afterwards. VGExceptionItem turns collected errors into JSON entries in the action
 * list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.IO;
using System.Globalization;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Common.PlatformPlugIns;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Permission;
using Newtonsoft.Json;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;
using System.Reflection.Emit;

namespace Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader
{
    /// <summary>
    /// Error record that GetSecurityActionList stores as a JSON string value among the action
    /// entries.
    /// </summary>
    public class VGExceptionItem
    {
        public VGExceptionItem() { }
        public VGExceptionItem(string message, string source, string stackTrace)
        {
            this.Message = message;
            this.Source = source;
            this.StackTrace = stackTrace;
        }
        /// <summary>
        /// Prefix for the keys of error entries; the list gets keys such as
        /// VGASSEMBLYLOADER_ERROR_1, VGASSEMBLYLOADER_ERROR_2 in the order the errors were
        /// collected.
        /// </summary>
        public static string KEY = "VGASSEMBLYLOADER_ERROR";
        public string Message { get; set; }

        public string Source { get; set; }

        public string StackTrace { get; set; }
        /// <summary>
        /// On a serialization failure the error is traced and an empty string is returned, and
        /// GetSecurityActionList skips such items.
        /// </summary>
        public string ToJsonString()
        {
            try
            {
                return JsonConvert.SerializeObject(this);
            }
            catch (System.Exception error)
            {
                VGTrace.TraceException(error);
                return String.Empty;
            }
        }

        /// <summary>
        /// Never returns null on bad input: a parse failure is traced and yields an item whose
        /// three properties are null.
        /// </summary>
        public static VGExceptionItem ToObject(string jsonstring)
        {
            try
            {
                return JsonConvert.DeserializeObject<VGExceptionItem>(jsonstring);
            }
            catch (System.Exception error)
            {
                VGTrace.TraceException(error);
                return new VGExceptionItem();
            }
        }
    }

    /// <summary>
    /// Represents an Application Domain for .Net framework
    /// </summary>
    public sealed class VGNetFrameworkApplicationProcessor : MarshalByRefObject, VGIApplicationProcessor
    {
        /// <summary>
        /// Entry assembly, set only when Load receives a file path; it stays null in folder mode,
        /// and GetEntryAssembly and GetAssemblyLanguage branch on that.
        /// </summary>
        private Assembly ass;
        private AssemblyName[] otherVGRuntimeRefs;
        private AssemblyName[] designRuntimeAssemblyRefs;
        private AssemblyName consoleRuntimeAssemblyRef;
        /// <summary>
        /// Runtime assembly chosen by Load; OnAssemblyResolve returns it for any request that names
        /// the runtime.
        /// </summary>
        private Assembly referencedRuntime;
        /// <summary>
        /// Runtime reference chosen by Load; it may be replaced by the console's own reference when
        /// both file versions match.
        /// </summary>
        private AssemblyName referencedRuntimeRef;
        private int applicationType;
        /// <summary>
        /// Stays null until Load finishes, so EditAction, DuplicateAction and CheckAction need a
        /// completed Load first.
        /// </summary>
        private SerializationHelper serializationHelper;
        private Version minimumRuntimeVersion;
        private string[] otherAssemblyPaths;

        public VGNetFrameworkApplicationProcessor(AssemblyName[] designRuntimeAssemblyRefs, AssemblyName consoleRuntimeAssemblyRef, AssemblyName[] otherVGRuntimeRefs, int applicationType, Version minimumVersion, string[] otherAssemblyPaths)
        {
            this.otherVGRuntimeRefs = otherVGRuntimeRefs;
            this.consoleRuntimeAssemblyRef = consoleRuntimeAssemblyRef;
            this.applicationType = applicationType;
            this.minimumRuntimeVersion = minimumVersion;
            this.designRuntimeAssemblyRefs = designRuntimeAssemblyRefs;
            this.otherAssemblyPaths = otherAssemblyPaths;

            // The handler is attached to the whole current domain and compares requests with
            // referencedRuntimeRef, which Load fills in.
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        private Assembly OnTypeResolve(Object sender, ResolveEventArgs args)
        {
            return null;
        }

        private void OnAssemblyLoad(Object sender, AssemblyLoadEventArgs args)
        {
            string asmDesc = args.LoadedAssembly.FullName;
        }

        /// <summary>
        /// Loads an assembly.
        /// </summary>
        /// <param name="assemblyFileorDir">Path of the assembly file.</param>
        public void Load(string assemblyFileorDir, Guid appId)
        {
            // Finds the runtime reference, checks versions, loads the runtime and extra
            // assemblies, then builds the serializer, in that order, because later steps depend on
            // referencedRuntime.
            String dir = null;
            Boolean isDir = false;
            // Folder mode: the runtime is looked for only as a file in that folder with the same
            // file name as the console runtime. A failure is traced, and the null check after the
            // branches then throws.
            if (Directory.Exists(assemblyFileorDir))
            {
                dir = assemblyFileorDir;
                try
                {
                    String runtimeFileAssemblyName = Path.GetFileName(this.consoleRuntimeAssemblyRef.CodeBase);
                    String pathToAssemblyRef = Path.Combine(assemblyFileorDir, runtimeFileAssemblyName);
                    referencedRuntimeRef = AssemblyName.GetAssemblyName(pathToAssemblyRef);
                }
                catch (Exception error)
                {
                    VGTrace.TraceException(error);
                }
                isDir = true;
            }
            else
            {
                dir = Path.GetDirectoryName(assemblyFileorDir);
                // The target is loaded into this domain and stays loaded; GetEntryAssembly and
                // GetAssemblyLanguage use it later.
                ass = Assembly.LoadFrom(assemblyFileorDir);
                if (ass.GetName().Name == consoleRuntimeAssemblyRef.Name)
                {
                    referencedRuntimeRef = ass.GetName();
                }
                else
                {
                    // A reference whose simple name equals the console runtime's name is taken at
                    // once and ends the scan.
                    foreach (AssemblyName assname in ass.GetReferencedAssemblies())
                    {
                        if (assname.Name == consoleRuntimeAssemblyRef.Name)
                        {
                            referencedRuntimeRef = assname;
                            break;
                        }
                        // Runs for each earlier reference while nothing is found. A reference that
                        // has the name of another runtime is opened in a temporary domain to read
                        // which console runtime it references in turn. A direct match found later
                        // in the list still overwrites this result.
                        if (referencedRuntimeRef == null)
                        {
                            //search in others Versions associated to other security runtime
                            foreach (AssemblyName othersReferences in otherVGRuntimeRefs)
                            {
                                if (othersReferences.Name == assname.Name)
                                {

                                    // A separate domain lets the referenced assembly be unloaded
                                    // again by the finally block.
                                    AppDomain testVersionDomain = AppDomain.CreateDomain("VGRuntimeTestVersion", null, AppDomain.CurrentDomain.SetupInformation);
                                    try
                                    {
                                        RuntimeInformation info = (RuntimeInformation)testVersionDomain.CreateInstanceFromAndUnwrap(typeof(RuntimeInformation).Assembly.Location, typeof(RuntimeInformation).FullName, false, BindingFlags.CreateInstance, null, new Object[0], CultureInfo.CurrentCulture, null);
                                        referencedRuntimeRef = info.GetRuntimeAssemblyRef(assname, consoleRuntimeAssemblyRef);
                                        // This break leaves only the inner loop; the outer scan
                                        // goes on, but later references skip this search because
                                        // the reference is now set.
                                        if (referencedRuntimeRef != null)
                                            break;
                                    }
                                    finally
                                    {
                                        AppDomain.Unload(testVersionDomain);
                                    }
                                }
                            }
                        }
                    }

                    // Last fallback: a file named like the console runtime next to the target.
                    if (referencedRuntimeRef == null)
                    {//search in the file name of the assembly 
                        try
                        {
                            String runtimeFileAssemblyName = Path.GetFileName(this.consoleRuntimeAssemblyRef.CodeBase);
                            String pathToAssemblyRef = Path.Combine(dir, runtimeFileAssemblyName);
                            referencedRuntimeRef = AssemblyName.GetAssemblyName(pathToAssemblyRef);
                        }
                        catch (Exception error)
                        {
                            VGTrace.TraceException(error);
                        }
                    }
                }
            }
            // Without a runtime reference the target cannot be processed.
            if (referencedRuntimeRef == null)
                throw new NotSupportedException(SR.VisualGuardRuntimeNotIntegrated);

            // The three versions are read in a throwaway domain. A failure is only traced and
            // leaves the versions null for the checks below.
            AppDomain testDomain = AppDomain.CreateDomain("VGRuntimeTestVersion", null, AppDomain.CurrentDomain.SetupInformation);
            Version requestedGuardVersion = null;
            Version guardVersion = null;
            Version consoleVersion = null;
            try
            {
                RuntimeInformation info = (RuntimeInformation)testDomain.CreateInstanceFromAndUnwrap(typeof(RuntimeInformation).Assembly.Location, typeof(RuntimeInformation).FullName, false, BindingFlags.CreateInstance, null, new Object[0], CultureInfo.CurrentCulture, null);
                requestedGuardVersion = info.GetMinimumConsoleVersion(referencedRuntimeRef);
                guardVersion = info.GetFileVersion(referencedRuntimeRef);
                consoleVersion = info.GetFileVersion(consoleRuntimeAssemblyRef);
            }
            catch (Exception error)
            {
                VGTrace.TraceException(error);
            }
            finally
            {
                AppDomain.Unload(testDomain);
            }

            if (this.minimumRuntimeVersion > guardVersion)
            {
                throw new NotSupportedException(SR.UnsupportedVersionOfRuntime(minimumRuntimeVersion));
            }
            // Rejects a runtime that asks for a newer console than the running one: a requested
            // 4.0 against a console at 3.9 throws.
            if (requestedGuardVersion > consoleVersion)
            {
                throw new NotSupportedException(SR.UnsupportedVersionOfConsole(requestedGuardVersion));
            }

            //Set AppId
            VGAppDomainProperties.AppId = appId;

            // With equal file versions the console's own runtime is loaded, and the reference is
            // switched to it so the resolver and the binder use the same identity.
            if (guardVersion == consoleVersion)
            {
                referencedRuntime = Assembly.Load(consoleRuntimeAssemblyRef);
                referencedRuntimeRef = consoleRuntimeAssemblyRef;
            }
            else
            {
                referencedRuntime = Assembly.Load(referencedRuntimeRef);
            }

            if (isDir)
            {
                // Each DLL in the folder is loaded; a file that fails is traced and skipped
                // without stopping the others.
                foreach (String file in Directory.GetFiles(assemblyFileorDir, "*.dll"))
                {
                    String fileName = Path.GetFileName(file);
                    try
                    {
                        Assembly.LoadFrom(file);
                    }
                    catch (Exception error)
                    {
                        VGTrace.TraceException(error);
                    }
                }
            }
            // Extra paths are loaded only if their name doesn't start with the security prefix and
            // the runtime's static IsVisibleAssembly(AssemblyName) returns true. Each failure is
            // traced on its own.
            if (otherAssemblyPaths.Length > 0)//Load others assemblies if specified    
            {
                // The method is looked up in the chosen runtime, so the visibility rule is that
                // runtime's own.
                Type securityActionType = referencedRuntime.GetType("Talmerex.VisualGuard.Security.Action.VGSecurityAction");
                MethodInfo isVisibleAssemblyMethod = securityActionType.GetMethod("IsVisibleAssembly", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(AssemblyName) }, null);
                foreach (string assemblyPath in otherAssemblyPaths)
                {
                    try
                    {
                        AssemblyName assname = AssemblyName.GetAssemblyName(assemblyPath);
                        if (!assname.Name.StartsWith("Talmerex.VisualGuard.Security", StringComparison.Ordinal))
                        {

                            bool isVisibleAssembly = (bool)isVisibleAssemblyMethod.Invoke(null, new object[] { assname });
                            if (isVisibleAssembly)
                            {
                                Assembly.Load(assname);
                            }
                        }
                    }
                    catch(Exception error)
                    {
                        VGTrace.TraceException(error);
                    }
                }
            }

            // Binder list: the chosen runtime first, then the design references; two design
            // references give three entries.
            AssemblyName[] runtimeAssemblyRefs = new AssemblyName[designRuntimeAssemblyRefs.Length + 1];
            runtimeAssemblyRefs[0] = referencedRuntimeRef;
            designRuntimeAssemblyRefs.CopyTo(runtimeAssemblyRefs, 1);

            // The binder gets the runtime version and these names for mapping types during
            // deserialization.
            serializationHelper = new SerializationHelper(new VersioningDeserializationBinder(referencedRuntimeRef.Version, runtimeAssemblyRefs));
        }

        /// <summary>
        /// Get the assembly name of the application entry point
        /// </summary>
        /// <returns>The assembly name of the application entry point</returns>
        public AssemblyName GetEntryAssembly()
        {
            // Null in folder mode, where no single entry assembly was loaded.
            if (ass == null)
            {
                return null;
            }
            return ass.GetName();
        }

        /// <summary>
        /// Get the language of the guarded application
        /// </summary>
        /// <returns>the language of the guarded application</returns>
        public string GetAssemblyLanguage()
        {
            // A reference to Microsoft.VisualBasic means VB.Net; anything else counts as C#.
            if (ass != null)
            {
                foreach (AssemblyName assref in ass.GetReferencedAssemblies())
                {
                    if (assref.Name == "Microsoft.VisualBasic")
                    {
                        return "VB.Net";
                    }
                }
            }
            else
            {
                // Folder mode: only loaded assemblies whose full name starts with "App_" are
                // checked.
                foreach (Assembly asssembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (asssembly.FullName.StartsWith("App_"))
                    {
                        foreach (AssemblyName assref in asssembly.GetReferencedAssemblies())
                        {
                            if (assref.Name == "Microsoft.VisualBasic")
                            {
                                return "VB.Net";
                            }
                        }
                    }
                }
            }

            return "C#";
        }

        /// <summary>
        /// Invokes the edit action editor.
        /// </summary>
        /// <param name="data">The data (serialized object).</param>
        /// <returns>The new serialized action is return. null if action is not edited, or serialized VGActionTransport object. </returns>
        public Byte[] EditAction(Byte[] data, string language)
        {
            // The plug-in provider is set up for the .NET Framework before the action is
            // deserialized and edited.
            VGPlatformPlugInsProviderManager.Current.Initialize(VGApplicationFrameworkType.NetFramework);

            Object deserializedAction = serializationHelper.DeserializeAction(data);
            // Null or a payload of any other type is rejected here.
            if (!(deserializedAction is VGActionTransport))
            {
                throw new InvalidOperationException("The actionTransport is not VGActionTransport type");
            }
            Object action = ((VGActionTransport)deserializedAction).Action;
            // The provider does not cross the domain boundary: the editor gets this domain's.
            deserializedAction = new VGActionTransport((VGGrantedAction)action, ((VGActionTransport)deserializedAction).Permission, GetProvider());
            // The editor is found from the runtime action type, which is read by reflection from
            // the action's RuntimeActionType property.
            Type actionType = (System.Type)action.GetType().GetProperty("RuntimeActionType").GetValue(action);

            Object editor = GetActionEditor(actionType);

            // The exact signature (VGActionTransport, String, int) is required; it isn't found
            // when the editor was built against a different copy of the assembly holding
            // VGActionTransport, and the message then names both locations.
            MethodInfo method = editor.GetType().GetMethod("EditAction", new Type[] { typeof(VGActionTransport), typeof(String), typeof(int) });

            if (method == null)
            {
                throw new InvalidOperationException("AppDomainLoader loads 2 versions of the same assembly: " + Environment.NewLine + action.GetType().Assembly.Location + Environment.NewLine + Environment.NewLine + editor.GetType().GetMethod("EditAction").GetParameters()[0].ParameterType.Assembly.Location);
            }

            // The arguments are the rebuilt transport, the language and the applicationType from
            // the constructor.
            object result = method.Invoke(editor, System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Public,
                   System.Type.DefaultBinder, new Object[] { deserializedAction, language, applicationType }, CultureInfo.CurrentCulture);

            // Reference equality with the original action means nothing was edited, and null is
            // returned; any other result, the transport included, is serialized.
            if (result == action)
                return null;
            return serializationHelper.SerializeAction(result);
        }

        public Byte[] DuplicateAction(Byte[] data)
        {
            // Null data deserializes to null and fails the type check below.
            Object deserializedResult = serializationHelper.DeserializeAction(data);
            if (!(deserializedResult is VGActionTransport))
            {
                throw new InvalidOperationException("The action is not VGActionTransport type");
            }
            VGActionTransport actionTransport = (VGActionTransport)deserializedResult;
            // Only the duplicated action is serialized, not a transport.
            VGGrantedAction duplicatedAction = actionTransport.Action.Duplicate(actionTransport.Permission);
            return this.serializationHelper.SerializeAction(duplicatedAction);
        }

        /// <summary>
        /// Checks the action arguments
        /// This is called by .VisualGuard editor
        /// </summary>
        /// <param name="data">The data (serialized actionTransport).</param>
        /// <returns>null or string message from assembly</returns>
        public string CheckAction(Byte[] data)
        {
            // Same deserialization and type check as DuplicateAction; the result of CheckArguments
            // is returned unchanged.
            Object deserializedResult = serializationHelper.DeserializeAction(data);
            if (!(deserializedResult is VGActionTransport))
            {
                throw new InvalidOperationException("The action is not VGActionTransport type");
            }

            VGActionTransport actionTransport = (VGActionTransport)deserializedResult;
            if (actionTransport == null)
            {
                throw new InvalidOperationException("The actionTransport is null");
            }

            return actionTransport.Action.CheckArguments(actionTransport.Permission);
        }

        /// <summary>
        /// Get informations about actions
        /// to be displayed in .Visualguard and translated configuration actions names to display in console
        /// </summary>
        /// <returns>An array of couple of strings. Where in each couple first string identifies the AssemblyQualifiedName of the action type and second string is name displayed.</returns>
        public IDictionary<string, string> GetSecurityActionList()
        {
            // Keys are assembly-qualified type names; assemblies holds visited full names so that
            // reference cycles end.
            Dictionary<String, String> list = new Dictionary<string, string>();
            Dictionary<String, Assembly> assemblies = new Dictionary<String, Assembly>();
            List<Exception> lstExceptions = new List<Exception>();

            // Both types come from the chosen runtime, so type matching is against that copy only.
            Type securityActionType = referencedRuntime.GetType("Talmerex.VisualGuard.Security.Action.VGSecurityAction");
            Type actionDisplayNameAttributeType = referencedRuntime.GetType("Talmerex.VisualGuard.Security.Action.VGActionDisplayNameAttribute");
            // The runtime is walked first, then every assembly loaded in the domain; ones already
            // visited are skipped.
            GetSecurityActionList(referencedRuntime, list, lstExceptions, assemblies, securityActionType, actionDisplayNameAttributeType);
            foreach (Assembly ass in AppDomain.CurrentDomain.GetAssemblies())
            {
                GetSecurityActionList(ass, list, lstExceptions, assemblies, securityActionType, actionDisplayNameAttributeType);
            }

            // Each error becomes an entry keyed by prefix and index. The index still grows when an
            // item is skipped, so if the second error gives empty JSON the keys are _1 and _3.
            if (lstExceptions.Count > 0)
            {
                int error_index = 0;
                foreach (Exception error in lstExceptions)
                {
                    error_index++;
                    var item = new VGExceptionItem(error.Message, error.Source, error.StackTrace);
                    var itemJsonString = item.ToJsonString();
                    if (string.IsNullOrEmpty(itemJsonString))
                    {
                        continue;
                    }
                    var keyName = string.Format("{0}_{1}", VGExceptionItem.KEY, error_index.ToString());
                    list.Add(keyName, itemJsonString);
                }
            }
            // The result is sorted by key with the current culture's comparer.
            return new SortedList<String, String>(list, StringComparer.CurrentCulture);
        }

        /// <summary>
        /// Depth-first walk: collects the actions of one assembly, then follows its references to
        /// more assemblies.
        /// </summary>
        private void GetSecurityActionList(Assembly ass, Dictionary<String, String> list, List<Exception> lstExceptions, Dictionary<String, Assembly> assemblies, Type securityActionType, Type actionDisplayNameAttributeType)
        {
            // The assembly is marked as visited before any filter, so excluded assemblies aren't
            // checked again either.
            if (assemblies.ContainsKey(ass.FullName))
            {
                return;
            }
            assemblies.Add(ass.FullName, ass);

            // Don't load dynamic assemblies.
            if (ass is AssemblyBuilder)
            {
                return;
            }
            
            String assName = ass.GetName().Name;

            // Exclude Microsoft assemblies
            if (assName.StartsWith("System") || assName.StartsWith("Microsoft") || assName == "mscorlib" || assName == "netstandard")
            {
                return;
            }
            try
            {
                // COM interop assemblies imported from a type library are skipped; a failure to
                // read the attribute is recorded and skips the assembly.
                object[] importedFromAtrributes = ass.GetCustomAttributes(typeof(System.Runtime.InteropServices.ImportedFromTypeLibAttribute), false);
                if(importedFromAtrributes.Length > 0)
                {
                    return;
                }
            }
            catch(Exception error)
            {
                lstExceptions.Add(error);
                VGTrace.TraceException(error);
                return;
            }

            // Actions of this assembly are collected before its references are followed.
            GetSecurityActionFromAssembly(ass, list, lstExceptions, securityActionType, actionDisplayNameAttributeType);

            IEnumerable<AssemblyName> assemblyrefs;
            try
            {
                // If references can't be read, the error is recorded and the walk stops at this
                // assembly.
                assemblyrefs = ass.GetReferencedAssemblies();
            }
            catch (Exception error)
            {
                lstExceptions.Add(error);
                VGTrace.TraceException(error);
                assemblyrefs = new AssemblyName[0];
            }

            foreach (AssemblyName assName2 in assemblyrefs)
            {
                // References with a hidden public key token, or a null name, are not followed.
                if (IsVisiblePublicKeyToken(assName2))
                {
                    Assembly otherAss = null;
                    // The console runtime reference is skipped; references listed after it are
                    // still visited from this assembly.
                    if (assName2.Name == this.consoleRuntimeAssemblyRef.Name)
                    {
                        continue;
                    }
                    try
                    {
                        // Loading a reference adds it to the domain; a failure is recorded and the
                        // reference skipped.
                        otherAss = Assembly.Load(assName2);
                    }
                    catch (Exception error)
                    {
                        lstExceptions.Add(error);
                        VGTrace.TraceException(error);
                    }
                    if (otherAss != null)
                    {                        
                        GetSecurityActionList(otherAss, list, lstExceptions, assemblies, securityActionType, actionDisplayNameAttributeType);
                    }
                }
            }
        }

        /// <summary>
        /// Lists concrete types derived from securityActionType (not that base itself), keyed by assembly-qualified name.
        /// The display name comes from the display-name attribute when present, otherwise the type
        /// name. The first entry found for a key wins.
        /// </summary>
        internal static void GetSecurityActionFromAssembly(Assembly ass, Dictionary<String, String> list, List<Exception> lstExceptions, Type securityActionType, Type actionDisplayNameAttributeType)
        {
            Type[] types;
            try
            {
                // An assembly whose exported types can't be read is recorded and contributes
                // nothing.
                types = ass.GetExportedTypes();
            }
            catch (Exception error)
            {
                lstExceptions.Add(error);
                VGTrace.TraceException(error);
                types = new Type[0];
            }
            foreach (Type type in types)
            {
                if (!type.IsAbstract && type != securityActionType && securityActionType.IsAssignableFrom(type))
                {
                    if (list.ContainsKey(type.AssemblyQualifiedName) == false)
                    {
                        string displayName = type.Name;

                        //Search for VGActionDisplayNameattribute to display name in UI of uses actions
                        foreach (Object attr in type.GetCustomAttributes(true))
                        {
                            // Exact type match only: an attribute type from another copy of the
                            // runtime doesn't match, and the type name is kept.
                            if (attr.GetType() == actionDisplayNameAttributeType)
                            {
                                displayName = (String)attr.GetType().GetProperty("Name").GetValue(attr, null);
                                break;
                            }
                        }

                        list.Add(type.AssemblyQualifiedName, displayName);
                    }
                }
            }
        }

        /// <summary>
        /// Built lazily on the first call and shared by all instances; each entry is an 8-byte
        /// token.
        /// </summary>
        static Object[] hiddenPublicKeyTokens;

        /// <summary>
        /// Returns false for a null name or a token equal byte for byte to an entry in the table.
        /// Otherwise it returns true, including for a null token and for an empty token, whose
        /// length 0 matches no entry.
        /// </summary>
        private static Boolean IsVisiblePublicKeyToken(AssemblyName assName)
        {
            if (assName == null)
            {
                return false;
            }
            if (hiddenPublicKeyTokens == null)
            {
                hiddenPublicKeyTokens = new Object[]{new Byte[]{183,122,92,86,25,52,224,137},
                                                    new Byte[]{49,191,56,86,173,54,78,53},
                                                    new Byte[]{176,63,95,127,17,213,10,58}
                                                    };
            }
            byte[] publicKeyToken = assName.GetPublicKeyToken();
            if (publicKeyToken != null)
            {
                foreach (byte[] tab in hiddenPublicKeyTokens)
                {
                    if (publicKeyToken.Length == tab.Length)
                    {
                        Boolean allEquals = true;
                        for (int i = 0; i < publicKeyToken.Length; i++)
                        {
                            if (publicKeyToken[i] != tab[i])
                            {
                                allEquals = false;
                                break;
                            }
                        }
                        if (allEquals)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The editor attribute is matched by full type name, so it is found whichever copy of the
        /// runtime defines it. Any failure, a missing attribute included, is wrapped in
        /// UnableToLoadEditorException.
        /// </summary>
        private Object GetActionEditor(System.Type type)
        {
            Object editor = null;
            try
            {
                object[] attrs = type.GetCustomAttributes(true);
                System.Type typeOfEditor = null;

                foreach (object attr in attrs)
                {
                    if (attr.GetType().FullName == "Talmerex.VisualGuard.Security.Action.VGActionEditorAttribute")
                    {
                        PropertyInfo pi = attr.GetType().GetProperty("TypeName");
                        // Called with throwOnError false, so an unresolved name gives null and the
                        // attribute error below.
                        typeOfEditor = this.GetTypeFromName(type, (string)pi.GetValue(attr, null),false);
                        break;
                    }
                }

                if (typeOfEditor == null)
                {
                    throw new InvalidOperationException(SR.UndefinedEditorExceptionText("Talmerex.VisualGuard.Security.Action.VGActionEditorAttribute", type));
                }

                // The editor type needs a public parameterless constructor.
                editor = Activator.CreateInstance(typeOfEditor);
            }
            catch (Exception e)
            {
                throw new UnableToLoadEditorException(SR.UnableToLoadEditorExceptionText(type.ToString(), e.Message), e);
            }

            return editor;
        }

        /// <summary>
        /// Empty or null names give null. A name without a comma, such as Ns.Editor, is first
        /// looked up in the action type's assembly; a name like Ns.Editor, EditorAsm goes straight
        /// to Type.GetType.
        /// </summary>
        private System.Type GetTypeFromName(System.Type componentType, string typeName, bool throwOnError)
        {
            if (typeName == null || typeName.Length == 0)
            {
                return null;
            }
            System.Type type = null;
            
            if (typeName.IndexOf(',') == -1)
            {
                try
                {
                    type = componentType.Module.Assembly.GetType(typeName);
                }
                catch (Exception error)
                {
                    VGTrace.TraceException(error);
                }
            }
            if (type == null)
            {
                try
                {
                    type = System.Type.GetType(typeName, throwOnError);
                }
                catch (Exception)
                {
                    if (throwOnError)
                    {
                        throw;
                    }
                }
            }

            return type;
        }

        private Assembly OnAssemblyResolve(Object sender, ResolveEventArgs args)
        {
            // Requests for this loader's own assembly get the copy already loaded, so
            // RuntimeInformation types match across domains.
            if (args.Name == typeof(RuntimeInformation).Assembly.GetName().FullName)
                return typeof(RuntimeInformation).Assembly;

            if (args.Name == referencedRuntimeRef.FullName)
                return referencedRuntime;

            // Requests under the Talmerex prefix are matched by simple name only: any version of
            // the runtime resolves to the chosen runtime, and design assemblies load under their
            // configured names.
            if (args.Name.StartsWith("Talmerex.", StringComparison.Ordinal))
            {
                AssemblyName asss = new AssemblyName(args.Name);
                if (asss.Name == referencedRuntimeRef.Name)
                    return referencedRuntime;
                for (int i = 0; i < designRuntimeAssemblyRefs.Length; i++)
                {
                    if (designRuntimeAssemblyRefs[i].Name == asss.Name)
                        return Assembly.Load(designRuntimeAssemblyRefs[i]);
                }
            }

            // Otherwise only an exact full-name match among loaded assemblies is returned, which
            // also covers assemblies loaded with LoadFrom.
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.FullName == args.Name)
                {
                    return assembly;
                }
            }

            // Null lets the runtime raise its normal load failure.
            return null;
        }

        /// <summary>
        /// Obtient un objet de durée de vie permettant de controler la durée de vie de cet objet.
        /// Surcharge <see cref="MarshalByRefObject.InitializeLifetimeService"/> et informe le GC de ne pas supprimer l'objet. 
        /// La durée de vie doit être géré par <see cref="AppDomain.Unload(System.AppDomain)"/>
        /// </summary>
        /// <returns><see cref="System.Runtime.Remoting.Lifetime.ILease"/> représentant l'objet de durée de vie.</returns>
        public override Object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // A zero initial lease time makes the lease never expire, so the remote object lives
            // until its domain is unloaded.
            lease.InitialLeaseTime = TimeSpan.Zero;
            return lease;
        }

        /// <summary>
        /// Created on first use and then reused for this processor.
        /// </summary>
        public VGIApplicationProcessorProvider GetProvider()
        {
            if (_provider == null)
                _provider = new VGNetFrameworkApplicationProcessorProvider();
            return _provider;
        }

        private VGIApplicationProcessorProvider _provider;
    }

    /// <summary>
    /// Gets the version of .net framework, Visual guard Runtime, for file.
    /// </summary>
    [Serializable]
    public class RuntimeInformation : MarshalByRefObject
    {
        /// <summary>
        /// Instances are created with CreateInstanceFromAndUnwrap in temporary domains; as a
        /// MarshalByRefObject each call then runs, and loads its assemblies, in that domain.
        /// </summary>
        public RuntimeInformation() { }

        public Version GetMinimumConsoleVersion(AssemblyName runtimeRef)
        {
            // Reads the static MinimumConsoleVersion property of VGProductInformation; a missing
            // type throws.
            return (Version)Assembly.Load(runtimeRef).GetType("Talmerex.VisualGuard.Security.VGProductInformation", true).GetProperty("MinimumConsoleVersion").GetValue(null, null);
        }

        public AssemblyName GetRuntimeAssemblyRef(AssemblyName assemblyRef, AssemblyName rutimeRef)
        {
            Assembly assembly = null;
            try
            {
                // A load failure returns null and isn't reported.
                assembly = Assembly.Load(assemblyRef);
            }
            catch
            {
                return null;
            }
            if (assembly.GetName() == rutimeRef)
                return assembly.GetName();
            // The first reference whose simple name equals the runtime's name is returned, or null
            // if there is none.
            foreach (AssemblyName name in assembly.GetReferencedAssemblies())
            {
                if (name.Name == rutimeRef.Name)
                    return name;
            }
            return null;
        }

        public AssemblyName GetAssemblyRef(string assemblyPath)
        {
            Assembly assembly = null;
            try
            {
                // LoadFile loads exactly that path; any failure returns null.
                assembly = Assembly.LoadFile(assemblyPath);
            }
            catch
            {
                return null;
            }
            return assembly.GetName();
        }

        public Version GetFileVersion(AssemblyName runtimeRef)
        {
            Assembly assembly = Assembly.Load(runtimeRef);
            Object[] attributes = assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyFileVersionAttribute), false);
            if ((attributes != null) && (attributes.Length > 0))
            {
                return new Version(((System.Reflection.AssemblyFileVersionAttribute)attributes[0]).Version);
            }
            return assembly.GetName().Version;
        }

        /// <summary>
        /// Obtient un objet de durée de vie permettant de controler la durée de vie de cet objet.
        /// Surcharge <see cref="MarshalByRefObject.InitializeLifetimeService"/> et informe le GC de ne pas supprimer l'objet. La durée de vie doit être géré par <see cref="AppDomain.Unload(System.AppDomain)"/>
        /// </summary>
        /// <returns><see cref="System.Runtime.Remoting.Lifetime.ILease"/> représentant l'objet de durée de vie.</returns>
        public override Object InitializeLifetimeService()
        {
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            lease.InitialLeaseTime = TimeSpan.Zero;
            return lease;
        }

        #region static methods
        public static Version GetAssemblyFileVersionFromFile(String assemblyPath)
        {
            // The temporary domain uses the file's folder as its base directory, so its
            // dependencies are probed there, and shadow copying is on.
            AppDomain testDomain = AppDomain.CreateDomain("VGRuntimeTestVersion", null, System.IO.Path.GetDirectoryName(assemblyPath), null, true);
            try
            {
                RuntimeInformation info = (RuntimeInformation)testDomain.CreateInstanceFromAndUnwrap(typeof(RuntimeInformation).Assembly.Location, typeof(RuntimeInformation).FullName, false, BindingFlags.CreateInstance, null, new Object[0], CultureInfo.CurrentCulture, null);
                return info.GetFileVersion(AssemblyName.GetAssemblyName(assemblyPath));
            }
            finally
            {
                AppDomain.Unload(testDomain);
            }
        }

        public static Version GetMinimunConsoleVersionFromFile(String assemblyPath)
        {
            // Same isolated setup as GetAssemblyFileVersionFromFile, reading the minimum console
            // version.
            AppDomain testDomain = AppDomain.CreateDomain("VGRuntimeTestVersion", null, System.IO.Path.GetDirectoryName(assemblyPath), null, true);
            try
            {
                RuntimeInformation info = (RuntimeInformation)testDomain.CreateInstanceFromAndUnwrap(typeof(RuntimeInformation).Assembly.Location, typeof(RuntimeInformation).FullName, false, BindingFlags.CreateInstance, null, new Object[0], CultureInfo.CurrentCulture, null);
                return info.GetMinimumConsoleVersion(AssemblyName.GetAssemblyName(assemblyPath));
            }
            finally
            {
                AppDomain.Unload(testDomain);
            }
        }

        /// <summary>
        /// Same rule as the processor: a reference to Microsoft.VisualBasic means VB.Net, otherwise
        /// C#.
        /// </summary>
        public String GetAssemblyLanguage(AssemblyName assRef)
        {
            Assembly assembly = Assembly.Load(assRef);
            foreach (AssemblyName assref in assembly.GetReferencedAssemblies())
            {
                if (assref.Name == "Microsoft.VisualBasic")
                {
                    return "VB.Net";
                }
            }
            return "C#";
        }

        public static String GetAssemblyLanguageFromFile(String assemblyPath)
        {
            // Unlike the version helpers, this domain copies the current domain's setup, not the
            // file's folder.
            AppDomain testDomain = AppDomain.CreateDomain("VGRuntimeTestVersion", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                RuntimeInformation info = (RuntimeInformation)testDomain.CreateInstanceFromAndUnwrap(typeof(RuntimeInformation).Assembly.Location, typeof(RuntimeInformation).FullName, false, BindingFlags.CreateInstance, null, new Object[0], CultureInfo.CurrentCulture, null);
                 return info.GetAssemblyLanguage(AssemblyName.GetAssemblyName(assemblyPath));
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                AppDomain.Unload(testDomain);
            }
            
        }

        public static IDictionary<String, String> GetSecurityActionsFromFile(String assemblyPath)
        {
            // Uses the current domain's setup as well; the returned dictionary crosses back into
            // the calling domain.
            AppDomain testDomain = AppDomain.CreateDomain("VGRuntimeTestVersion", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                RuntimeInformation info = (RuntimeInformation)testDomain.CreateInstanceFromAndUnwrap(typeof(RuntimeInformation).Assembly.Location, typeof(RuntimeInformation).FullName, false, BindingFlags.CreateInstance, null, new Object[0], CultureInfo.CurrentCulture, null);
                return info.GetSecurityActions(AssemblyName.GetAssemblyName(assemblyPath));
            }
            finally
            {
                AppDomain.Unload(testDomain);
            }
        }

        /// <summary>
        /// The base action type and the display attribute are looked up in the assembly itself, so
        /// only a runtime assembly lists its own actions.
        /// </summary>
        private IDictionary<String, String> GetSecurityActions(AssemblyName assRef)
        {
            Dictionary<String, String> list = new Dictionary<string, string>();
            Assembly assembly = Assembly.Load(assRef);
            if (assembly == null)
            {
                throw new InvalidOperationException("the assembly is not Talmerex.VisualGuard.Security");
            }
            List<Exception> lstExceptions = new List<Exception>();
            VGNetFrameworkApplicationProcessor.GetSecurityActionFromAssembly(assembly, list, lstExceptions, assembly.GetType("Talmerex.VisualGuard.Security.Action.VGSecurityAction"), assembly.GetType("Talmerex.VisualGuard.Security.Action.VGActionDisplayNameAttribute"));
            return new SortedList<String, String>(list, StringComparer.CurrentCulture);
        }
        #endregion
    }

    /// <summary>
    /// Wraps a BinaryFormatter with a binder for the round trip of action payloads.
    /// </summary>
    public class SerializationHelper
    {
        System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = null;

        public SerializationHelper(System.Runtime.Serialization.SerializationBinder binder)
        {
            // No surrogate selector; the context state is Other.
            formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter(null, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.Other));
            formatter.Binder = binder;
        }

        public Object DeserializeAction(Byte[] data)
        {
            // Null in gives null out; SerializeAction does the same for a null object.
            if (data == null)
            {
                return null;
            }

            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(data))
            {
                return formatter.Deserialize(stream);
            }
        }

        public Byte[] SerializeAction(Object action)
        {
            if (action == null)
            {
                return null;
            }

            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                formatter.Serialize(stream, action);
                // ToArray copies only the bytes written, not the whole buffer.
                return stream.ToArray();
            }
        }
    }
}
