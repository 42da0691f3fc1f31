using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.RequestLicense
{
    using System;
    using Talmerex.VisualGuard.Security;

    [Serializable]
    class RequestLicStorageInfo
    {
        /// <summary>
        /// Key under which the record is saved and read back.
        /// </summary>
        internal static string RequestLic_StorageInfo = "RequestLic_StorageInfo";

        internal string Email { get; set; }

        internal string FirstName { get; set; }

        internal string LastName { get; set; }

        internal string CompanyName { get; set; }

        internal string Phone { get; set; }

        internal string State { get; set; }

        internal string AdditionalInfo { get; set; }

        internal Int32 Country { get; set; }

        internal static RequestLicStorageInfo GetValueFromApplicationStorage()
        {
            RequestLicStorageInfo requestLicStorageInfo = null;
            // Passing a typed null as the default picks the RequestLicStorageInfo overload and
            // makes a missing entry come back as null.
            requestLicStorageInfo = VGApplicationStorage.GetValue(RequestLic_StorageInfo, (RequestLicStorageInfo)null);
            // Callers never get null: with nothing saved yet they get an empty record whose
            // strings are null and Country is 0.
            if (requestLicStorageInfo == null)
            {
                requestLicStorageInfo = new RequestLicStorageInfo();
            }

            return requestLicStorageInfo;
        }

        internal static void SetValueToApplicationStorage(RequestLicStorageInfo obj)
        {
            // A null record is ignored, so the saved entry is left as it was.
            if (obj != null)
            {
                VGApplicationStorage.SetValue(RequestLic_StorageInfo, obj, true);
            }
        }
    }
}
