/*
 * Holds the filter, paging and sort values of a log search, with defaults that filter nothing. The
 * nullable ids and category stay null, the dates span DateTime.MinValue to MaxValue, page 0 holds
 * up to int.MaxValue rows, and the order is descending. Each value changes only through its Set
 * method.
 */
using System;
using Talmerex.VisualGuard.Security.Common;

namespace Talmerex.VisualGuard.Security.Logging
{
    /// <summary>Criteria of a log search; each Set method narrows it.</summary>
    public class VGEventLogArgs
    {
        /// <summary>
        /// Null here means the search is not limited by application; the same holds for Category
        /// and EventId.
        /// </summary>
        public Guid? ApplicationId { get; private set; }
        public VGLogCategory? Category { get; private set; }
        public int? EventId { get; private set; }
        public string UserName { get; private set; }
        public string UserId { get; private set; }
        public DateTime StartDate { get; private set; } = DateTime.MinValue;
        public DateTime EndDate { get; private set; } = DateTime.MaxValue;
        public int PageIndex { get; private set; }
        public int PageSize { get; private set; } = int.MaxValue;
        public VGEventLogSortByColumnType SortBy { get; private set; }
        public VGSortOrderType SortOrder { get; private set; } = VGSortOrderType.Descending;

        public void SetApplicationId(Guid applicationId) => ApplicationId = applicationId;
        public void SetCategory(VGLogCategory category) => Category = category;
        public void SetEventId(int eventId) => EventId = eventId;
        public void SetUserName(string userName) => UserName = userName;
        public void SetUserId(string userId) => UserId = userId;
        public void SetStartDate(DateTime startDate) => StartDate = startDate;
        public void SetEndDate(DateTime endDate) => EndDate = endDate;
        /// <summary>
        /// Neither page setter checks its value, so a zero or negative index or size is stored as
        /// given.
        /// </summary>
        public void SetPageIndex(int pageIndex) => PageIndex = pageIndex;
        public void SetPageSize(int pageSize) => PageSize = pageSize;
        public void SetSortBy(VGEventLogSortByColumnType sortBy) => SortBy = sortBy;
        public void SetSortOrder(VGSortOrderType sortOrder) => SortOrder = sortOrder;
    }
}
