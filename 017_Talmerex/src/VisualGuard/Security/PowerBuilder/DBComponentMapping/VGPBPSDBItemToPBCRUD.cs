using System.Collections.Generic;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.PowerBuilder.DBComponentMapping
{
    /// <summary>A data window and its rights on a table, one letter a right: C, R, U, D, X (execute).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPBPSDBItemToPBCRUD
    {
        public VGPBPSDBItemToPBCRUD()
        {
        }

        public VGPBPSDBItemToPBCRUD(string componentName)
        {
            ComponentName = componentName;
        }

        [JsonProperty]
        public string ComponentName { get; set; }

        [JsonProperty]
        public List<string> CRUDItem { get; set; } = new List<string>();

        /// <summary>Adds the rights of the letters given (e.g. "CRX"), each once.</summary>
        public void AddCRUDItem(string rights)
        {
            foreach (char right in rights ?? string.Empty)
            {
                string letter = char.ToUpperInvariant(right).ToString();
                if (!char.IsWhiteSpace(right) && !CRUDItem.Contains(letter))
                {
                    CRUDItem.Add(letter);
                }
            }
        }

        public override string ToString() => ComponentName;
    }
}
