/*
 * Custom installer class that the setup runs at install, commit and rollback time to prepare the
 * bundled samples. Install first sets up the file-system paths from the allusers parameter. It
 * then registers an ODBC data source for the PB sample in the machine registry, widens folder
 * permissions, and for each sample rewrites the application's secured path in the shared file
 * repository and points that sample's config files at the repository. Commit checks that expected
 * assemblies exist under the target folder, writes embedded SQL scripts to disk, unpacks a zip in
 * Bin and deletes .pdb files. Rollback repeats the path setup and cleans the common document
 * folder, while an assembly-resolve hook lets dependencies load from the common sample release
 * folder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using Microsoft.Win32;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Common.VGFile;
using Talmerex.VisualGuard.Security.Configuration;
using Talmerex.VisualGuard.Security.EntLib.Configuration;
using Talmerex.VisualGuard.Security.Files.Repository.Configuration;
using Talmerex.VisualGuard.Security.Installer;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Repository.Configuration;

namespace Talmerex.VisualGuard.Security.Sample.ProjectInstaller
{
	/// <summary>
	/// RunInstaller(true) makes installer tooling discover and run this class as a custom action.
	/// </summary>
	[RunInstaller(true)]
	public class InstallerHelper : System.Configuration.Install.Installer
	{
		/// <summary>
		/// Application ID of the WinForm sample; it is passed both to
		/// ChangeApplicationPathInRepository and to ChangeRepositoryInFileConfig.
		/// </summary>
		private const string repositoryID = "6cbad817-8f3d-4bf6-8e1d-3d8533942bf8";
		/// <summary>
		/// ChangeSampleRepository looks up a console repository entry by this exact, case-sensitive
		/// name, and also gives it to a new entry when none matches.
		/// </summary>
		private const string repositoryName = "Visual Guard Sample Repository";
		private const string ODBC_User = "1";
		private const string ODBC_System = "2";
		private const string strVGExpressEditionFileContents = "VGExpressEdition=1";
		/// <summary>
		/// Install writes this value to the edition marker file, so an install through this class
		/// is marked as the regular edition.
		/// </summary>
		private const string strVGRegularEditionFileContents = "VGExpressEdition=0";

		/// <summary>
		/// Disposed together with the installer in Dispose when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components;

		/// <summary>
		/// Read from the installer context's "targetdir" parameter and null when the setup does not
		/// pass it. The Commit helpers return early on null or whitespace, and Install writes it as
		/// is into the info config.
		/// </summary>
		public string TargetDir
		{
			get { return Context.Parameters["targetdir"]; }
		}

		/// <summary>
		/// The resolve hook added here stays active for the whole lifetime of the installer and is
		/// removed in Dispose.
		/// </summary>
		public InstallerHelper()
		{
			Logger.WriteMessage("-------- Entered InstallerHelper constructor");
			AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(CurrentDomain_AssemblyResolve);
		}

		private Assembly ResolveAssembly(object sender, ResolveEventArgs args)
		{
			Logger.WriteMessage("-------- AssemblyResolve called -> Assemblyname: " + args.Name);

			string[] assemblyNameSplit = args.Name.Split(',');
			string strAssemblyName = string.Empty;

			if (assemblyNameSplit.Length > 0)
			{
				strAssemblyName = $"{assemblyNameSplit[0]}.dll";
				Logger.WriteMessage($"-------- AssemblyName: {strAssemblyName}");
			}
			else
			{
				Logger.WriteMessage($"--------Null: AssemblyName:  {args.Name}");
				return null;
			}

			string strFileFullPath = Path.Combine(VGFileSystem.VGCommonSamplePath, VGFileSystem.SampleAssemblyRelease, strAssemblyName);
			Logger.WriteMessage("-------- AssemblyResolve Tried in folder -> " + strFileFullPath);

			// The existence check keeps LoadFrom from throwing inside the resolve handler when the
			// file is missing; a found file is loaded from that exact path.
			Assembly myAssembly = File.Exists(strFileFullPath) ? Assembly.LoadFrom(strFileFullPath) : null;

			if (null != myAssembly)
			{
				return myAssembly;
			}
			else
			{
				Logger.WriteMessage($"-------- Could not find Assembly {strAssemblyName} in folder -> {strFileFullPath} ");
				return null;
			}
		}

		/// <summary>
		/// Handler subscribed for the installer's lifetime. It is a separate method from
		/// AssemblyResolver because delegates compare by target and method, so CreateContext can
		/// remove its temporary handler without removing this one.
		/// </summary>
		private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
		{
			Logger.WriteMessage("-------- Entered InstallerHelper CurrentDomain_AssemblyResolve");
			return ResolveAssembly(sender, args);
		}

		/// <summary>
		/// Handler that CreateContext subscribes only while it loads a config file, and
		/// unsubscribes in its finally block.
		/// </summary>
		private Assembly AssemblyResolver(object sender, ResolveEventArgs args)
		{
			Logger.WriteMessage("-------- Entered InstallerHelper AssemblyResolver");
			return ResolveAssembly(sender, args);
		}

		/// <summary>
		/// A new delegate built from the same instance and method equals the one added in the
		/// constructor, so the -= here removes that subscription. Any error during removal is
		/// ignored so that disposal always reaches base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (AppDomain.CurrentDomain != null)
				{
					try
					{
						AppDomain.CurrentDomain.AssemblyResolve -= new ResolveEventHandler(CurrentDomain_AssemblyResolve);
					}
					catch (Exception)
					{
					}
				}
				if (components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		protected override void OnBeforeInstall(IDictionary savedState)
		{
			base.OnBeforeInstall(savedState);
		}

		/// <summary>
		/// Each stage below sits in its own try block, so a failure is logged and, for some stages,
		/// shown in a message box, while the later stages still run. VGFileSystem.Init has to run
		/// first because every later stage reads VGFileSystem paths.
		/// </summary>
		public override void Install(IDictionary stateSaver)
		{
			base.Install(stateSaver);
			Logger.WriteMessage("-------- Entered Install Action");

			try
			{
				try
				{
					// Binds the logger to the installer context before the file-system setup.
					Logger.Init(Context);
					Logger.WriteMessage("_context=" + Context.ToString());

					bool isAllusers = false;
					// Only the exact value "1" selects an all-users install; a missing parameter
					// or any other value keeps the per-user layout.
					if (Context.Parameters.ContainsKey("allusers"))
					{
						isAllusers = Context.Parameters["allusers"].Equals("1");
						Logger.WriteMessage("Param isAlluser=" + isAllusers.ToString());
					}

                    // Chooses the install layout. ProgramDataSamplePath, VGCommonSamplePath,
                    // VGCommonRepository and IsAllUsers are all read after this call.
                    VGFileSystem.Init(VGFileSystem.VGFileSystemType.Install, isAllusers);
				}
				catch (Exception iex)
				{
					// The error is shown to the user and logged, but Install goes on to the next
					// stage.
					MessageBox.Show(iex.ToString());
					Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 1200, true);
				}

				try
				{
					// Makes the ProgramData sample folder the working directory; a failure is
					// logged and the install continues.
					Environment.CurrentDirectory = VGFileSystem.ProgramDataSamplePath;
				}
				catch (Exception wex)
				{
					Logger.LogError(wex, System.Diagnostics.EventLogEntryType.Error, 1300, true);
				}

				// this is just a test that the config file can be found
				try
				{
					string strConfigFileSampleCsharpWebSite = Path.Combine(VGFileSystem.VGCommonSamplePath, "CSharpWebSample", "Bin", VGSecuritySettingsHelper.GetDefaultConfigurationFileName());
					// The loaded settings are discarded and any exception is swallowed, so this
					// step never stops Install.
					VGSecuritySettings testSettings = (VGSecuritySettings)(object)ConfigurationManager.CreateContext(strConfigFileSampleCsharpWebSite).GetConfiguration("VisualGuardConfiguration");
				}
				catch (Exception)
				{
				}

				#region ChangeRegKeyValueEntryForPBSample

				// Registers a machine-wide ODBC data source for the PB sample database. Any
				// failure in this region, including the "not found" exceptions thrown here, is
				// logged by the catch below, and Install moves on.
				try
				{
					Logger.WriteMessage("-------- Enter PB Sample -  Prerequisites changes - Reg entries for db configuration & odbc drivers");

					// List order is the search order. The first driver name whose value under
					// "ODBC Drivers" is non-empty is chosen, so a later entry is picked only when
					// every earlier one is missing.
					List<string> lstSqlAnyWhereSrcKeys = new List<string>();
					lstSqlAnyWhereSrcKeys.Add("SQL Anywhere 12");
					lstSqlAnyWhereSrcKeys.Add("SQL Anywhere 16");
					lstSqlAnyWhereSrcKeys.Add("SQL Anywhere 11");
					lstSqlAnyWhereSrcKeys.Add("SQL Anywhere 10");

					string strDriverValue = string.Empty;
					string strSrcValue = string.Empty;
					bool isWow64RegKeyFound = false;
					bool isx32RegKeyFound = false;

					//check for 64 bit
					using (var keyOdbcInstX64 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI\ODBC Drivers"))
					{
						if (keyOdbcInstX64 != null)
						{
							isWow64RegKeyFound = true;
							foreach (string strSqlAnyWhereKey in lstSqlAnyWhereSrcKeys)
							{
								// Convert.ToString turns a missing (null) value into an empty
								// string, so an absent driver entry counts as not installed.
								if (!string.IsNullOrEmpty(Convert.ToString(keyOdbcInstX64.GetValue(strSqlAnyWhereKey))))
								{
									strSrcValue = strSqlAnyWhereKey;
									break;
								}
							}
						}
						else
						{
                            //check for 32 bit
							using (var keyOdbcInst = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\ODBC\ODBCINST.INI\ODBC Drivers"))
							{
								if (keyOdbcInst != null)
								{
									isx32RegKeyFound = true;
									foreach (string strSqlAnyWhereKey in lstSqlAnyWhereSrcKeys)
									{
										if (!string.IsNullOrEmpty(Convert.ToString(keyOdbcInst.GetValue(strSqlAnyWhereKey))))
										{
											strSrcValue = strSqlAnyWhereKey;
											break;
										}
									}
								}
							}
						}
					}

                    if (string.IsNullOrEmpty(strSrcValue))
					{
						throw new InvalidOperationException("SQL Anywhere Drivers not found on this machine");
					}

					// The flag set during detection decides which registry view the driver's own
					// key is read from, so the driver and the data source end up in the same view.
					string strOdbcKeyValue = string.Empty;
					if (isWow64RegKeyFound)
					{
						strOdbcKeyValue = @"SOFTWARE\Wow6432Node\ODBC\ODBCINST.INI\" + strSrcValue;
					}
					else if (isx32RegKeyFound)
					{
						strOdbcKeyValue = @"SOFTWARE\ODBC\ODBCINST.INI\" + strSrcValue;
					}
					else
					{
						throw new InvalidOperationException("SQL Anywhere Drivers not found on this machine");
					}

					// Reads the driver's "Driver" value from its own key under ODBCINST.INI; it is
					// copied into the data source definition below.
					using (RegistryKey odbcInstkey = Registry.LocalMachine.OpenSubKey(strOdbcKeyValue))
					{
                        if (odbcInstkey != null)
						{
							strDriverValue = Convert.ToString(odbcInstkey.GetValue("Driver"));
						}
						else
						{
							throw new InvalidOperationException("SQL Anywhere Drivers not found on this machine");
						}
					}

					// The data-source root in the same registry view as the driver:
					// Wow6432Node\ODBC\ODBC.INI or ODBC\ODBC.INI.
					string strOdbcKeyDeskttop = string.Empty;
					if (isWow64RegKeyFound)
					{
						strOdbcKeyDeskttop = "SOFTWARE\\Wow6432Node\\ODBC\\ODBC.INI";
					}
					else if (isx32RegKeyFound)
					{
						strOdbcKeyDeskttop = "SOFTWARE\\ODBC\\ODBC.INI";
					}

					// Opens the key writable and lists the data source name "TalmerexSample" with
					// the detected driver name under "ODBC Data Sources".
					using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(strOdbcKeyDeskttop + "\\ODBC Data Sources", true))
					{
						reg.SetValue("TalmerexSample", strSrcValue);
					}

					// CreateSubKey opens the subkey if it already exists, so running Install again
					// overwrites these values rather than failing.
					using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(strOdbcKeyDeskttop, true))
					{
						RegistryKey regCreateSubKey = reg.CreateSubKey("TalmerexSample", RegistryKeyPermissionCheck.ReadWriteSubTree);

						regCreateSubKey.SetValue("AutoStop", "YES", RegistryValueKind.String);
						regCreateSubKey.SetValue("Integrated", "NO", RegistryValueKind.String);
						regCreateSubKey.SetValue("UID", "dba", RegistryValueKind.String);
						regCreateSubKey.SetValue("PWD", "sql", RegistryValueKind.String);
						regCreateSubKey.SetValue("Description", "Sample DB of Visual Guard", RegistryValueKind.String);
						// Same path that the permission step below checks, so both steps refer to
						// the database copy in the ProgramData sample folder.
						var programDataPbDbFile = Path.Combine(VGFileSystem.ProgramDataSamplePath, @"PowerBuilderSample\Database\AppeonSample_VG.db");
						regCreateSubKey.SetValue("DatabaseFile", programDataPbDbFile, RegistryValueKind.String);
						regCreateSubKey.SetValue("Driver", strDriverValue, RegistryValueKind.String);
					}

					Logger.WriteMessage(Environment.NewLine);
					Logger.WriteMessage("-------- Finished. PB Sample -  Prerequisites changes - Reg entries for db configuration & odbc drivers");
				}
				catch (Exception ex)
				{
					Logger.WriteMessage("Exception : While Inserting/Accessing Registry Values for PB Sample");
					Logger.WriteMessage(Environment.NewLine);
					Logger.WriteMessage(ex.Message);
					VGTrace.TraceException(ex);
				}

				#endregion

				#region SetPermissionForPBDb

				// Permissions are set only when the database file was installed; a missing file is
				// skipped without any log line.
				try
				{
					Logger.WriteMessage(Environment.NewLine);
					Logger.WriteMessage("-------- Enter - Assign ReadWrite Access permission to 'AppeonSample_VG.db' ");
					var programDataPbDbFile = Path.Combine(VGFileSystem.ProgramDataSamplePath, @"PowerBuilderSample\Database\AppeonSample_VG.db");
					if (File.Exists(programDataPbDbFile))
					{
						VGACLHelper.SetFileSecurity(programDataPbDbFile);

						Logger.WriteMessage("-------- Finished- Assign ReadWrite Access permission to 'AppeonSample_VG.db' ");

					}
				}
				catch (Exception ex)
				{
					Logger.WriteMessage("Exception : While Assigning ReadWrite permission to DB 'AppeonSample_VG.db'");
					Logger.WriteMessage(Environment.NewLine);
					Logger.WriteMessage(ex.Message);
					VGTrace.TraceException(ex);
				}

				#endregion

				try
				{
					Logger.WriteMessage("-------- Enter Install method");

					// Logs each installer context parameter as "key value", which records the
					// allusers and targetdir values used above.
					foreach (DictionaryEntry de in Context.Parameters)
					{
						Logger.WriteMessage($"   {de.Key} {de.Value}");
					}

					//Apply Access Control Write permission
					try
					{
						Logger.WriteMessage("-------- Applying access control permission on Common\\Repository");
						// AddPermissionToDirectory logs and absorbs its own failures, so the
						// second folder is still attempted when the first one fails.
						AddPermissionToDirectory(VGFileSystem.VGCommonRepository);

						Logger.WriteMessage("-------- Applying access control permission on ProgramData\\...\\Sample");
						AddPermissionToDirectory(VGFileSystem.ProgramDataSamplePath);
					}
					catch (Exception ex)
					{
						VGTrace.WriteInfo("Error while applying access control permission on ProgramData\\...\\Sample");
						VGTrace.TraceException(ex);
					}

					// This write has no try block of its own. If it fails, control jumps to the
					// outer catch, and every sample update and the console config step below are
					// skipped.
					File.WriteAllText(VGFileSystem.VGExpressEditionFilePath, strVGRegularEditionFileContents);

					try
					{
						// Records the install folder as a single line "TargetDir=<path>"; when the
						// parameter is absent the line is just "TargetDir=".
						File.WriteAllLines(VGFileSystem.VGInfoConfig, new string[] { "TargetDir=" + TargetDir });
					}
					catch (Exception ex)
					{
						VGTrace.WriteInfo(ex.Message);
						VGTrace.TraceException(ex);
					}

					// Each sample block follows the same order: first the secured path stored for
					// the application in the repository, then the repository entry in each copy of
					// its config file. The first exception ends the rest of that block only, and
					// the next block still runs.
					try
					{
						Logger.WriteMessage("-------- ENTER InstallWebSample.Install");

						string csharpWebSiteSample = Path.Combine(VGFileSystem.ProgramDataSamplePath, "CSharpWebSample");

						// For the web site sample the secured path is its folder rather than an
						// executable.
						ChangeApplicationPathInRepository("2a36d4ec-f1e9-4deb-86e4-918b590c64ea", csharpWebSiteSample);

						//change Bin file config in real path here.
						string strFileConfigSampleCsharpWebSitePath = Path.Combine(csharpWebSiteSample, "Bin");
						// Updates the config in the installed copy; the call below updates the
						// copy under the common sample path.
						ChangeRepositoryInFileConfig(Path.Combine(strFileConfigSampleCsharpWebSitePath, VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "2a36d4ec-f1e9-4deb-86e4-918b590c64ea");

						//change Bin file config in common sample path.
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, "CSharpWebSample", "Bin", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()),
							"2a36d4ec-f1e9-4deb-86e4-918b590c64ea");

						Logger.WriteMessage("-------- Finish InstallWebSample.Install");

					}
					catch (Exception iex)
					{
						Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 4000, true);
					}

					try
					{
						Logger.WriteMessage("-------- ENTER InstallWinSample.Install");
						Logger.WriteMessage("Assembly Path :" + VGFileSystem.ProgramDataSamplePath);

						// The WinForm sample uses the class constant as its application ID.
						ChangeApplicationPathInRepository(repositoryID, Path.Combine(VGFileSystem.ProgramDataSamplePath, "VBWinFormSample", "NorthwindSample.WinForm.exe"));

						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.ProgramDataSamplePath, "VBWinFormSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), repositoryID);
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, "VBWinFormSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), repositoryID);
						// A third copy of the config sits under the sample release folder, which
						// is also the folder the assembly resolver probes.
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, VGFileSystem.SampleAssemblyRelease, "VBWinFormSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), repositoryID);

						Logger.WriteMessage("-------- Finish InstallWinSample.Install");
					}
					catch (Exception iex)
					{
						Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 5000, true);
					}

					try
					{
						Logger.WriteMessage("-------- ENTER InstallWebService.Install");
						// The web service sample is secured through its executable; its config is
						// updated in the installed copy, the common sample copy and the release
						// copy.
						ChangeApplicationPathInRepository("ea477030-5a0c-46da-81c1-89235941eb9b", Path.Combine(VGFileSystem.ProgramDataSamplePath, "CSharpWebService", "Sample.CSharpWebService.exe"));

						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.ProgramDataSamplePath, "CSharpWebService", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "ea477030-5a0c-46da-81c1-89235941eb9b");
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, "CSharpWebService", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "ea477030-5a0c-46da-81c1-89235941eb9b");
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, VGFileSystem.SampleAssemblyRelease, "CSharpWebService", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()),
							"ea477030-5a0c-46da-81c1-89235941eb9b");
						Logger.WriteMessage("-------- Finish InstallWebService.Install");
					}
					catch (Exception iex)
					{
						Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 6000, true);
					}

					// wpf
					try
					{
						Logger.WriteMessage("-------- ENTER InstallWPFSample.Install");

						// The WPF sample's secured path is its executable in the ProgramData
						// sample folder.
						string csharpWPFSample = Path.Combine(VGFileSystem.ProgramDataSamplePath, "CSharpWPFSample", "CSharpWPFSample.exe");

						ChangeApplicationPathInRepository("1f11a91d-02b7-43a8-b1a9-c279ae9dd305", csharpWPFSample);

						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.ProgramDataSamplePath, "CSharpWPFSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "1f11a91d-02b7-43a8-b1a9-c279ae9dd305");
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, "CSharpWPFSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "1f11a91d-02b7-43a8-b1a9-c279ae9dd305");
                        ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, VGFileSystem.SampleAssemblyRelease, "CSharpWPFSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()),
                            "1f11a91d-02b7-43a8-b1a9-c279ae9dd305");
						Logger.WriteMessage("-------- Finish InstallWPFSample.Install");

					}
					catch (Exception iex)
					{
						Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 4000, true);
					}

					// pb
					try
					{
						Logger.WriteMessage("-------- ENTER InstallPowerBuilderSample.Install");

						// The PB sample's secured path is its .pbt target file, and only its
						// ProgramData config copy is updated.
						string pbSampleInTarget = Path.Combine(VGFileSystem.ProgramDataSamplePath, "PowerBuilderSample", "sales_application_demo.pbt");

						ChangeApplicationPathInRepository("7e6b1582-9229-451a-a615-22ec70933353", pbSampleInTarget);

						//change cfg in ProgramData/Sample
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.ProgramDataSamplePath, "PowerBuilderSample", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()),
							"7e6b1582-9229-451a-a615-22ec70933353");

						Logger.WriteMessage("-------- Finish InstallPowerBuilderSample.Install");
					}
					catch (Exception iex)
					{
						Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 4000, true);
					}

					//MVCSample
					try
					{
						Logger.WriteMessage("-------- ENTER InstallMVCSample.Install");

						// The MVC sample is secured through its compiled dll under bin; its config
						// lives in the Bin folder of both copies.
						string mvcSampleInTarget = Path.Combine(VGFileSystem.ProgramDataSamplePath, @"CSharpMVCRazorApplicationSample\bin\CSharpMVCRazorApplicationSample.dll");

						ChangeApplicationPathInRepository("982a23d1-dcdb-4d52-bf98-07360ef0775e", mvcSampleInTarget);

						string sampleCsharpRazorFileConfigDirPath = Path.Combine(VGFileSystem.ProgramDataSamplePath, @"CSharpMVCRazorApplicationSample", @"Bin");
						ChangeRepositoryInFileConfig(Path.Combine(sampleCsharpRazorFileConfigDirPath, VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "982a23d1-dcdb-4d52-bf98-07360ef0775e");
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, "CSharpMVCRazorApplicationSample", "Bin", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "982a23d1-dcdb-4d52-bf98-07360ef0775e");

						Logger.WriteMessage("-------- Finish InstallMVCSample.Install");

					}
					catch (Exception iex)
					{
						Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 4000, true);
					}

					//WebApplicationSample
					try
					{
						Logger.WriteMessage("-------- ENTER InstallWebApplication Sample.Install");

						// The web application sample follows the MVC pattern: the dll under bin is
						// the secured path, and the config is in Bin of both copies.
						string webappSampleInTarget = Path.Combine(VGFileSystem.ProgramDataSamplePath, @"CSharpWebApplicationSample\bin\CSharpWebApplicationSample.dll");

						ChangeApplicationPathInRepository("4b7670c0-51c9-4dc9-afa4-b407acbb32d0", webappSampleInTarget);

						string sampleCsharpWebApplicationDirPath = Path.Combine(VGFileSystem.ProgramDataSamplePath, @"CSharpWebApplicationSample", @"Bin");
						ChangeRepositoryInFileConfig(Path.Combine(sampleCsharpWebApplicationDirPath, VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "4b7670c0-51c9-4dc9-afa4-b407acbb32d0");
						ChangeRepositoryInFileConfig(Path.Combine(VGFileSystem.VGCommonSamplePath, "CSharpWebApplicationSample", "Bin", VGSecuritySettingsHelper.GetDefaultConfigurationFileName()), "4b7670c0-51c9-4dc9-afa4-b407acbb32d0");
						Logger.WriteMessage("-------- Finish InstallWebApplication.Install");
					}
					catch (Exception iex)
					{
						Logger.LogError(iex, System.Diagnostics.EventLogEntryType.Error, 4000, true);
					}

                    #region "ChangeConsoleConfig"

					// write config path
					try
					{
						Logger.WriteMessage("-------- Enter config file VG Console modify");

						// Per-user application data folder of the console, created when it is
						// missing so that config files can be copied into it.
						var localDirectoryInfo = new DirectoryInfo(Path.Combine(VGProductInformation.ApplicationDataFolder, "VisualGuardConsole"));

						if (!localDirectoryInfo.Exists)
						{
							localDirectoryInfo.Create();
						}

						string defaultConsoleConfigPath = Path.Combine(localDirectoryInfo.FullName, VGSecuritySettingsHelper.GetDefaultConfigurationFileName());

						Logger.WriteMessage("defaultConsoleConfigPath=" + defaultConsoleConfigPath);

                        // copy the missing config files from temp or the common app data folder into the console folder
						foreach (string configFileName in VGSecuritySettingsHelper.GetConfigurationFileNameList())
						{
							string targetConfigPath = Path.Combine(localDirectoryInfo.FullName, configFileName);
							// An existing file in the console folder is never overwritten. A
							// missing one is copied from the temp folder first, then from the
							// common application data folder, and is only logged when neither copy
							// exists.
							if (!File.Exists(targetConfigPath))
							{
								string configTempPath = Path.Combine(Path.GetTempPath(), configFileName);
								Logger.WriteMessage("configTempPath= " + configTempPath);
								if (File.Exists(configTempPath))
								{
									File.Copy(configTempPath, targetConfigPath);
								}
								else
								{
									//VG common app data path
									string commonAppDataPath = Path.Combine(VGProductInformation.CommonApplicationDataFolder, "VisualGuardConsole", configFileName);

									if (File.Exists(commonAppDataPath))
									{
										File.Copy(commonAppDataPath, targetConfigPath);
									}
									else
									{
										Logger.WriteMessage("No config file found : at ->" + configTempPath + " or at commonAppDataPath at ->" + commonAppDataPath);
									}
								}
							}
						}

                        Logger.WriteMessage("============================ Entering ChangeSampleRepository - 1");

						// Points the per-user console config at the relocated sample repository.
						// For all-users installs the shared console config is updated too.
						ChangeSampleRepository(defaultConsoleConfigPath);

						if (VGFileSystem.IsAllUsers)
						{
							Logger.WriteMessage("============================");
							Logger.WriteMessage("Is All Users Section");
							string commonConfigPath = Path.Combine(Path.Combine(VGProductInformation.CommonApplicationDataFolder, "VisualGuardConsole"), VGSecuritySettingsHelper.GetDefaultConfigurationFileName());
							Logger.WriteMessage("commonConfigPath = " + commonConfigPath);

							Logger.WriteMessage("============================ Entering ChangeSampleRepository - 2");

							ChangeSampleRepository(commonConfigPath);
						}
					}
					catch (Exception ex)
					{
						// Unlike most other stages, a failure here is also shown to the user in a
						// message box.
						Logger.LogError(ex, System.Diagnostics.EventLogEntryType.Error, 7000, true);
						MessageBox.Show(ex.ToString());
					}

                    #endregion


                }
				catch (Exception ex)
				{
					// Catches failures that escape the inner blocks, such as the edition marker
					// write, and shows them to the user.
					Logger.IsDevWriteException(ex, true);
					MessageBox.Show(ex.ToString());
				}

			}
			catch (Exception ex)
			{
				Logger.IsDevWriteException(ex, true);
				MessageBox.Show(ex.ToString());
			}

			// Install never rethrows, so the setup reports success whatever happened in the stages
			// above.
			Logger.WriteMessage("-------- Exiting Install Action");
		}

		/// <summary>
		/// Deletes every .pdb file under the install folder, including subfolders. A failed delete
		/// is logged with code 9000 and the loop goes on to the next file; a missing or blank
		/// target folder does nothing.
		/// </summary>
		private void DeletePDBs()
		{
			try
			{
				var directoryToPath = TargetDir;

				if (!string.IsNullOrWhiteSpace(directoryToPath) &&
					Directory.Exists(directoryToPath))
				{
					var files = Directory.GetFiles(directoryToPath, "*.pdb", System.IO.SearchOption.AllDirectories);

					var listOfPdbFiles = new List<string>(files);

					if (listOfPdbFiles != null &&
						listOfPdbFiles.Any())
					{
						foreach (var file in listOfPdbFiles)
						{
							try
							{
								File.Delete(file);
							}
							catch (Exception ex)
							{
								Logger.LogError(ex, EventLogEntryType.Error, 9000, false);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, EventLogEntryType.Error, 9001, false);
			}
		}

		/// <summary>
		/// Writes the SQL migration scripts embedded in the two repository-type assemblies into the
		/// console's Database\&lt;type&gt; folders. It returns early, with a log entry, when the
		/// target, console or Database folder is missing. Each type has its own try block, so a
		/// failure for one type does not stop the other.
		/// </summary>
		private void ValidateSQLScripts()
		{
			try
			{
				if (string.IsNullOrWhiteSpace(TargetDir))
				{
					return;
				}

				string vgConsolePath = Path.Combine(TargetDir, "VisualGuardConsole");
				if (!Directory.Exists(vgConsolePath))
				{
					Logger.LogError(new Exception("TargetDirectory VisualGuardConsole folder not found"), EventLogEntryType.Error, 9002, false);
					return;
				}

				string sqlTargetPath = Path.Combine(vgConsolePath, "Database");
				if (!Directory.Exists(sqlTargetPath))
				{
					Logger.LogError(new Exception("TargetDirectory Database folder not found"), EventLogEntryType.Error, 9005, false);
					return;
				}

				// SQL Server
				try
				{
					// Assembly.LoadFile throws when the dll is missing, so that case reaches the
					// catch below and is logged with code 9002.
					Assembly assembly = GetAssembly(vgConsolePath, "SQLServer");
					if (null != assembly)
					{
						ProcessSQLFiles(assembly, "SQLServer", Path.Combine(sqlTargetPath, "SQLServer"));
					}
					else
					{
						Logger.LogError(new Exception("SQL Server Assembly found null"), EventLogEntryType.Error, 9006, false);
					}
				}
				catch (Exception ex)
				{
					Logger.LogError(ex, EventLogEntryType.Error, 9002, false);
				}

				// Oracle
				try
				{
					Assembly assembly = GetAssembly(vgConsolePath, "Oracle");
					if (null != assembly)
					{
						ProcessSQLFiles(assembly, "Oracle", Path.Combine(sqlTargetPath, "Oracle"));
					}
					else
					{
						Logger.LogError(new Exception("Oracle Assembly found null"), EventLogEntryType.Error, 9007, false);
					}
				}
				catch (Exception ex)
				{
					Logger.LogError(ex, EventLogEntryType.Error, 9003, false);
				}
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, EventLogEntryType.Error, 9004, false);
			}
		}

		/// <summary>
		/// Builds the dll name from a fixed prefix plus the repository type, for example
		/// "&lt;prefix&gt;.Oracle.dll", and loads that exact file without probing other folders.
		/// </summary>
		private Assembly GetAssembly(string vgConsolePath, string repositoryType)
		{
			string dllPath = Path.Combine(vgConsolePath, "Talmerex.VisualGuard.Security." + repositoryType + ".dll");
			return Assembly.LoadFile(dllPath);
		}

		/// <summary>
		/// For each matching resource, the file name is the text after the last "FileMigration." in
		/// the resource name, so "A.B.FileMigration.Init.sql" is written as "Init.sql" in
		/// targetFolder. Any exception, such as a missing target folder, ends the loop and is
		/// logged with the type name.
		/// </summary>
		private void ProcessSQLFiles(Assembly assembly, string type, string targetFolder)
		{
			try
			{
				var sqlFiles = GetSQLFiles(assembly, type);

                Logger.WriteMessage($"ProcessSQLFiles > Total files found count :{sqlFiles.Count()}");

				foreach (var resourceName in sqlFiles)
				{
					// Extract file name (remove namespace prefix)
					var fileName = resourceName.Split(new[] { "FileMigration." }, StringSplitOptions.None).Last();

					// Create file path at destination
					string destinationFilePath = Path.Combine(targetFolder, fileName);							

					Logger.WriteMessage("ProcessSQLFiles > Target path :" + destinationFilePath);

					// Extract file from embedded resources
					using (Stream stream = assembly.GetManifestResourceStream(resourceName))
					{
						// A null stream means the resource could not be opened; that entry is
						// skipped and the loop continues.
						if (stream == null)
						{
							Logger.WriteMessage("Resource not found: " + resourceName);
							continue;
						}

						// The resource is buffered in memory so that it can be compared with the
						// existing file before anything is written.
						using (MemoryStream ms = new MemoryStream())
						{
							stream.CopyTo(ms);
							byte[] resourceBytes = ms.ToArray();

							// Create the file only if it doesn't already exist									
							if (!File.Exists(destinationFilePath))
							{
                                Logger.WriteMessage("ProcessSQLFiles > Creating new file :" + fileName);
								File.WriteAllBytes(destinationFilePath, resourceBytes);
							}
							else
							{
								var destinationFileBytes = File.ReadAllBytes(destinationFilePath);
								var areBytesEqual = BytesAreEqual(destinationFileBytes, resourceBytes);

								// The file is rewritten only when its contents differ from the
								// resource; an identical file is left untouched.
								if (!areBytesEqual)
								{
                                    //The file already exists; if the sql changed, replace the file
									File.WriteAllBytes(destinationFilePath, resourceBytes);

                                    Logger.WriteMessage("ProcessSQLFiles > Updated: " + fileName);
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.WriteMessage("Error processing " + type + " files: " + ex.Message);
			}
		}

		/// <summary>
		/// Returns false at once when the lengths differ, otherwise compares position by position.
		/// For example, {1,2,3} against {1,2,4} returns false at index 2. Both callers pass arrays
		/// from ReadAllBytes and ToArray.
		/// </summary>
		bool BytesAreEqual(byte[] a, byte[] b)
		{
			if (a.Length != b.Length)
			{
				return false;
			}

			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] != b[i]) return false;
			}

			return true;
		}

		/// <summary>
		/// Keeps resource names that start with "&lt;prefix&gt;.&lt;type&gt;.FileMigration" and end
		/// with ".sql", both compared case-insensitively. For type "Oracle", only the Oracle
		/// assembly's migration scripts match.
		/// </summary>
		private List<string> GetSQLFiles(Assembly assembly, string type)
		{
			return assembly.GetManifestResourceNames()
						.Where(r => r.StartsWith("Talmerex.VisualGuard.Security." + type + ".FileMigration", StringComparison.OrdinalIgnoreCase) &&
									r.EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
						.ToList();
		}

		/// <summary>
		/// The steps run in a fixed order: assembly check, SQL scripts, zip extraction, then .pdb
		/// cleanup. Each helper catches its own errors, so base.Commit is normally reached even
		/// when a step fails. Anything that still escapes is logged with code 9000 and not
		/// rethrown.
		/// </summary>
		public override void Commit(IDictionary savedState)
		{
			Logger.Init(Context);

			Logger.WriteMessage("-------- Entered Commit Action");

			try
			{
				Logger.WriteMessage("-------- Entering Commit.ValidateVGAssemblies");
				ValidateVGAssemblies();

				Logger.WriteMessage("-------- Entering Commit.ValidateSQLScripts");
				ValidateSQLScripts();

				Logger.WriteMessage("________ Entering Commit.ExtractAngularZip");
				ExtractAngularZip();

				Logger.WriteMessage("-------- Entering Commit.DeletePDBs");
				DeletePDBs();

				base.Commit(savedState);
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, EventLogEntryType.Error, 9000, false);
			}

			Logger.WriteMessage("-------- Exiting Commit Action");
		}

		/// <summary>
		/// File names that ValidateVGAssemblies looks for in both the console folder and the Bin
		/// folder of the install.
		/// </summary>
		private List<string> GetRequiredVisualGuardAssemblies()
		{
			string commonPrefix = "Talmerex.VisualGuard";
			return new List<string>
			{
				"Talmerex.KayakoRestApi.dll",
				"Talmerex.PACS.Runtime.dll",
				"Talmerex.KayakoRestApi.dll",
				commonPrefix + ".Security.dll",
				commonPrefix + ".Security.Core.dll",
				commonPrefix + ".Security.Extension.dll",
				commonPrefix + ".Security.File.dll",
				commonPrefix + ".Security.NetFramework.dll",
				commonPrefix + ".Security.Action.Design.dll",
				commonPrefix + ".Security.ADFS.dll",
				commonPrefix + ".Security.CRM.dll",
				commonPrefix + ".Security.SQLServer.dll",
				commonPrefix + ".Security.Oracle.dll",
				commonPrefix + ".Security.PowerServer.dll",
				commonPrefix + ".Security.SharePoint.dll",
				commonPrefix + ".Security.VGIdentityServer.Models.dll",
				commonPrefix + ".Security.VGIdentityServerClient.dll",
				commonPrefix + ".Security.VGServerClient.dll",
				commonPrefix + ".Security.VGIdentityClient.Extension.dll",
				commonPrefix + ".Security.WebExtension.dll",
				commonPrefix + ".Security.WebForm.Core.dll",
				commonPrefix + ".Security.WebForm.dll",
				commonPrefix + ".Security.WebMvc.dll",
				commonPrefix + ".Security.WebService.dll",
				commonPrefix + ".Security.WinForm.dll",
				commonPrefix + ".Security.WPF.dll",
				commonPrefix + ".Security.WorkFlow.dll",
				commonPrefix + ".Tools.AppDomainAssemblyLoader.dll",
				commonPrefix + ".Tools.Common.UI.dll",
				commonPrefix + ".Security.Tools.Documentation.dll",
			};
		}

		/// <summary>
		/// Only logs: each listed file is checked separately in the console folder (missing logged
		/// as 9007) and in Bin (missing logged as 9008). Nothing is copied and the install is never
		/// failed. It returns early when TargetDir is blank or either folder is missing.
		/// </summary>
		private void ValidateVGAssemblies()
		{
			try
			{
				Logger.WriteMessage("-------- InstallerHelper.ValidateVGAssemblies > Validate VG Assemblies : START");

				List<string> requiredVGAssemblies = GetRequiredVisualGuardAssemblies();

				var directoryToPath = TargetDir;

				if (string.IsNullOrWhiteSpace(directoryToPath))
				{
					return;
				}

				string vgConsolePath = Path.Combine(directoryToPath, "VisualGuardConsole");

				if (!Directory.Exists(vgConsolePath))
				{
					Logger.LogError(new Exception("-------- InstallerHelper.ValidateVGAssemblies > TargetDirectory VisualGuardConsole folder not found"), EventLogEntryType.Error, 9005, false);
					return;
				}

				string bindingPath = Path.Combine(directoryToPath, "Bin");

				if (!Directory.Exists(bindingPath))
				{
					Logger.LogError(new Exception("-------- InstallerHelper.ValidateVGAssemblies > TargetDirectory Bin folder not found"), EventLogEntryType.Error, 9006, false);
					return;
				}

				string fullfilePath = string.Empty;
				string successMsg = "-------- InstallerHelper.ValidateVGAssemblies > File '{0}' FOUND";
				string failMsg = "-------- InstallerHelper.ValidateVGAssemblies > File '{0}' NOT FOUND";

				foreach (var vgAssemblyName in requiredVGAssemblies)
				{
					// Check in "VisualGuardConsole" folder
					fullfilePath = Path.Combine(vgConsolePath, vgAssemblyName);
					if (File.Exists(fullfilePath))
					{
						Logger.WriteMessage($"{string.Format(successMsg, fullfilePath)}");
					}
					else
					{
						Logger.LogError(new Exception(string.Format(failMsg, fullfilePath)), EventLogEntryType.Error, 9007, false);
					}

					// Check in "Bin" folder
					fullfilePath = Path.Combine(bindingPath, vgAssemblyName);
					if (File.Exists(fullfilePath))
					{
						Logger.WriteMessage($"{string.Format(successMsg, fullfilePath)}");
					}
					else
					{
						Logger.LogError(new Exception(string.Format(failMsg, fullfilePath)), EventLogEntryType.Error, 9008, false);
					}
				}

				Logger.WriteMessage("-------- InstallerHelper.ValidateVGAssemblies > Validate VG Assemblies : END");
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, EventLogEntryType.Error, 9009, false);
			}
		}

		/// <summary>
		/// Adds an Allow rule granting Modify to the world SID (Everyone). With ContainerInherit
		/// and ObjectInherit plus InheritOnly, the rule applies to the subfolders and files under
		/// dirPath but not to the directory itself. ModifyAccessRule with Add merges it with any
		/// matching rule already present.
		/// </summary>
		private void AddPermissionToDirectory(string dirPath)
		{
			try
			{
				bool isModified;
				DirectoryInfo directoryInfo = new DirectoryInfo(dirPath);

				SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
				DirectorySecurity dSecurity = directoryInfo.GetAccessControl();

				// Set SubDirectories with Read Write and Execute permissions
				FileSystemAccessRule permission = new FileSystemAccessRule(
					identity: sid,
					fileSystemRights: FileSystemRights.Modify,
					inheritanceFlags: InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
					propagationFlags: PropagationFlags.InheritOnly,
					type: AccessControlType.Allow);

				dSecurity.ModifyAccessRule(AccessControlModification.Add, permission, out isModified);

				// The rule only takes effect once the changed security descriptor is written back;
				// a missing directory or missing rights throws here or at GetAccessControl, and
				// the catch below logs it.
				directoryInfo.SetAccessControl(dSecurity);
			}
			catch (Exception ex)
			{
				Logger.WriteMessage("Could not assign permissions to Directory : " + dirPath);
				Logger.WriteMessage("Exception - " + ex.Message);
			}
		}

		/// <summary>
		/// Extracts the zip found in a subfolder of the install's Bin folder into Bin itself, so
		/// entry paths inside the zip are taken relative to Bin. It returns early, with a log
		/// entry, when TargetDir is blank or Bin is missing.
		/// </summary>
		private void ExtractAngularZip()
		{
			try
			{
				var targetDir = TargetDir;

				if (string.IsNullOrWhiteSpace(targetDir))
				{
					Logger.WriteMessage("InstallerHelper.ExtractAngularZip > targetDir folder not found");
					return;
				}

				string bindingPath = Path.Combine(targetDir, "Bin");

				if (!Directory.Exists(bindingPath))
				{
					Logger.LogError(new Exception("-------- InstallerHelper.ExtractAngularZip > TargetDirectory Bin folder not found"), EventLogEntryType.Error, 90011, false);
					return;
				}

				// Extract VG Angular folder
				string vgAngularDir = Path.Combine(bindingPath, "VG Angular");
				ExtractAndDeleteZip(Path.Combine(vgAngularDir, "VG Angular.zip"), bindingPath, 90023, "-------- InstallerHelper.ExtractAngularZip > Failed to extract VG Angular.zip");
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, EventLogEntryType.Error, 9010, false);
			}
		}

		/// <summary>
		/// Extracts every entry of zipPath under extractPath and deletes the zip only after all
		/// entries succeed. A missing zip is logged with errorCode and nothing happens. Any failure
		/// is logged with errorMessage wrapping the cause, and leaves both the entries already
		/// extracted and the zip in place.
		/// </summary>
		private void ExtractAndDeleteZip(string zipPath, string extractPath, int errorCode, string errorMessage)
		{
			try
			{
				if (!File.Exists(zipPath))
				{
					Logger.LogError(new Exception(errorMessage + " (zip not found)"), EventLogEntryType.Error, errorCode, false);
					return;
				}
				using (VGZipFileManager zip = VGZipFileManager.Open(zipPath, FileAccess.Read))
				{
					foreach (VGZipFileManager.ZipFileEntry entry in zip.ReadCentralDir())
					{
						string fullPath = Path.Combine(extractPath, entry.FilenameInZip);
						// An entry whose resolved full path does not start with the full path of
						// the extraction root stops the whole extraction. For example, with root
						// C:\App\Bin, the entry "..\x.txt" resolves to C:\App\x.txt and throws.
						if (!Path.GetFullPath(fullPath).StartsWith(
							Path.GetFullPath(extractPath)))
							throw new InvalidOperationException(
								$"Invalid ZIP entry path detected. Entry path: '{fullPath}', Extract root: '{extractPath}'");
						// Creates the entry's parent folders first, because entries nested in
						// subfolders can come before any folder entry.
						if (!Directory.Exists(Path.GetDirectoryName(fullPath)))
							Directory.CreateDirectory(Path.GetDirectoryName(fullPath));

						zip.ExtractFile(entry, fullPath);
					}
				}
				File.Delete(zipPath);
			}
			catch (Exception ex)
			{
				Logger.LogError(new Exception(errorMessage, ex), EventLogEntryType.Error, errorCode, false);
			}
		}

		/// <summary>
		/// Has an empty body; the installer's work is done only through the overrides.
		/// </summary>
		[STAThread]
		public static void Main() { }


		/// <summary>
		/// Repeats Install's allusers parsing and VGFileSystem.Init so that the paths are set
		/// before the cleanup call. Any failure is logged as a warning with code 1998 and never
		/// rethrown.
		/// </summary>
		public override void Rollback(IDictionary savedState)
		{
			try
			{
				Logger.Init(Context);
				Logger.WriteMessage("_context=" + Context.ToString());

				bool isAllusers = false;
				if (Context.Parameters.ContainsKey("allusers"))
				{
					isAllusers = Context.Parameters["allusers"].Equals("1");
					Logger.WriteMessage("Param isAlluser=" + isAllusers.ToString());
				}

                VGFileSystem.Init(VGFileSystem.VGFileSystemType.Install, isAllusers);

				Logger.WriteMessage("Enter Rollback method");

				VGFileSystem.CleanupVGCommonDocument();
			}
			catch (Exception ex)
			{
				Logger.LogError(ex, EventLogEntryType.Warning, 1998, false);
			}
		}

		/// <summary>
		/// Loads the settings from fileConfig with the temporary resolve handler attached. The
		/// finally block detaches the handler on success and on failure. Any exception is
		/// swallowed, and the method then returns null.
		/// </summary>
		VGSecuritySettings CreateContext(string fileConfig)
		{
			ResolveEventHandler handler = new ResolveEventHandler(AssemblyResolver);

			VGSecuritySettings objSettings = null;
			try
			{
				AppDomain.CurrentDomain.AssemblyResolve += handler;

				objSettings = (VGSecuritySettings)(object)ConfigurationManager.CreateContext(fileConfig).GetConfiguration("VisualGuardConfiguration");
			}
			catch
			{
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= handler;
			}

			return (objSettings);
		}

		/// <summary>
		/// Loads the console config if it exists and finds the sample repository entry by exact
		/// name, or creates a new file repository entry when there is none. It then sets the
		/// entry's path to the common repository and saves the whole settings object back to
		/// fileConfig. The folder of fileConfig is created first so that the save can write there.
		/// </summary>
		private void ChangeSampleRepository(string fileConfig)
		{
			Logger.WriteMessage("-------- Changing Sample Repository method");
			Logger.WriteMessage("-------- fileconfig path " + fileConfig);

			VGFileRepositoryData repositoryData = null;

			FileInfo fileInfo = new FileInfo(fileConfig);
			if (!fileInfo.Directory.Exists)
			{
				fileInfo.Directory.Create();
			}

			VGSecuritySettings deployedSettings = new VGSecuritySettings();
			if (fileInfo.Exists)
			{
				try
				{
					deployedSettings = CreateContext(fileConfig);

					foreach (VGRepositoryData data in deployedSettings.Repositories)
					{
						if (data.Name.Equals(repositoryName))
						{
							// The matched entry is cast as a file repository; the first match by
							// name wins.
							repositoryData = (VGFileRepositoryData)(object)data;
							Logger.WriteMessage("-------- fileconfig path " + fileConfig);
							break;
						}
					}
				}
				catch (Exception ex)
				{
					Logger.IsDevWriteException(ex, false);
				}
			}

			if (null == repositoryData)
			{
				Logger.WriteMessage("create new VGFileRepositoryData");
				// A new entry uses OS-integrated authentication and the common repository folder,
				// and is added to the settings that are saved below.
				repositoryData = new VGFileRepositoryData(repositoryName, VGAuthenticationMode.OSIntegrated, false, new Guid("a9efce21-c32a-47d5-a49b-b0953f2888b9"), VGFileSystem.VGCommonRepository);
				deployedSettings.Repositories.Add(repositoryData);
			}

			//done because of relocation
			repositoryData.Path = VGFileSystem.VGCommonRepository;

			Logger.WriteMessage("sample repository's new path = " + repositoryData.Path);
			// The console config gets a cache duration of 0, while ChangeRepositoryInFileConfig
			// sets 2 for the sample configs.
			repositoryData.CacheDuration = 0;

			Logger.WriteMessage("Saving ConfigFile:" + fileConfig);
			VGSecuritySettingsHelper.SetSecuritySettings(fileConfig, deployedSettings);
			Logger.WriteMessage("Save ConfigFile:" + fileConfig);
		}

		/// <summary>
		/// Finds the repository entry whose ApplicationRepositoryId equals applicationID, moves it
		/// to the common repository path and saves the file. With no loop break, the last matching
		/// entry is the one changed. When nothing matches it throws, and the caller's block skips
		/// its remaining config files.
		/// </summary>
		private void ChangeRepositoryInFileConfig(string fileConfig, string applicationID)
		{
			Logger.WriteMessage("Enter ChangeRepositoryInFileConfig");
			Logger.WriteMessage($"Init deployedSettings file path:{fileConfig}");
			VGSecuritySettings deployedSettings = CreateContext(fileConfig);

			Logger.WriteMessage("Init deployedRepositoryData");
			VGFileRepositoryData deployedRepositoryData = null;
			foreach (VGRepositoryData data in deployedSettings.Repositories)
			{
				Logger.WriteMessage("Loading reposiroty: " + data.ApplicationRepositoryId + " search=" + applicationID);
				if (data.ApplicationRepositoryId.Equals(applicationID))
				{
					deployedRepositoryData = (VGFileRepositoryData)(object)data;
				}
			}

			if (null != deployedRepositoryData)
			{
				Logger.WriteMessage("Change deployedRepositoryData");
				//relocations
				deployedRepositoryData.Path = VGFileSystem.VGCommonRepository;
				deployedRepositoryData.CacheDuration = 2;

				Logger.WriteMessage("Save deployedRepositoryData");
				VGSecuritySettingsHelper.SetSecuritySettings(fileConfig, deployedSettings);
			}
			else
			{
				// The file is left unchanged when no entry matches.
				throw new Exception("Do not found ");
			}
		}

		/// <summary>
		/// Parses applicationID as a Guid, so a malformed ID throws a FormatException. It then
		/// opens a runtime on the common file repository under the console's application ID and
		/// authenticates. Finally it loads the application, replaces its SecuredAssemblyPath with
		/// path and writes the change back to the repository.
		/// </summary>
		private void ChangeApplicationPathInRepository(string applicationID, string path)
		{
			Guid appId = new Guid(applicationID);

			Logger.WriteMessage($"ChangeApplicationPathInRepository->AppId={applicationID} | NewPath={path} | RepositoryPath={VGFileSystem.VGCommonRepository}");

			VGSecurityRuntime runtime = VGSecurityRuntime.CreateRuntimeForFile("Dummy", VGAuthenticationMode.Specific, false, VGApplicationInformation.VisualGuardConsoleId, VGFileSystem.VGCommonRepository, 30);
			runtime.Authenticate("admin", "pwd");

			VGApplication app = runtime.Application.GetApplication(appId);
			// Logs the old and new paths before the update, so the log shows what each sample
			// pointed to before relocation.
			Logger.WriteMessage($"ChangeApplicationPathInRepository->OldSecurePath={app.SecuredAssemblyPath} | newPath={path}");
			app.SecuredAssemblyPath = path;
			runtime.Application.UpdateApplication(app);
			Logger.WriteMessage($"ChangeApplicationPathInRepository-> ApplicationUpdated {app.Name}");
		}
	}
}
