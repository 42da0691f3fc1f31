/*
 * Writes a configuration file by hand whose only file repository has a relative path and no
 * supportedAuthenticationModes attribute. It drives EditConfigurationForm's non-public SetPath,
 * okButton_Click and Save through reflection, in that order, and then reads the file back as plain
 * text. The assertions check the raw text rather than reloaded settings, so a default value
 * written for the missing attribute, or a path turned absolute, would show up.
 */
using System;
using System.IO;
using System.Reflection;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// File > Edit Configuration… on a file whose repository entry leaves the authentication modes
    /// unset: saving it keeps them unset and keeps the repository's relative folder.
    /// </summary>
    [Collection("Console windows")]
    public class EditConfigurationModesTests
    {
        [Fact]
        public void UnsetModesAndRelativeFolderAreWrittenBackAsTheyWere()
        {
            // A GUID in the name under the temp folder stops repeated runs from sharing a file,
            // and the finally block removes the file.
            string configuration = Path.Combine(Path.GetTempPath(), "vgeditmodes-" + Guid.NewGuid().ToString("N") + ".config");
            File.WriteAllText(configuration,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><configuration><VisualGuardConfiguration xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" defaultRepository=\"Sample\"><repositories>" +
                "<VGRepositoryData xsi:type=\"VGFileRepositoryData\" name=\"Sample\" applicationId=\"00000000-0000-0000-0000-000000000000\" path=\"Repo\" />" +
                "</repositories></VisualGuardConfiguration></configuration>");
            try
            {
                using (EditConfigurationForm form = new EditConfigurationForm())
                {
                    // SetPath must answer true before the buttons are driven, so the rest of the
                    // test runs on a configuration the form accepted.
                    Assert.True((bool)typeof(EditConfigurationForm).GetMethod("SetPath", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { configuration }));
                    typeof(EditConfigurationForm).GetMethod("okButton_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
                    typeof(EditConfigurationForm).GetMethod("Save", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false });
                }
                string written = File.ReadAllText(configuration);
                // Checking the text for the attribute name fails the test if any value at all is
                // written for the modes, not only a wrong one.
                Assert.DoesNotContain("supportedAuthenticationModes", written);
                // The relative folder must come back exactly as written, quotes included.
                Assert.Contains("path=\"Repo\"", written);
            }
            finally
            {
                File.Delete(configuration);
            }
        }
    }
}
