/*
 * Holds an application directory and a semicolon-separated list of assembly paths, and turns that
 * list into files on disk. Relative entries are resolved against the directory. Entries with * or
 * ? are expanded in that one folder only. A file is kept only if its assembly name can be read,
 * and each file is kept once regardless of case. The static TryParsePaths overloads check entries
 * in advance and report the index of the first entry that is neither an existing file nor a
 * searchable wildcard pattern.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Talmerex.VisualGuard.Security;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Applications
{
	[Serializable]
	public class OtherAssemblies
	{
		public OtherAssemblies(string applicationDir, string paths)
		{
			this.applicationDir = applicationDir.Trim();
			// Only one trailing backslash is removed, so "C:\App\" is stored as "C:\App".
			if (this.applicationDir.EndsWith("\\"))
			{
				this.applicationDir = this.applicationDir.Substring(0, this.applicationDir.Length - 1);
			}
			// A null list is stored as empty, so Paths and GetValidAssemblyList never see null.
			this.paths = (paths == null) ? string.Empty : paths;
		}

		internal string Paths
		{
			get
			{
				return paths;
			}
		}

		internal string ApplicationDir
		{
			get
			{
				return applicationDir;
			}
		}

		public override string ToString()
		{
			return paths;
		}

		#region Private functions

		/// <summary>
		/// Case-insensitive linear search that keeps each file once in the result list.
		/// </summary>
		private bool ContainsPath(string path, List<string> pathList)
		{
			foreach (String p in pathList)
			{
				if (string.Compare(p, path, StringComparison.InvariantCultureIgnoreCase) == 0)
					return true;
			}

			return false;
		}
		#endregion

		#region Public functions

		/// <summary>
		/// Returns full paths of readable assemblies in list order; with directory C:\App, "a.dll;
		/// lib\*.dll" checks C:\App\a.dll, then every *.dll directly in C:\App\lib.
		/// </summary>
		internal string[] GetValidAssemblyList()
		{
			string trimmedPaths = paths.Trim();
			if (trimmedPaths.Length == 0)
				return new string[0];

			List<string> otherAssemblies = new List<string>();
			string[] pathList = trimmedPaths.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string fileName in pathList)
			{
				string trimmedFileName = fileName.Trim();
				if (trimmedFileName.Length == 0)
					continue;

				try
				{
					// An entry that makes IsPathRooted or Combine throw is skipped rather than
					// failing the whole list.
					if (!Path.IsPathRooted(trimmedFileName))
						trimmedFileName = Path.Combine(applicationDir, trimmedFileName);
				}
				catch
				{
					continue;
				}
				if (IsPathValid(trimmedFileName))
				{
					if (trimmedFileName.IndexOfAny(new char[] { '*', '?' }) >= 0)
					{
						string directory = Path.GetDirectoryName(trimmedFileName);
						// The pattern is the text after the last backslash, so wildcards act only
						// on the file-name part.
						int lastSeparator = trimmedFileName.LastIndexOf('\\');
						string wildCard = trimmedFileName.Substring(lastSeparator + 1);
						foreach (string file in Directory.GetFiles(directory, wildCard, SearchOption.TopDirectoryOnly))
						{
							if (!ContainsPath(file, otherAssemblies))
							{
								AssemblyName name = null;
								try
								{
									// A file that is not a managed assembly makes GetAssemblyName
									// throw, so name stays null and the file is left out.
									name = AssemblyName.GetAssemblyName(file);
								}
								catch
								{
								}
								if (name != null)
								{
									otherAssemblies.Add(file);
								}
							}
						}
					}
					else if (!ContainsPath(trimmedFileName, otherAssemblies))
					{
						AssemblyName name = null;
						try
						{
							name = AssemblyName.GetAssemblyName(trimmedFileName);
						}
						catch
						{
						}
						if (name != null)
						{
							otherAssemblies.Add(trimmedFileName);
						}
					}
				}
			}

			return otherAssemblies.ToArray();
		}

		/// <summary>
		/// Resolves a relative path against applicationDir before validating; a path that cannot be
		/// combined is invalid.
		/// </summary>
		internal static bool IsPathValid(string applicationDir, string path)
		{
			try
			{
				if (!Path.IsPathRooted(path))
					path = Path.Combine(applicationDir, path);
			}
			catch
			{
				return false;
			}

			return IsPathValid(path);
		}

		/// <summary>
		/// A wildcard path is valid when its folder exists and Directory.GetFiles accepts the
		/// pattern, even if nothing matches; a plain path must name an existing file.
		/// </summary>
		private static bool IsPathValid(string path)
		{
			if (path.IndexOfAny(new char[] { '*', '?' }) >= 0)
			{
				try
				{
					if (!Directory.Exists(Path.GetDirectoryName(path)))
						return false;
				}
				catch
				{
					return false;
				}
				int lastSeparator = path.LastIndexOf('\\');
				// With no backslash, or one at the very end, there is no pattern to search with,
				// so the path is rejected.
				if (lastSeparator >= 0 && lastSeparator < path.Length - 1)
				{
					string directory = path.Substring(0, lastSeparator);
					string wildCard = path.Substring(lastSeparator + 1);
					try
					{
						Directory.GetFiles(directory, wildCard, SearchOption.TopDirectoryOnly);
					}
					catch
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}
			else
			{
				try
				{
					if (!File.Exists(path))
						return false;
				}
				catch
				{
					return false;
				}
			}

			return true;
		}

		public static bool TryParsePaths(string applicationDir, string pathList, bool allowEmpty, out int indexOfError)
		{
			// The split drops empty segments, so allowEmpty only matters for segments made of
			// spaces.
			return TryParsePaths(applicationDir, pathList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries), allowEmpty, out indexOfError);
		}

		public static bool TryParsePaths(string applicationDir, IList<string> pathList, bool allowEmpty, out int indexOfError)
		{
			for (int i = 0; i < pathList.Count; i++)
			{
				string trimmed = pathList[i].Trim();
				// Set before each check so that a false return points at the failing entry; -1
				// means every entry passed, including when the list is empty.
				indexOfError = i;
				if (trimmed.Length == 0)
				{
					if (!allowEmpty)
						return false;
				}
				else
				{
					if (!IsPathValid(applicationDir, trimmed))
						return false;
				}
			}
			indexOfError = -1;
			return true;
		}

		#endregion

		private string applicationDir;
		private string paths;
	}
}
