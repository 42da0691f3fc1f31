/*
 * Holds the path and application type chosen for a secured application, and checks that path
 * against the file system: as a folder for ASPNet20 applications and as a file for every other
 * type.
 */
using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	/// <summary>
	/// Summary description for SecuredAssembly.
	/// </summary>
	public sealed class SecuredAssembly
	{
		string _path;

		VGApplicationType _type;

		public string Path
		{
			get { return _path; }
		}

		public VGApplicationType ApplicationType
		{
			get { return _type; }
		}

		internal SecuredAssembly(string path,VGApplicationType type)
		{
			// Null becomes empty, so Path never returns null.
			_path = path==null ? string.Empty : path;
			_type = type;
		}

		public override string ToString()
		{
			return Path;
		}

		internal bool IsPathValid
		{
			get
			{
				if (_path==null || _path.Length==0)
				{
					return false;
				}
				if (_type == VGApplicationType.ASPNet20)
				{
					return System.IO.Directory.Exists(_path);
				}
				return System.IO.File.Exists(_path);
			}
		}
	}
}
