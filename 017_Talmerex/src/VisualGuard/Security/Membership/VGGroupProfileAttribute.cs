using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A profile attribute of the repository's groups.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGGroupProfileAttribute : VGCommonProfileAttribute
    {
    }
}
