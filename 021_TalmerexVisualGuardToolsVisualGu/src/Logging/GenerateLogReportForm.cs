/*
 * Shows a modal dialog that collects the output path, paper size and event selection for a PDF log
 * report, and hands them to the caller through the SelectionMode, FileName and PaperSize
 * properties. The constructor pre-fills a path and paper size from VGApplicationStorage and
 * enables the radio buttons from the counts passed in. creationPathButton_Click lets the user
 * browse for a file. okButton_Click runs when OK is pressed, before the form closes with the
 * button's DialogResult of OK. It keeps the dialog open by setting DialogResult to None whenever
 * the path fails a check or the user declines.
 */
using System;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Tools.Documentation.iTextSharp;
using System.IO;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Logging
{
    /// <summary>
    /// Provide a dialog to select parameters for
    /// log report generation.
    /// </summary>
    public partial class GenerateLogReportForm : Form
    {
        /// <summary>
        /// Which events the report covers; read through SelectionMode once the dialog returns.
        /// </summary>
        internal enum EventSelectionMode
        {
            All,
            Filtered,
            Displayed
        }

        /// <summary>
        /// Default file name appended to the starting directory in the text box.
        /// </summary>
        private string fileName;

        /// <summary>
        /// A negative count means that set of events is not available, so its radio button is
        /// disabled. Zero or more enables it and puts the count into the button's resource text
        /// through string.Format.
        /// </summary>
        public GenerateLogReportForm(int totalEvents, int totalFiltered, int totalDisplayed)
        {
            this.InitializeComponent();

            // Create a default location for this report.
            string lastReportDirectory = VGApplicationStorage.GetStringValue("LastLogReportDirectory");

            // A stored directory that no longer exists is replaced. The fallbacks are tried in
            // turn: the Personal folder, then the current directory, then the literal root of
            // drive C.
            if (lastReportDirectory == null || Directory.Exists(lastReportDirectory) == false)
            {
                try
                {
                    lastReportDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }
                catch
                {
                    try
                    {
                        lastReportDirectory = Environment.CurrentDirectory;
                    }
                    catch
                    {
                        lastReportDirectory = @"C:\";
                    }
                }
            }

            this.fileName = SR.EventLogFilename + ".pdf";

            this.outputLocationTextBox.Text = Path.Combine(lastReportDirectory, this.fileName);

            // Only an exact string match against a combo box item restores the stored paper size;
            // any other stored value leaves nothing selected.
            string lastPaperSizeUsed = VGApplicationStorage.GetStringValue(AuditingConstants.DefaultPaperSizeKey);

            // Select last used paper size.
            if (lastPaperSizeUsed != null)
            {
                for (int i = 0; i < this.sizeComboBox.Items.Count; ++i)
                {
                    if (lastPaperSizeUsed == (string)this.sizeComboBox.Items[i])
                    {
                        this.sizeComboBox.SelectedIndex = i;
                        break;
                    }
                }
            }

            // If no paper size has been selected, select the first.
            if (this.sizeComboBox.SelectedIndex < 0)
            {
                this.sizeComboBox.SelectedIndex = 0;
            }

            this.filteredRadioButton.Enabled = totalFiltered >= 0;
            this.filteredRadioButton.Text =
                string.Format(this.filteredRadioButton.Text, totalFiltered);

            this.displayedRadioButton.Enabled = totalDisplayed >= 0;
            this.displayedRadioButton.Text =
                string.Format(this.displayedRadioButton.Text, totalDisplayed);

            // The designer checks displayedRadioButton by default, so when displayed events are
            // unavailable the check moves elsewhere. For example, totalDisplayed = -1 and
            // totalFiltered = 3 selects Filtered; both negative selects All.
            if (totalDisplayed < 0)
            {
                if (this.filteredRadioButton.Enabled == true)
                {
                    this.filteredRadioButton.Checked = true;
                }
                else
                {
                    this.allRadioButton.Checked = true;
                }
            }

        }

        /// <summary>
        /// Opens a save dialog seeded with the file name from the text box. If that text gives no
        /// existing directory, the dialog starts in the Personal folder instead.
        /// </summary>
        private void creationPathButton_Click(object sender, EventArgs e)
        {
            // Select a file.
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.FileName = Path.GetFileName(this.outputLocationTextBox.Text.Trim());
            dialog.Filter = "PDF files (*.pdf)|*.pdf";
            // Path.GetDirectoryName throws on a malformed path; the empty catch then leaves
            // InitialDirectory unset so the dialog still opens.
            try
            {
                string directory = Path.GetDirectoryName(this.outputLocationTextBox.Text.Trim());

                if (Directory.Exists(directory) == false)
                {
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                }

                dialog.InitialDirectory = directory;
            }
            catch
            {
            }

            dialog.AddExtension = true;
            dialog.CheckPathExists = true;
            dialog.DefaultExt = "pdf";
            // Overwrite confirmation is left to okButton_Click, which asks when the file exists.
            dialog.OverwritePrompt = false;
            dialog.ValidateNames = true;

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.outputLocationTextBox.Text = dialog.FileName;
                VGApplicationStorage.SetValue("LastReportDirectory", Path.GetDirectoryName(dialog.FileName));
            }
        }

        /// <summary>
        /// Validates the path before the dialog closes. Every rejection shows a message and sets
        /// DialogResult to None, which overrides the OK that the button would otherwise return.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Verify output directory.
            string filePath = this.outputLocationTextBox.Text.Trim();

            if (filePath.Length == 0)
            {
                MessageBox.Show(this, SR.ReportPathRequired, this.Text);
                this.DialogResult = DialogResult.None;

                return;
            }

            try
            {
                // A relative path such as "report.pdf" is rejected here; the catch below reports
                // it as an invalid path.
                if (Path.IsPathRooted(filePath) == false)
                {
                    throw new ArgumentException("path not rooted");
                }

                string directory = Path.GetDirectoryName(filePath);

                // A root path such as "C:\" gives a null directory from GetDirectoryName and is
                // rejected.
                if (directory == null || directory.Length == 0)
                {
                    throw new ArgumentException("directory is empty");
                }

                // If the directory doesn't exists, we ask if the user want to create it.
                if (Directory.Exists(directory) == false)
                {
                    // No is the default button, so pressing Enter does not create a directory.
                    DialogResult yesNoResult =
                        MessageBox.Show(
                            this,
                            SR.DoYouWantToCreateDirectoryMessage(directory),
                            this.Text,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question,
                            MessageBoxDefaultButton.Button2);

                    if (yesNoResult == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.None;

                        return;
                    }

                    try
                    {
                        Directory.CreateDirectory(directory);
                    }
                    catch (Exception exception)
                    {
                        // Unable to create directory.
                        VGTrace.TraceException(exception);

                        MessageBox.Show(this, SR.UnableToCreateDirectory(directory));
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }

                // Save last path value.
                VGApplicationStorage.SetValue("LastReportDirectory", directory);

            if (File.Exists(this.outputLocationTextBox.Text.Trim()) == true)
                {
                    DialogResult result =
                        MessageBox.Show(
                            this,
                            SR.FileAlreadyExistsMsg(this.outputLocationTextBox.Text.Trim()),
                            this.Text,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1);

                    if (result == DialogResult.No)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            catch (Exception exception)
            {
                VGTrace.TraceException(exception);
                MessageBox.Show(this, SR.InvalidReportPath, this.Text);
                this.DialogResult = DialogResult.None;

                return;
            }

            // Save other values.
            VGApplicationStorage.SetValue("LastPaperSize", this.sizeComboBox.Text);
        }

        /// <summary>
        /// Checks All first, then Filtered, and falls back to Displayed; if no button is checked
        /// the result is Displayed.
        /// </summary>
        internal GenerateLogReportForm.EventSelectionMode SelectionMode
        {
            get
            {
                if (this.allRadioButton.Checked)
                {
                    return GenerateLogReportForm.EventSelectionMode.All;
                }
                else
                    if (this.filteredRadioButton.Checked)
                    {
                        return GenerateLogReportForm.EventSelectionMode.Filtered;
                    }
                    else
                    {
                        return GenerateLogReportForm.EventSelectionMode.Displayed;
                    }
            }
        }

        /// <summary>
        /// Trimmed the same way as in okButton_Click, so the caller gets exactly the path that was
        /// validated.
        /// </summary>
        internal string FileName
        {
            get
            {
                return this.outputLocationTextBox.Text.Trim();
            }
        }

        internal PageSize PaperSize
        {
            get
            {
                // Only the exact text "A4" gives A4; every other combo box text gives Letter.
                if (this.sizeComboBox.Text == "A4")
                {
                    return PageSize.A4;
                }
                else
                {
                    return PageSize.Letter;
                }
            }
        }
    }
}
