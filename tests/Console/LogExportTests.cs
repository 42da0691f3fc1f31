/*
 * Checks that a log grouped by user name still carries its user name column when the grid is
 * exported to an xlsx workbook. The test writes a failed log-on through the sample runtime, opens
 * the log window, chooses the grouping, exports the grid and reads the first worksheet's XML out
 * of the zip package.
 */
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// Display Log...'s Export to Excel of a grouped log.
    /// </summary>
    [Collection("Console windows")]
    public class LogExportTests
    {
        [Fact]
        public void ExcelFileOfALogGroupedByUserKeepsTheUserNameColumn()
        {
            using (ConsoleRepositoryScene scene = new ConsoleRepositoryScene())
            {
                scene.Connect("jsmith", "pwd");
                // The failed authentication writes the log-on entry whose user name the exported
                // sheet must show.
                Assert.True(LogSearchTests.SampleRuntime(scene).Authenticate("rbrown", "wrong", VGAuthenticationMode.VisualGuard).IsFailed);
                ucAuditing log = LogSearchTests.OpenLog(scene);
                LogSearchTests.Field<ComboBox>(log, "cboGroupby").SelectedValue = EventLogsGroupByType.UserName;
                string file = Path.Combine(scene.Folder, "log.xlsx");

                // As Export to Excel writes the grid, once its file is chosen.
                LogSearchTests.Field<GridControl>(log, "grdEventLogs").ExportToXlsx(file, new XlsxExportOptions(TextExportMode.Text, true, false));

                // An xlsx file is a zip package; its first worksheet's XML is searched for whole
                // text values between '>' and '<'.
                using (ZipArchive zip = ZipFile.OpenRead(file))
                using (StreamReader sheet = new StreamReader(zip.GetEntry("xl/worksheets/sheet1.xml").Open()))
                {
                    string text = sheet.ReadToEnd();
                    Assert.Contains(">User name<", text);
                    Assert.Contains(">rbrown<", text);
                }
            }
        }
    }
}
