/*
 * Detects from registry setup keys whether .NET 3.0 and 3.5 are installed, and tests whether a
 * type is a WPF element. The static constructor runs the checks once. IsWPFComponent loads the
 * IInputElement type on its first call and caches it.
 */
using System;
using Microsoft.Win32;

namespace Talmerex.VisualGuard.Security.Action.Design
{
	internal static class FrameworkVersionHelper
	{
		static readonly bool dotNet30 = false;
		static readonly bool dotNet35 = false;
		/// <summary>
		/// Set to true up front when neither key is found, so IsWPFComponent never tries the load
		/// and returns false.
		/// </summary>
		static bool wpfTypeLoaded = false;
		static Type iInputElementType;

		static FrameworkVersionHelper()
		{
			if (FrameworkVersionHelper.CheckIsKeyInstalled(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5"))
			{
				dotNet30 = true;
				dotNet35 = true;
			}
			else if (FrameworkVersionHelper.CheckIsKeyInstalled(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.0"))
			{
				dotNet30 = true;
			}
			else
				// We don't need to load Windows Presentation stuff if .Net 3.0 or more are not installed
				wpfTypeLoaded = true;
		}

		private static bool CheckIsKeyInstalled(string key)
		{
			RegistryKey registryKey = null;
			try
			{
				registryKey = Registry.LocalMachine.OpenSubKey(key, false);
				if (registryKey != null)
				{
					object installValue = registryKey.GetValue("Install", null);
					// A key counts only if its Install value is the integer 1; finally closes the
					// key even when a read throws.
					if ((installValue != null) && (installValue is int) && (((int)installValue) == 1))
						return true;
				}
			}
			finally
			{
				if (registryKey != null)
					registryKey.Close();
			}
			return false;
		}

		public static bool DotNet30Installed
		{
			get { return dotNet30; }
		}

		public static bool DotNet35Installed
		{
			get { return dotNet35; }
		}

		public static bool IsWPFComponent(Type type)
		{
			if (type == null)
				throw new ArgumentNullException();

			// Load presentation core (Windows Presentation assembly)
			if (!FrameworkVersionHelper.wpfTypeLoaded)
			{
				try
				{
					// Failures are swallowed and the flag is set anyway, so the load is tried
					// once; a null type makes every call return false.
					FrameworkVersionHelper.iInputElementType = Type.GetType("System.Windows.IInputElement, PresentationCore, Version=3.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35", false);

				}
				catch { }
				FrameworkVersionHelper.wpfTypeLoaded = true;
			}

			if (FrameworkVersionHelper.iInputElementType == null)
				return false;

			// True when the type implements IInputElement.
			return FrameworkVersionHelper.iInputElementType.IsAssignableFrom(type);
		}
	}
}
