using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A profile attribute of the repository's roles.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGRoleProfileAttribute : VGCommonProfileAttribute
    {
    }
}
