using System;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.GraphSeriesContainer
{
    /// <summary>Counts the log events of one event id, for a user or an application when one is set.</summary>
    public class VGEventIdGraphSeries : VGIGraphSeries
    {
        public VGEventIdGraphSeries(VGEventId eventId)
        {
            EventId = eventId.EventId;
            Title = string.IsNullOrEmpty(eventId.Description) ? eventId.EventId.ToString() : eventId.Description;
        }

        public int EventId { get; }
        public string Title { get; }
        /// <summary>The account's id as text (VGMembershipUser.RepositoryId), or null for every account.</summary>
        public string UserId { get; set; }
        public Guid? AppId { get; set; }

        public override string ToString() => Title;
    }
}
