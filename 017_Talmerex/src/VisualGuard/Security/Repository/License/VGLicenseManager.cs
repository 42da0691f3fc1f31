using System.Text;

namespace Talmerex.VisualGuard.Security.Repository.License
{
    /// <summary>Text forms of a licence serial number.</summary>
    public static class VGLicenseManager
    {
        /// <summary>The serial number without separators or spaces, in upper case.</summary>
        public static string Normalize(string serialNumber)
        {
            StringBuilder result = new StringBuilder();
            foreach (char c in serialNumber ?? string.Empty)
            {
                if (char.IsLetterOrDigit(c))
                {
                    result.Append(char.ToUpperInvariant(c));
                }
            }
            return result.ToString();
        }

        /// <summary>The normalized serial number in groups of five separated by dashes.</summary>
        public static string Format(string serialNumber)
        {
            string normalized = Normalize(serialNumber);
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < normalized.Length; i++)
            {
                if (i > 0 && i % 5 == 0)
                {
                    result.Append('-');
                }
                result.Append(normalized[i]);
            }
            return result.ToString();
        }
    }
}
