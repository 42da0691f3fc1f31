using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// The language chosen in the console's options is saved as the console's start reads it, and
    /// a console started in that language offers it as the one in use.
    /// </summary>
    [Collection("Console windows")]
    public class OptionFormTests : IDisposable
    {
        private readonly string previousStorage = VGApplicationStorage.FileName;
        private readonly CultureInfo previousCulture = Thread.CurrentThread.CurrentUICulture;

        public OptionFormTests()
        {
            VGApplicationStorage.FileName = Path.Combine(Path.GetTempPath(), "vgoptions-" + Guid.NewGuid().ToString("N") + ".json");
        }

        public void Dispose()
        {
            Thread.CurrentThread.CurrentUICulture = previousCulture;
            File.Delete(VGApplicationStorage.FileName);
            VGApplicationStorage.FileName = previousStorage;
        }

        [Fact]
        public void ChosenLanguageIsTheOneTheConsoleStartsWith()
        {
            CultureInfo french = CultureInfo.GetCultureInfo("fr-FR");
            using (OptionForm form = new OptionForm())
            {
                ComboBox languages = form.Controls.OfType<ComboBox>().Single();
                languages.SelectedIndex = languages.Items.IndexOf(french.NativeName);
                Assert.True(form.LanguageHasChanged);
                // What the File > Options handler stores.
                VGApplicationStorage.SetValue("UILANGUAGE", form.CultureInfo.LCID);
            }

            // The start applies the stored value only when it is read back as an int culture id.
            object stored = VGApplicationStorage.GetValue("UILANGUAGE");
            Assert.IsType<int>(stored);
            Thread.CurrentThread.CurrentUICulture = CultureInfo.GetCultureInfo((int)stored);

            using (OptionForm form = new OptionForm())
            {
                Assert.Equal(french.Name, form.CultureInfo.Name);
                Assert.False(form.LanguageHasChanged);
            }
        }
    }
}
