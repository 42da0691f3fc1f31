using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Versioning;

namespace Talmerex.VisualGuard.Tools.AppDomainAssemblyLoader
{
  // Our custom deserialization binder. This will load the runtime
  // version of the VisualGuard assemblies regardless of what version has been serialized
  public sealed class VersioningDeserializationBinder : SerializationBinder
  {
    /// <summary>
    /// Holds the runtime version as text; it is only ever written here.
    /// </summary>
    private string newAssemVer;
    private Version runtimeVersion;
    private Dictionary<string, AssemblyName> runtimeAssemblies;

    public VersioningDeserializationBinder(Version runtimeVersion, AssemblyName[] runtimeAssemblies)
    {
      this.newAssemVer = runtimeVersion.ToString();
      this.runtimeVersion = runtimeVersion;
      // Assembly.Load gets these names as given, so a serialized simple name resolves to whatever
      // version and key they carry. Duplicate simple names make Add throw.
      this.runtimeAssemblies = new Dictionary<string, AssemblyName>(runtimeAssemblies.Length);
      foreach (AssemblyName an in runtimeAssemblies) { this.runtimeAssemblies.Add(an.Name, an); }
    }

    public override Type BindToType(string assemblyName, string typeName)
    {
      // regardless of the version we got, we will
      // return type loaded from the version of the assembly that
      // corresponds to the current runtime (meaning it can have a
      // different version number)
      if (assemblyName.StartsWith("Talmerex.VisualGuard") || assemblyName.StartsWith("VisualGuardConsole"))
      {
        // Parsing the full display name lets a serialized name carrying another version still be
        // matched by its simple name.
        AssemblyName assemblyToSearch = new AssemblyName(assemblyName);
        AssemblyName assy;

        if (this.runtimeAssemblies.TryGetValue(assemblyToSearch.Name, out assy))
          return Assembly.Load(assy).GetType(typeName, false);
        else
        {
          // When the assembly was not supplied, only its version is swapped, so culture and public
          // key token from the stream are kept.
          if (assemblyToSearch.Version != this.runtimeVersion)
          {
            assemblyToSearch.Version = this.runtimeVersion;
            assemblyName = assemblyToSearch.FullName;
          }
        }
      }

      // Names outside the product's prefixes pass through unchanged; a type that cannot be
      // resolved yields null rather than throwing.
      return Type.GetType(String.Format("{0}, {1}",
                                          typeName, assemblyName));
    }
  }
}
