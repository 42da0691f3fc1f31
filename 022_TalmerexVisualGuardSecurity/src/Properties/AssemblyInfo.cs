using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyProduct("VisualGuard")]
[assembly: AssemblyCompany("Talmerex")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

// The uninstaller (008) logs and finds its folders through this assembly's Logger and VGFileSystem,
// as do the programs that run the installers as a setup does.
[assembly: InternalsVisibleTo("Talmerex.VisualGuard.Security.Uninstaller")]
[assembly: InternalsVisibleTo("Talmerex.VisualGuard.Security.Sample.ProjectInstaller.Example")]
[assembly: InternalsVisibleTo("Talmerex.VisualGuard.Security.Uninstaller.Example")]
[assembly: InternalsVisibleTo("Program.Tests")]
