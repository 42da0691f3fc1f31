/*
 * Modal dialog that edits an application's other-assembly list as one path per line in a
 * multi-line text box. Paths are loaded by splitting on semicolons. They are read back through
 * CurrentPaths, which splits any semicolon lines, trims them, drops blanks and removes
 * case-insensitive duplicates; OtherAssemblies then joins the result with semicolons. The add
 * buttons append chosen files, or a folder's *.dll pattern. On OK, every line is checked with
 * OtherAssemblies.TryParsePaths; on failure the first bad line is selected and the user is asked
 * whether to keep it anyway.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	public class SelectOtherAssembliesForm : Form
	{
		public SelectOtherAssembliesForm(ApplicationNode application)
		{
			this.application = application;
			InitializeComponent();

			// Both browse dialogs start near the secured assembly: for a WebForm the path is used
			// as the folder itself, and for other types the file's folder is used.
			if (application.SecuredAssemblyPath.IsPathValid)
			{
				try
				{
					if (application.ApplicationType == Security.VGApplicationType.WebForm)
						openFileDialog.InitialDirectory = application.SecuredAssemblyPath.Path;
					else
						openFileDialog.InitialDirectory = System.IO.Path.GetDirectoryName(application.SecuredAssemblyPath.Path);
				}
				catch
				{
				}
				folderBrowserDialog.SelectedPath = openFileDialog.InitialDirectory;
			}
			if (!string.IsNullOrEmpty(application.OtherAssemblies.Paths))
			{
				string[] lines = application.OtherAssemblies.Paths.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
				pathListTextBox.Lines = lines;

				// Reading CurrentPaths back trims, removes blanks from and de-duplicates the
				// loaded lines before they are shown.
				List<string> currentLines = CurrentPaths;
				currentLines.Add(string.Empty); // adds an empty line
				pathListTextBox.Lines = currentLines.ToArray();
			}
		}

		#region Public Properties

		internal OtherAssemblies OtherAssemblies
		{
			get
			{
				// Built fresh from the text box on each read; the application directory is carried
				// over unchanged.
				return new OtherAssemblies(application.OtherAssemblies.ApplicationDir, string.Join(";", CurrentPaths.ToArray()));
			}
		}
		#endregion

		#region Private Methods


		private void addAssemblyButton_Click(object sender, EventArgs e)
		{
			openFileDialog.FileName = string.Empty;
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				string[] fileNames = openFileDialog.FileNames;
				if (fileNames.Length > 0)
				{
					string[] processedFileNames = new string[fileNames.Length];
					fileNames.CopyTo(processedFileNames, 0);
					string applicationDir = application.OtherAssemblies.ApplicationDir;
					for (int i = 0; i < processedFileNames.Length; i++)
					{
						// Under C:\App, C:\App\lib\x.dll becomes .\lib\x.dll; the backslash check
						// keeps C:\AppData\x.dll absolute.
						if (processedFileNames[i].StartsWith(applicationDir, StringComparison.InvariantCultureIgnoreCase)
							&& processedFileNames[i].Length > applicationDir.Length
							&& processedFileNames[i][applicationDir.Length] == '\\')
							processedFileNames[i] = "." + processedFileNames[i].Substring(applicationDir.Length);
					}
					List<string> currentPaths = CurrentPaths;
					currentPaths.AddRange(processedFileNames);
					currentPaths.Add(string.Empty); // Insert new empty line
					pathListTextBox.Lines = currentPaths.ToArray();
				}
			}
		}

		/// <summary>
		/// Normalised text-box lines: "a.dll;b.dll", " " and "A.DLL" give a.dll and b.dll, because
		/// the first spelling of a duplicate wins.
		/// </summary>
		private List<string> CurrentPaths
		{
			get
			{
				List<string> lines = new List<string>(pathListTextBox.Lines);
				// split line containing separated pathss
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					// Walking backwards lets the split pieces be inserted after index i without
					// being visited again.
					if (lines[i].IndexOf(';') >= 0)
					{
						string[] splittedLines = lines[i].Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
						lines.InsertRange(i + 1, splittedLines);
						lines.RemoveAt(i);
					}
				}

				// remove empty lines
				for (int i = lines.Count - 1; i >= 0; i--)
				{
					lines[i] = lines[i].Trim();
					if (lines[i].Length == 0)
						lines.RemoveAt(i);
				}

				// remove duplicates
				List<string> currentPaths = new List<string>();
				for (int i = 0; i < lines.Count; i++)
				{
					lines[i] = lines[i].Trim();
					if (lines[i].Length > 0)
					{
						bool found = false;
						foreach (string path in currentPaths)
						{
							if (string.Compare(path, lines[i], StringComparison.InvariantCultureIgnoreCase) == 0)
							{
								found = true;
								break;
							}
						}
						if (!found)
							currentPaths.Add(lines[i]);
					}
				}

				return currentPaths;
			}
		}

		/// <summary>
		/// Rewrites the text box with the normalised lines before checking, so the error index
		/// matches the text on screen.
		/// </summary>
		private bool ValidatePaths()
		{
			List<string> lines = CurrentPaths;
			lines.Add(string.Empty); // Insert new empty line
			pathListTextBox.Lines = lines.ToArray();

			lines.RemoveAt(lines.Count - 1); // Remove new empty line

			int indexOfError;
			if (!OtherAssemblies.TryParsePaths(application.OtherAssemblies.ApplicationDir, lines, true, out indexOfError))
			{
				// Selects wrong text.
				int selectionStart = pathListTextBox.Text.IndexOf(lines[indexOfError] + Environment.NewLine);
				// The search needs the bad text followed by a line break, which the trailing empty
				// line provides even for the last entry; only the first match is selected.
				if (selectionStart >= 0)
				{
					pathListTextBox.SelectionStart = selectionStart;
					pathListTextBox.SelectionLength = lines[indexOfError].Length;
				}
				return false;
			}
			return true;
		}

		private void okButton_Click(object sender, EventArgs e)
		{
			if (!ValidatePaths())
			{
				// Answering No sets DialogResult to None, which keeps the form open; Yes lets the
				// OK button's result close it with the invalid paths kept.
				if (MessageBox.Show(this, SR.InvalidReferencePath, this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					this.DialogResult = DialogResult.None;
					pathListTextBox.Focus();

					return;
				}
			}
		}

		private void addFolderButton_Click(object sender, EventArgs e)
		{
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				string folderPath = folderBrowserDialog.SelectedPath;
				// A folder is stored as a *.dll wildcard, which GetValidAssemblyList expands
				// within that folder's top level only.
				folderPath = Path.Combine(folderPath, "*.dll");

				List<string> currentPaths = new List<string>(CurrentPaths);
				currentPaths.AddRange(new string[] { folderPath, String.Empty });
				pathListTextBox.Lines = currentPaths.ToArray();
			}
		}

		private void SelectOtherAssembliesForm_Load(object sender, EventArgs e)
		{
			// Window position and size are restored here and saved again in the FormClosing
			// handler.
			VGApplicationStorageExtended.RestorePositionAndSize(this);
		}

		private void SelectOtherAssembliesForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			VGApplicationStorageExtended.SavePositionAndSize(this);
		}
		#endregion

		#region Overrides
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Private Fields
		private ApplicationNode application; 
		#endregion

		#region Windows Form Designer generated code

		private System.ComponentModel.IContainer components;
		private TextBox pathListTextBox;
		private Label label1;
		private Button cancelButton;
		private Button okButton;
		private Button addAssemblyButton;
		private OpenFileDialog openFileDialog;
		private FolderBrowserDialog folderBrowserDialog;
		private Button addFolderButton;
		private HelpProvider helpProvider;

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectOtherAssembliesForm));
			this.pathListTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.addAssemblyButton = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.addFolderButton = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// pathListTextBox
			// 
			this.pathListTextBox.AcceptsReturn = true;
			this.pathListTextBox.AccessibleDescription = null;
			this.pathListTextBox.AccessibleName = null;
			resources.ApplyResources(this.pathListTextBox, "pathListTextBox");
			this.pathListTextBox.BackgroundImage = null;
			this.pathListTextBox.Font = null;
			this.helpProvider.SetHelpKeyword(this.pathListTextBox, null);
			this.helpProvider.SetHelpNavigator(this.pathListTextBox, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("pathListTextBox.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.pathListTextBox, resources.GetString("pathListTextBox.HelpString"));
			this.pathListTextBox.HideSelection = false;
			this.pathListTextBox.Name = "pathListTextBox";
			this.helpProvider.SetShowHelp(this.pathListTextBox, ((bool)(resources.GetObject("pathListTextBox.ShowHelp"))));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.helpProvider.SetHelpKeyword(this.label1, null);
			this.helpProvider.SetHelpNavigator(this.label1, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("label1.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.label1, null);
			this.label1.Name = "label1";
			this.helpProvider.SetShowHelp(this.label1, ((bool)(resources.GetObject("label1.ShowHelp"))));
			// 
			// cancelButton
			// 
			this.cancelButton.AccessibleDescription = null;
			this.cancelButton.AccessibleName = null;
			resources.ApplyResources(this.cancelButton, "cancelButton");
			this.cancelButton.BackgroundImage = null;
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Font = null;
			this.helpProvider.SetHelpKeyword(this.cancelButton, null);
			this.helpProvider.SetHelpNavigator(this.cancelButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("cancelButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.cancelButton, null);
			this.cancelButton.Name = "cancelButton";
			this.helpProvider.SetShowHelp(this.cancelButton, ((bool)(resources.GetObject("cancelButton.ShowHelp"))));
			// 
			// okButton
			// 
			this.okButton.AccessibleDescription = null;
			this.okButton.AccessibleName = null;
			resources.ApplyResources(this.okButton, "okButton");
			this.okButton.BackgroundImage = null;
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Font = null;
			this.helpProvider.SetHelpKeyword(this.okButton, null);
			this.helpProvider.SetHelpNavigator(this.okButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("okButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.okButton, null);
			this.okButton.Name = "okButton";
			this.helpProvider.SetShowHelp(this.okButton, ((bool)(resources.GetObject("okButton.ShowHelp"))));
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// addAssemblyButton
			// 
			this.addAssemblyButton.AccessibleDescription = null;
			this.addAssemblyButton.AccessibleName = null;
			resources.ApplyResources(this.addAssemblyButton, "addAssemblyButton");
			this.addAssemblyButton.BackgroundImage = null;
			this.addAssemblyButton.Font = null;
			this.helpProvider.SetHelpKeyword(this.addAssemblyButton, null);
			this.helpProvider.SetHelpNavigator(this.addAssemblyButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("addAssemblyButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.addAssemblyButton, resources.GetString("addAssemblyButton.HelpString"));
			this.addAssemblyButton.Name = "addAssemblyButton";
			this.helpProvider.SetShowHelp(this.addAssemblyButton, ((bool)(resources.GetObject("addAssemblyButton.ShowHelp"))));
			this.addAssemblyButton.UseVisualStyleBackColor = true;
			this.addAssemblyButton.Click += new System.EventHandler(this.addAssemblyButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.AddExtension = false;
			resources.ApplyResources(this.openFileDialog, "openFileDialog");
			this.openFileDialog.Multiselect = true;
			// 
			// folderBrowserDialog
			// 
			resources.ApplyResources(this.folderBrowserDialog, "folderBrowserDialog");
			this.folderBrowserDialog.RootFolder = System.Environment.SpecialFolder.MyComputer;
			this.folderBrowserDialog.ShowNewFolderButton = false;
			// 
			// addFolderButton
			// 
			this.addFolderButton.AccessibleDescription = null;
			this.addFolderButton.AccessibleName = null;
			resources.ApplyResources(this.addFolderButton, "addFolderButton");
			this.addFolderButton.BackgroundImage = null;
			this.addFolderButton.Font = null;
			this.helpProvider.SetHelpKeyword(this.addFolderButton, null);
			this.helpProvider.SetHelpNavigator(this.addFolderButton, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("addFolderButton.HelpNavigator"))));
			this.helpProvider.SetHelpString(this.addFolderButton, resources.GetString("addFolderButton.HelpString"));
			this.addFolderButton.Name = "addFolderButton";
			this.helpProvider.SetShowHelp(this.addFolderButton, ((bool)(resources.GetObject("addFolderButton.ShowHelp"))));
			this.addFolderButton.UseVisualStyleBackColor = true;
			this.addFolderButton.Click += new System.EventHandler(this.addFolderButton_Click);
			// 
			// helpProvider
			// 
			this.helpProvider.HelpNamespace = null;
			// 
			// SelectOtherAssembliesForm
			// 
			this.AcceptButton = this.okButton;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.cancelButton;
			this.Controls.Add(this.addFolderButton);
			this.Controls.Add(this.addAssemblyButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pathListTextBox);
			this.HelpButton = true;
			this.helpProvider.SetHelpKeyword(this, null);
			this.helpProvider.SetHelpNavigator(this, ((System.Windows.Forms.HelpNavigator)(resources.GetObject("$this.HelpNavigator"))));
			this.helpProvider.SetHelpString(this, null);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectOtherAssembliesForm";
			this.helpProvider.SetShowHelp(this, ((bool)(resources.GetObject("$this.ShowHelp"))));
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.SelectOtherAssembliesForm_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SelectOtherAssembliesForm_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
