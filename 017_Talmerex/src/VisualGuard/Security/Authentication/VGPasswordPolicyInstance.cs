using System;
using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Authentication
{
    /// <summary>The password policy kept in a repository (repository.json); Update writes it back.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGPasswordPolicyInstance : VGPasswordPolicy
    {
        /// <summary>The runtime whose repository keeps the policy; set when the runtime hands it out.</summary>
        internal VGSecurityRuntime Runtime { get; set; }

        public override void Update()
        {
            if (Runtime == null)
            {
                base.Update();
            }
            Runtime.Storage.Save();
        }
    }
}
