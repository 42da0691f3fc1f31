/*
 * Edits a SecuredAssembly in a property grid through a modal dialog: ASPNet20 applications get a
 * folder browser, and every other type gets a file-open dialog. Each dialog starts at the current
 * path when it still exists, otherwise at the Visual Studio projects folder read from the
 * registry, otherwise at the user's documents folder. Confirming returns a new SecuredAssembly
 * with the chosen path and the old application type; cancelling returns the value passed in
 * unchanged.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using VisualStudio = System.Reflection;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	/// <summary>
	/// Summary description for SecuredAssemblyPropertyEditor.
	/// </summary>
	public class SecuredAssemblyPropertyEditor : System.Drawing.Design.UITypeEditor
	{
		public SecuredAssemblyPropertyEditor()
		{
		}

		public override object EditValue(ITypeDescriptorContext context,IServiceProvider provider, object value)
		{
			// get component instance
			SecuredAssembly path = (SecuredAssembly) value;
			if (path.ApplicationType == VGApplicationType.ASPNet20)
			{
				FolderBrowserDialog dialog;
				dialog = new FolderBrowserDialog();
				dialog.Description = SR.ASPNet20DirectorySelectionCaption;
				// With no path yet, the dialog starts in the projects folder, or failing that in
				// the documents folder; if that lookup throws, the dialog keeps its default.
				if (path.Path == null || path.Path.Length==0)
				{
					string vsProjecDir = GetVSProjectDir();
					if (vsProjecDir!=null && vsProjecDir.Length>0 && System.IO.Directory.Exists(vsProjecDir))
					{
						dialog.SelectedPath = vsProjecDir;
					}
					else
					{
						try
						{
							dialog.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

						}
						catch{}
					}
				}
				else if (System.IO.Directory.Exists(path.Path))
				{
					dialog.SelectedPath = path.Path;
				}
				else if (System.IO.File.Exists(path.Path))
				{
					// A file path stored for this type is turned into its folder, so the browser
					// opens where the file sits.
					dialog.SelectedPath = System.IO.Path.GetDirectoryName(path.Path);
				}
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					return new SecuredAssembly(dialog.SelectedPath,path.ApplicationType);
				}
				return value;
			}

			OpenFileDialog openDialog;
			openDialog = new OpenFileDialog();
			if (path!=null && path.Path.Length>0)
			{
				if (System.IO.File.Exists(path.Path))
				{
					openDialog.FileName = path.Path;
				}
				else if (System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(path.Path)))
				{
					// The file is gone but its folder remains, for example a deleted old.dll in a
					// folder that still exists, so the dialog opens in that folder.
					openDialog.InitialDirectory = System.IO.Path.GetDirectoryName(path.Path);
				}
			}
			else
			{
				string vsProjecDir = GetVSProjectDir();
				if (vsProjecDir!=null && vsProjecDir.Length>0 && System.IO.Directory.Exists(vsProjecDir))
				{
					openDialog.InitialDirectory = vsProjecDir;
				}
				else
				{
					try
					{
						openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

					}
					catch{}
				}
			}
			
			openDialog.Filter = SR.AssemblyFilterText;
			
			// PowerBuilder gets its own filter and no default extension; BizTalk defaults to .exe
			// and every other type to .dll, which AddExtension appends when the typed name has
			// none.
			if (path.ApplicationType == VGApplicationType.PowerBuilder)
			{
				openDialog.Filter = SR.AssemblyFilterTextForPB;
			}
			else
			{
				if (path.ApplicationType != VGApplicationType.BizTalk)
				{
					openDialog.DefaultExt = ".dll";
				}
				else
				{
					openDialog.DefaultExt = ".exe";
				}
			}
			openDialog.DereferenceLinks = true;
			openDialog.CheckFileExists = true;
			openDialog.AddExtension = true;
			openDialog.Title = SR.AssemblySelectionCaption;
			if (openDialog.ShowDialog() == DialogResult.OK)
			{
				return new SecuredAssembly(openDialog.FileName,path.ApplicationType);
			}
			return value;
		}

		/// <summary>
		/// Returns the first VisualStudioProjectsLocation, from the three Visual Studio keys tried
		/// in the order shown, that names an existing folder, or empty. A missing key gives null,
		/// which Directory.Exists rejects, and any registry error is swallowed so the next key is
		/// tried.
		/// </summary>
		string GetVSProjectDir()
		{
			string vsdir = string.Empty;
			try
			{
				vsdir = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\VisualStudio\9.0","VisualStudioProjectsLocation","") as string;
				if (!Directory.Exists(vsdir))
				{
					vsdir = string.Empty;
				}
			}
			catch{}
			if (vsdir==null || vsdir.Length==0)
			{
				try
				{
					vsdir = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\VisualStudio\8.0","VisualStudioProjectsLocation","") as string;
					if (!Directory.Exists(vsdir))
					{
						vsdir = string.Empty;
					}
				}
				catch{}
			}

			if (vsdir==null || vsdir.Length==0)
			{
				try
				{
					vsdir = Registry.GetValue(@"HKEY_CURRENT_USER\Software\Microsoft\VisualStudio\7.1","VisualStudioProjectsLocation","") as string;
					if (!Directory.Exists(vsdir))
					{
						vsdir = string.Empty;
					}
				}
				catch{}
			}
			return vsdir;
		}

		/// <summary>
		/// Modal makes the grid show an ellipsis button that calls EditValue.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
            return UITypeEditorEditStyle.Modal;
		}
	}
}
