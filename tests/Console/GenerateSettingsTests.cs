using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// An application's secured assembly chosen with its file dialog, then Action > Generate
    /// Settings…: the configuration editor is confirmed and the file and its secondary file are
    /// written where chosen.
    /// </summary>
    [Collection("Console windows")]
    public class GenerateSettingsTests
    {
        private static readonly Guid NorthwindId = new Guid("6f57bdba-3154-4968-84c4-e8fdb747c9b5");

        private static string Text(string name)
        {
            return (string)typeof(EditConfigurationForm).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.SR", true)
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        [Fact]
        public void ConfigurationOfTheSecuredAssemblyIsWrittenWhereChosen()
        {
            // The secured assembly's file dialog takes the console's assembly filters.
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = Text("AssemblyFilterText");
                dialog.Filter = Text("AssemblyFilterTextForPB");
            }

            // Application nodes are kept per repository and application for the console's session;
            // earlier scenes' nodes of the same sample repository are let go.
            ((System.Collections.IDictionary)typeof(ApplicationNode).GetField("applicationNodes", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null)).Clear();
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                Assert.False(scene.Connect("jsmith", "pwd").IsFailed);
                string folder = Directory.CreateDirectory(Path.Combine(scene.Folder, "app")).FullName;
                string assembly = Path.Combine(folder, "Talmerex.VisualGuard.NorthwindSample.exe");
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Talmerex.VisualGuard.NorthwindSample.exe"), assembly);
                ApplicationNode application = scene.Repository.Nodes.OfType<ApplicationNode>().Single(a => a.Id == NorthwindId);
                application.SecuredAssemblyPath = (SecuredAssembly)Activator.CreateInstance(typeof(SecuredAssembly), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { assembly, application.ApplicationType }, null);
                Assert.Contains(assembly.Replace("\\", "\\\\"), File.ReadAllText(Path.Combine(scene.Folder, "NorthwindRepository", "applications.json")));

                string configuration = Path.Combine(folder, "VisualGuardConfiguration.config");
                string secondary = Talmerex.VisualGuard.Security.Configuration.VGSecuritySettingsHelper.CalculateSecondaryFilename(configuration);
                bool edited = false;
                using (ConsoleDialogAnswers answers = new ConsoleDialogAnswers(
                    form => { edited = form is EditConfigurationForm; return DialogResult.OK; },
                    dialog => { ((FileDialog)dialog).FileName = configuration; return DialogResult.OK; }))
                {
                    ConsoleDialogAnswers.Call(application, "GenerateConfig");
                    Assert.True(edited);
                    Assert.Contains(answers.Messages, m => m.Contains(configuration) && m.Contains(secondary));
                }
                string written = File.ReadAllText(configuration);
                // The secondary file the console names beside it holds the same settings.
                Assert.Equal(written, File.ReadAllText(secondary));
                Assert.Contains("applicationId=\"" + NorthwindId + "\"", written);
                Assert.Contains("name=\"Northwind\"", written);
                // The repository's folder, taken from the configuration's own folder, holds it.
                string repository = System.Text.RegularExpressions.Regex.Match(written, " path=\"([^\"]*)\"").Groups[1].Value;
                Assert.True(File.Exists(Path.Combine(Path.Combine(folder, repository.Replace('\\', '/')), "repository.json")), repository);
            }
        }
    }
}
