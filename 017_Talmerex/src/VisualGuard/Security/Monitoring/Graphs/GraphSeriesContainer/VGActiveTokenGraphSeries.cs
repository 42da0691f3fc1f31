using System;

namespace Talmerex.VisualGuard.Security.Monitoring.Graphs.GraphSeriesContainer
{
    /// <summary>Counts the authentication tokens alive, for a user or an application when one is set.</summary>
    public class VGActiveTokenGraphSeries : VGIGraphSeries
    {
        public string Title => "Active tokens";
        /// <summary>The account's id as text (VGMembershipUser.RepositoryId), or null for every account.</summary>
        public string UserId { get; set; }
        public Guid? AppId { get; set; }

        public override string ToString() => Title;
    }
}
