using System.Reflection;

// The runtime's file version is the product's version (VGProductInformation.Version): the console
// compares it with an application's runtime before loading the application.
[assembly: AssemblyFileVersion("1.0.0.0")]
