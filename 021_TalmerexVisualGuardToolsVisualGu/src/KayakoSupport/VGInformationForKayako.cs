/*
 * Reports facts about the running console and its repository as strings for a support request:
 * repository name, id and type, license serial, request id, version, edition and build number.
 * Most values read the current runtime from VGConsoleRuntimeProvider and give an empty string when
 * it is absent. The repository object is cached in a static field and fetched again when the cache
 * is empty or the runtime's repository name differs from the one recorded when the type was
 * initialized.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Installer;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.CommonUIHelper;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    internal class VGInformationForKayako
    {
        private static string _repositoryName;
        private static VGRepository _repository;
        /// <summary>
        /// Records the repository name once, at type initialization; the VGRepository getter
        /// compares against this value.
        /// </summary>
        static VGInformationForKayako()
        {
            _repositoryName = string.Empty;
            _repository = null;
            if (VGConsoleRuntimeProvider.CurrentRuntime != null)
            {
                _repositoryName = VGConsoleRuntimeProvider.CurrentRuntime.RepositoryName;
            }

        }

        /// <summary>
        /// Get the VGRepository object..
        /// </summary>
        private static VGRepository VGRepository
        {
            get
            {
                // Reads CurrentRuntime without a null check, so callers test CurrentRuntime first
                // and rely on && to skip this getter when it is null.
                if (_repository == null || _repositoryName != VGConsoleRuntimeProvider.CurrentRuntime.RepositoryName)
                {
                    _repository = VGConsoleRuntimeProvider.CurrentRuntime.Repository.GetCurrentRepository();
                }
                return _repository;
            }
        }

        /// <summary>
        /// Gets the Repository name.
        /// </summary>
        /// <value>
        /// The name of the repository.
        /// </value>
        internal static string RepositoryName
        {
            get
            {
                if (VGConsoleRuntimeProvider.CurrentRuntime != null)
                {
                    return VGConsoleRuntimeProvider.CurrentRuntime.RepositoryName;
                }
                return string.Empty;
            }

        }

        /// <summary>
        /// Gets the product version.
        /// </summary>
        /// <value>
        /// The product version.
        /// </value>
        internal static string ProductVersion
        {
            get
            {
                String result = "0.0.0.0";
                try
                {
                    result = Assembly.GetEntryAssembly().GetName().Version.ToString();
                }
                catch (Exception ex)
                {
                    VGTrace.TraceException(ex);
                }
                return result;
            }
        }

        internal static string ProductEdition
        {
            get
            {
                string Edition = string.Empty;
                // The express edition check takes precedence over the edition reported by
                // VGProductInformation.
                if (CommonUIHelperFunctions.IsVGExpressEdition)
                {
                    Edition = "VGExpressEdition";
                }
                else
                {
                    Edition = VGProductInformation.Edition;
                }
                return Edition;
            }
        }
        /// <summary>
        /// Gets the build number.
        /// </summary>
        /// <value>
        /// The build number.
        /// </value>
        internal static string BuildNumber
        {
            get
            {
                // Uses the executing assembly, which may differ from the entry assembly read by
                // ProductVersion.
                return CommonUIHelperFunctions.GetBuildNumber(Assembly.GetExecutingAssembly());
            }
        }

        /// <summary>
        /// Gets the license information.
        /// </summary>
        /// <value>
        /// The license information.
        /// </value>
        internal static string LicenseInformation
        {
            get
            {
                string result = string.Empty;
                if (VGConsoleRuntimeProvider.CurrentRuntime != null)
                {
                    try
                    {
                        // Any exception while reading the serial number is swallowed, leaving an
                        // empty string.
                        result = VGConsoleRuntimeProvider.CurrentRuntime.Licence.SerialNumber;
                    }
                    catch
                    {

                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Gets the repository identifier.
        /// </summary>
        /// <value>
        /// The repository identifier.
        /// </value>
        internal static string RepositoryId
        {
            get
            {
                string result = string.Empty;
                if (VGConsoleRuntimeProvider.CurrentRuntime != null && VGRepository != null)
                {
                    result = VGRepository.Id.ToString();
                }

                return result;

            }
        }

        /// <summary>
        /// Gets the request identifer.
        /// </summary>
        /// <value>
        /// The request identifer.
        /// </value>
        internal static string RequestIdentifer
        {
            get
            {
                // Checks each link of the chain, so a repository without license request info
                // gives an empty string.
                if (VGConsoleRuntimeProvider.CurrentRuntime != null && VGRepository != null && VGRepository.LicenseRequestInfo != null)
                {
                    return VGRepository.LicenseRequestInfo.RequestId.ToString();
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the type of the repository.
        /// </summary>
        /// <value>
        /// The type of the repository.
        /// </value>
        internal static string RepositoryType
        {
            get
            {
                if (VGConsoleRuntimeProvider.CurrentRuntime != null && VGRepository != null)
                {
                    String result = VGConsoleRuntimeProvider.CurrentRuntime.RepositoryData.RepositoryConnectionTypeName;
                    // Maps the connection type name by case-insensitive substring, tested in
                    // order: "sql" gives SQL Server, then "oracle", then "file" or "vgserver",
                    // both reported as File; for example "SqlConnection" lowercases to
                    // "sqlconnection" and returns SQL Server, and an unmatched name returns an
                    // empty string.
                    if (result.ToLower().Contains("sql"))
                    {
                        return "SQL Server";
                    }
                    else if (result.ToLower().Contains("oracle"))
                    {
                        return "Oracle";
                    }
                    else if (result.ToLower().Contains("file"))
                    {
                        return "File";
                    }
                    else if (result.ToLower().Contains("vgserver"))
                    {
                        return "File";
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    return string.Empty;
                }
            }
        }
    }
}
