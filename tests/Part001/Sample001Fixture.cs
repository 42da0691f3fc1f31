/*
 * Gives each test its own copy of the sample's repository and configuration, and makes a runtime
 * on that copy the process-wide default. Dispose clears the default before deleting the copy.
 * Tests read the copied files back through Reopen or LogFile. Get and Call are reflection helpers
 * that reach non-public fields, properties and handlers of forms.
 */
using System;
using System.IO;
using System.Reflection;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Files.Repository;

namespace Program.Tests.Part001
{
    /// <summary>
    /// A copy of the repository shipped with 001 (users jsmith and rbrown, roles Administrator and
    /// Sales) in a temporary folder, made the program's runtime for the time of a test.
    /// </summary>
    public sealed class Sample001Fixture : IDisposable
    {
        public Sample001Fixture()
        {
            // A Guid-named folder under the temp path keeps each copy apart from any other.
            Folder = Path.Combine(Path.GetTempPath(), "vg001-" + Guid.NewGuid().ToString("N"));
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NorthwindRepository");
            Directory.CreateDirectory(Path.Combine(Folder, "NorthwindRepository"));
            // Only the top-level files of the shipped folder are copied, not subfolders.
            foreach (string file in Directory.GetFiles(shipped))
            {
                File.Copy(file, Path.Combine(Folder, "NorthwindRepository", Path.GetFileName(file)));
            }
            string config = Path.Combine(Folder, "VisualGuardConfiguration.config");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VisualGuardConfiguration.config"), config);
            Runtime = new VGSecurityRuntime(config);
            // The default runtime is static, which is why classes using this fixture share the
            // VGSecurityManager collection and so run one at a time.
            VGSecurityManager.DefaultRuntime = Runtime;
        }

        public string Folder { get; }

        public VGSecurityRuntime Runtime { get; }

        public string LogFile => Path.Combine(Folder, "NorthwindRepository", VGFileRepositoryStorage.LogFileName);

        /// <summary>A new runtime on the same files, reading them again.</summary>
        public VGSecurityRuntime Reopen() => new VGSecurityRuntime(Path.Combine(Folder, "VisualGuardConfiguration.config"));

        public static object Get(object target, string name)
        {
            Type type = target.GetType();
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            // Declared-only lookups, one class level at a time, reach private members of base
            // classes, which a plain lookup on the derived type does not return. At each level a
            // property wins over a field of the same name.
            for (; type != null; type = type.BaseType)
            {
                PropertyInfo property = type.GetProperty(name, flags | BindingFlags.DeclaredOnly);
                if (property != null)
                {
                    return property.GetValue(target, null);
                }
                FieldInfo field = type.GetField(name, flags | BindingFlags.DeclaredOnly);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new MissingMemberException(target.GetType().FullName, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // A Type target has a static method called on it; any other object has an instance
            // method called on it.
            Type type = target as Type ?? target.GetType();
            // The lookup is by name alone, so the name must match a single method.
            MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            try
            {
                return method.Invoke(target is Type ? null : target, args);
            }
            catch (TargetInvocationException ex)
            {
                // Rethrows the method's own exception with its stack trace, so callers such as
                // Assert.Throws see its real type instead of TargetInvocationException.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                // Capture(...).Throw() always throws; this line only satisfies C#'s rule that
                // every path must return or throw.
                throw;
            }
        }

        public void Dispose()
        {
            VGSecurityManager.DefaultRuntime = null;
            try
            {
                // An IOException, for example from a file still in use, leaves the folder behind
                // rather than failing the test.
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
