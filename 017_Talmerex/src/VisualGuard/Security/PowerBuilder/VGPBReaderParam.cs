using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Security.PowerBuilder
{
    /// <summary>
    /// The parameters of a PowerBuilder client's request (its "key=value" lines). Keys are
    /// compared ignoring case; a key given twice keeps its last value.
    /// </summary>
    public class VGPBReaderParam
    {
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public void SetParam(string key, string value)
        {
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            parameters[key.Trim()] = value;
        }

        /// <summary>The value of the key, or null when the request does not give it.</summary>
        public string GetParam(string key)
        {
            string value;
            return key != null && parameters.TryGetValue(key.Trim(), out value) ? value : null;
        }

        public bool HasParam(string key)
        {
            return key != null && parameters.ContainsKey(key.Trim());
        }

        /// <summary>The value of a key the request must give.</summary>
        public string GetRequiredParam(string key)
        {
            string value = GetParam(key);
            if (string.IsNullOrEmpty(value))
            {
                throw new Talmerex.VisualGuard.Security.Exceptions.VGPBRequestException("the request gives no '" + key + "' parameter");
            }
            return value;
        }
    }
}
