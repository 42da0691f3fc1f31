using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Logging;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>A log event id and its description (the repository's own ids, or custom ones of the applications).</summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class VGEventId
    {
        public VGEventId()
        {
        }

        public VGEventId(int eventId, string description) : this(eventId, description, true)
        {
        }

        public VGEventId(int eventId, string description, bool isCustom)
        {
            EventId = eventId;
            Description = description;
            IsCustom = isCustom;
        }

        [JsonProperty]
        public int EventId { get; set; }

        [JsonProperty]
        public string Description { get; set; }

        [JsonProperty]
        public bool IsCustom { get; set; }

        public bool IsPredefined => !IsCustom;

        /// <summary>Application for the ids of the applications (all but the predefined ones), AccountLogon for the log-on attempts, AccountManagement for account changes, else RepositoryManagement.</summary>
        public VGLogCategory Category => !System.Enum.IsDefined(typeof(VGPredefinedMessageId), EventId) || IsCustom ? VGLogCategory.Application
            : EventId == (int)VGPredefinedMessageId.LogonAttemptSucceed || EventId == (int)VGPredefinedMessageId.LogonAttemptFailed ? VGLogCategory.AccountLogon
            : EventId == (int)VGPredefinedMessageId.AccountChanged ? VGLogCategory.AccountManagement : VGLogCategory.RepositoryManagement;

        public override string ToString() => EventId + " " + Description;
    }
}
