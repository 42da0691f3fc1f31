/*
 * Converts a VGLicenseType to localized display text, using the RepositoryNode found in the
 * descriptor context's instance to add detail. With a node, an evaluation license can show why it
 * is in evaluation mode, and full or limited licenses can be marked as deployed. A limited license
 * also lists its limitations. Other conversions go to the base TypeConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;

using Talmerex.VisualGuard.Common.UI.Nodes;
using Talmerex.VisualGuard.Security.Repository.License;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.Repositories
{
    class LicenseTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            // Reports InstanceDescriptor as a target in addition to whatever the base converter
            // supports.
            return (destinationType == typeof(InstanceDescriptor)) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == null)
            {
                throw new ArgumentNullException("destinationType");
            }
            if ((destinationType == typeof(string)) && (value is VGLicenseType))
            {
                VGLicenseType licenseTypeValue = (VGLicenseType)value;
                RepositoryNode node = null;
                // Without a context or a RepositoryNode instance, node stays null and only the
                // plain texts below are returned.
                if (context != null)
                {
                    node = context.Instance as RepositoryNode;
                }
                switch (licenseTypeValue)
                {
                    case VGLicenseType.BadLicense:
                        return SR.BadlicenseType;
                    case VGLicenseType.Evaluation:
                        if (node == null)
                            return SR.EvaluationlicenseType;

                        // If the serial number is itself an evaluation license, the plain text is
                        // used; otherwise the reason depends on IsLicenseVersionValid: true gives
                        // the expired reason, false gives the invalid-version reason.
                        if (node.License.SerialNumberLicenseType == VGLicenseType.Evaluation)
                            return SR.EvaluationlicenseType;
                        return SR.EvaluationlicenseTypeWithReasonOfEvaluationMode(node.License.IsLicenseVersionValid ? SR.ExpiredLicenseReason : SR.InvalidLicenseVersionReason);
                    case VGLicenseType.Full:
                        if ((node != null) && node.License.IsDeployedLicense)
                            return SR.DeployedLicenseType(SR.FullLicenseType);
                        return SR.FullLicenseType;
                    case VGLicenseType.Limited:
                        if (node == null)
                            return SR.LimitedLicenseType;
                        // Windows groups are checked only when Windows accounts are allowed, so at
                        // most one Windows entry is added. Example: no Windows accounts and no
                        // database repository gives the two texts joined by "," with no space.
                        List<string> limitations = new List<string>();
                        if (!node.License.AllowsWindowsAccounts)
                        {
                            limitations.Add(SR.NoWindowsAccounts);
                        }
                        else if (!node.License.AllowsWindowsGroups)
                        {
                            limitations.Add(SR.NoWindowsGroups);
                        }
                        if (!node.License.AllowsDatabaseRepository)
                        {
                            limitations.Add(SR.NoDatabaseRepository);
                        }
                        string licenseAsString = SR.LimitedLicenseTypeWithLimitations(String.Join(",", limitations.ToArray()));
                        // node is already non-null here because the null case returned earlier.
                        if ((node != null) && node.License.IsDeployedLicense)
                            return SR.DeployedLicenseType(licenseAsString);
                        return licenseAsString;
                    default:
                        return SR.UnknownLicenseType;
                }
            }

            // Reached for non-string targets or for values that are not VGLicenseType.
            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}
