/*
 * Locates the product's user guide file and opens it in the Windows Forms help viewer.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;

namespace Talmerex.VisualGuard.Security.Action.Design
{
  	public static class HelpHelper
	{
    public static void ShowHelp(Control parent, string pageUrl)
		{
			string helpPath = HelpHelper.GetHelpPath();
			// Nothing is shown when no guide file is found.
			if (helpPath != null)
				Help.ShowHelp(parent, helpPath, string.Empty);
		}

    /// <summary>
    /// Tries InstallDir under the product key in the current user hive, then the local machine
    /// hive, then a documentation folder in the startup folder's parent (startup C:\App\bin gives
    /// C:\App\ plus the documentation path). Returns the file path only if the file exists,
    /// otherwise null.
    /// </summary>
    public static string GetHelpPath()
    {
      // Search in the current user key
      string path = null;
      // A missing key or value leaves path null, so the next source is tried.
      try
      {
        RegistryKey rk = Registry.CurrentUser.OpenSubKey(Talmerex.VisualGuard.Security.VGProductInformation.ProductKey);
        path = (string)rk.GetValue("InstallDir");
      }
      catch
      {
      }

      // If not found, search in the local machine
      if (path == null)
      {
        try
        {
          RegistryKey rk = Registry.LocalMachine.OpenSubKey(Talmerex.VisualGuard.Security.VGProductInformation.ProductKey);
          path = (string)rk.GetValue("InstallDir");
        }
        catch
        {
        }
      }

      // If still not found, try the documentation folder next to the startup folder
      if (path == null)
      {
        try
        {
          path = Application.StartupPath;
          int sepIndex = path.LastIndexOf("\\");
          path = path.Substring(0, sepIndex) + "\\" + SR.DocumentationPathString;
        }
        catch
        {
        }
      }

      // Now test the file
      if (path != null)
      {
        string helpFilePath = System.IO.Path.Combine(path, SR.UserGuideFileName);
        try
        {
          if (System.IO.File.Exists(helpFilePath))
            return helpFilePath;
        }
        catch
        {
        }
      }
      return null;

    }
  }
}
