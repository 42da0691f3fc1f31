using Newtonsoft.Json;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A profile attribute of the repository's applications.</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGApplicationProfileAttribute : VGCommonProfileAttribute
    {
    }
}
