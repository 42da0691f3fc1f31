using System;

namespace Talmerex.VisualGuard.Security.Common
{
    /// <summary>
    /// A session token of an authenticated principal: another runtime on the same repository loads the
    /// principal's security with it (LoadSecurity(VGToken)) until it expires (the repository's token duration).
    /// </summary>
    [Serializable]
    public class VGToken
    {
        [Newtonsoft.Json.JsonConstructor]
        public VGToken(string userName, string data)
        {
            UserName = userName;
            Data = data;
        }

        /// <summary>A token known by its signed text only (as a web client sends it back); its user is found from the text.</summary>
        public VGToken(string data)
        {
            Data = data;
        }

        public string UserName { get; }

        /// <summary>The signed token text.</summary>
        public string Data { get; }

        public override string ToString() => Data;
    }
}
