/*
 * Saves and loads one contact-details record for a license request in application storage under a
 * fixed key. Reading returns a new empty record when nothing is stored, and writing skips null, so
 * callers never get null back.
 */
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.RequestLicense
{
    using System;
    using Talmerex.VisualGuard.Security;

    [Serializable]
    class VGRequestLicStorageInfo
    {
        /// <summary>
        /// Both the read and the write use this key, so renaming it leaves any record saved under
        /// the old key unread.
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

        internal static VGRequestLicStorageInfo GetValueFromApplicationStorage()
        {
            VGRequestLicStorageInfo requestLicStorageInfo = null;
            // Passing a typed null as the default picks the VGRequestLicStorageInfo overload and
            // makes a missing entry come back as null.
            requestLicStorageInfo = VGApplicationStorage.GetValue(RequestLic_StorageInfo, (VGRequestLicStorageInfo)null);
            // With no stored entry, the caller gets a default record: every string property is
            // null and Country is 0.
            if (requestLicStorageInfo == null)
            {
                requestLicStorageInfo = new VGRequestLicStorageInfo();
            }

            return requestLicStorageInfo;
        }

        internal static void SetValueToApplicationStorage(VGRequestLicStorageInfo obj)
        {
            // Passing null leaves whatever record is already stored unchanged rather than clearing
            // it.
            if (obj != null)
            {
                VGApplicationStorage.SetValue(RequestLic_StorageInfo, obj, true);
            }
        }
    }
}
